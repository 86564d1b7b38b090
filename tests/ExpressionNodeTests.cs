/*
 * Checks that path node types can sit inside trees built by the Expression factory methods, which
 * check operand types when a node is built.
 */
using System.Linq.Expressions;
using LanviRex.Expressions.Models.Path;
using Xunit;

namespace LanviRex.Expressions.Tests
{
  public class ExpressionNodeTests
  {
    [Fact]
    public void PathNodesFitIntoFactoryBuiltTrees()
    {
      var x = Expression.Parameter(typeof(Customer), "x");
      var path = new ParsedPathBuilder(x).AddElement(new PathElement(Members.Total())).ToPath();
      var pathNode = new PathExpression(path, typeof(decimal));
      var container = new PathExpressionContainer(new[] { path }, Expression.GreaterThan(pathNode, Expression.Constant(3m)), false);
      var guarded = new ExpressionWithPrecondition(Expression.Constant(3m), Expression.NotEqual(x, Expression.Constant(null)));
      var lambda = Expression.Lambda(container, x);

      Assert.Equal(typeof(bool), container.Type);
      Assert.Equal(typeof(bool), lambda.Body.Type);
      Assert.Contains(nameof(PathExpressionContainer), lambda.ToString());
      // LessThan needs matching numeric operand types, so this holds only if guarded reports
      // decimal, like its constant, and pathNode reports the decimal it was given.
      Assert.Equal(typeof(bool), Expression.LessThan(guarded, pathNode).Type);
    }
  }
}
