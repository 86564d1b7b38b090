/*
 * Pairs a required expression with a required precondition expression in one custom extension node
 * of an expression tree.
 */
using System;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class ExpressionWithPrecondition : Expression
  {
    public ExpressionWithPrecondition(Expression expression, Expression precondition)
    {
      if (expression == null)
        throw new ArgumentNullException(nameof(expression));
      if (precondition == null)
        throw new ArgumentNullException(nameof(precondition));

      Expression = expression;
      Precondition = precondition;
    }

    public Expression Expression { get; private set; }
    public Expression Precondition { get; private set; }

    /// <summary>
    /// The node takes the wrapped expression's type, so it fits wherever that expression's result
    /// is expected.
    /// </summary>
    public override System.Type Type => Expression.Type;

    public override ExpressionType NodeType => ExpressionType.Extension;
  }
}
