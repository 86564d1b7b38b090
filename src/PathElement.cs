/*
 * Describes one step of a path: the member it goes through, optional conditions that filter that
 * step, and an optional parameter. AddCondition and SetParameter return the same instance so calls
 * can be chained, and AppendTo renders the step for ParsedPath's text form.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class PathElement
  {
    private List<PathCondition> _conditions;

    public ValueHoldingMember Step { get; private set; }


    public IReadOnlyCollection<PathCondition> Conditions { get => _conditions; }
    public ParameterExpression Parameter { get; private set; }

    public PathElement(
      ValueHoldingMember step,
      PathCondition condition = null)
    {
      if (step == null)
        throw new ArgumentNullException(nameof(step));
      Step = step;
      AddCondition(condition);
    }

    public PathElement AddCondition(PathCondition condition)
    {
      if (condition == null)
        return this;

      // The list is created on the first non-null condition, so Conditions stays null for an
      // element that has none.
      _conditions = _conditions ?? new List<PathCondition>();
      _conditions.Add(condition);

      return this;
    }

    public PathElement SetParameter(ParameterExpression parameter)
    {
      Parameter = parameter;
      return this;
    }

    public void AppendTo(System.Text.StringBuilder builder)
    {
      builder
        .Append(Step.Name);

      // The Where clause is printed only when the list exists, which means at least one condition
      // was added.
      if (Conditions != null)
      {
        builder.Append(".Where( ");
        foreach (var con in Conditions)
        {
          if (con != null)
            builder.Append(con.DbCondition).Append(" ");
        }
        builder.Append(')');
      }
    }

    public override string ToString()
    {
      var builder = new System.Text.StringBuilder();
      AppendTo(builder);
      return builder.ToString();
    }
  }
}
