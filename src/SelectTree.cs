/*
 * Represents a selection tree rooted at a parameter. The root node receives that parameter as its
 * select parameter, and an optional first level of child nodes can hang from it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class SelectTree
  {
    public SelectTree(ParameterExpression start)
      : this(start, new SelectTreeNode(GetParameterType(start))) { }

    private static Type GetParameterType(ParameterExpression start)
    {
      if (start == null)
        throw new ArgumentNullException(nameof(start));
      return start.Type;
    }

    public SelectTree(ParameterExpression start, SelectTreeNode node)
    {
      if (start == null)
        throw new ArgumentNullException(nameof(start));

      if (node == null)
        throw new ArgumentNullException(nameof(node));

      Start = start;
      RootNode = node;

      RootNode.AddSelectParameter(start);
    }

    public SelectTree(ParameterExpression start, SelectTreeLevel firstLevel)
      : this(start)
    {
      if (firstLevel == null)
        throw new ArgumentNullException(nameof(firstLevel));

      // The chained single-parameter constructor has already created the root node from start's
      // type, so the level attaches to that node.
      RootNode.NextLevel = firstLevel;
    }

    public ParameterExpression Start { get; private set; }
    public SelectTreeNode RootNode { get; private set; }
    public IReadOnlyCollection<LambdaExpression> ExternalIncludes { get; set; }

    public static SelectTree ExhaustedNesting = new SelectTree(Expression.Parameter(typeof(object)));
  }
}
