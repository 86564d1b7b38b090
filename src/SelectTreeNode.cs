/*
 * One node of a selection tree: its type, the parameters that select it, and the level of child
 * nodes below it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class SelectTreeNode
  {
    private List<ParameterExpression> _selectParameter;

    public SelectTreeNode(Type type)
    {
      if (type == null)
        throw new ArgumentNullException(nameof(type));

      Type = type;
    }

    /// <summary>
    /// The first parameter added counts as the primary one; until one is added, both Parameter and
    /// SelectParameter are null.
    /// </summary>
    public ParameterExpression Parameter => _selectParameter == null ? null : _selectParameter[0];
    public IReadOnlyCollection<ParameterExpression> SelectParameter { get => _selectParameter; }

    public Type Type { get; private set; }

    public void AddSelectParameter(ParameterExpression expression)
    {
      // Null is ignored.
      if (expression == null)
        return;
      if (_selectParameter == null)
        _selectParameter = new List<ParameterExpression>();
      _selectParameter.Add(expression);
    }

    public SelectTreeLevel NextLevel { get; set; }
  }
}
