/*
 * Custom expression-tree node that carries a ParsedPath and reports an explicitly given result
 * type; the type is required, while the path may be null.
 */
using System;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class PathExpression : Expression
  {
    private readonly System.Type _type;

    public ParsedPath Path { get; private set; }

    public override System.Type Type => _type;

    public override ExpressionType NodeType => ExpressionType.Extension;

    public PathExpression(ParsedPath path, System.Type type)
    {
      if (type == null)
        throw new ArgumentNullException(nameof(type));

      Path = path;
      _type = type;
    }
  }
}
