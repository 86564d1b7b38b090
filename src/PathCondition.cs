/*
 * Bundles a start parameter, two lambda conditions, a condition method and a lookup of branch
 * paths. Only the lookup is required; the others may be null.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LanviRex.Expressions.Models.Path
{
  public class PathCondition
  {
    private readonly ILookup<ParameterExpression, ParsedPath> _branches;

    public ParameterExpression Start { get; private set; }
    public LambdaExpression DbCondition { get; private set; }
    public LambdaExpression ServerCondition { get; private set; }

    /// <summary>
    /// The paths a condition uses are those filed under Start in the lookup; with no Start the
    /// result is empty rather than a lookup on null.
    /// </summary>
    public System.Collections.Generic.IEnumerable<ParsedPath> UsedPaths => Start == null ? Enumerable.Empty<ParsedPath>() : _branches[Start];

    public MethodInfo ConditionMethod { get; private set; }

    public PathCondition(ParameterExpression start, LambdaExpression dbCondition, LambdaExpression serverCondition, ILookup<ParameterExpression, ParsedPath> branches, MethodInfo conditionMethod)
    {
      if (branches == null)
        throw new ArgumentNullException(nameof(branches));

      Start = start;
      DbCondition = dbCondition;
      ServerCondition = serverCondition;
      _branches = branches;

      ConditionMethod = conditionMethod;
    }
  }
}
