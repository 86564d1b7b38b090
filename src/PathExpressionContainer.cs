/*
 * Custom expression-tree node that wraps an expression together with the parsed paths it contains
 * and a flag for null-equality comparison. Both the collection and the expression are required.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class PathExpressionContainer : Expression
  {
    private readonly Type _type;

    public IReadOnlyCollection<ParsedPath> InnerPaths { get; private set; }
    public Expression Expression { get; private set; }
    public bool IsNullEqualityComparison { get; private set; }

    public override Type Type => _type;

    public override ExpressionType NodeType => ExpressionType.Extension;

    public PathExpressionContainer(IReadOnlyCollection<ParsedPath> innerPaths, Expression expression, bool isNullEqualityComparison)
    {
      if (innerPaths == null)
        throw new ArgumentNullException(nameof(innerPaths));

      if (expression == null)
        throw new ArgumentNullException(nameof(expression));

      InnerPaths = innerPaths;
      Expression = expression;
      IsNullEqualityComparison = isNullEqualityComparison;
      // The node's type is fixed from the wrapped expression at construction, so it matches what
      // the inner expression produces.
      _type = expression.Type;
    }
  }
}
