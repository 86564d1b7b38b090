/*
 * Represents a path of member steps that begins at a parameter, plus optional branch paths keyed
 * by parameter. ElementAt reads elements and rejects null entries. ToString renders the start name
 * followed by each element, joined with dots.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class ParsedPath
  {
    public ParsedPath(IReadOnlyList<PathElement> elements, ParameterExpression start, ILookup<ParameterExpression, ParsedPath> branches = null)
    {
      if (elements == null)
        throw new System.ArgumentNullException(nameof(elements));
      if (start == null)
        throw new System.ArgumentNullException(nameof(start));

      Elements = elements;
      Start = start;
      // Without a supplied lookup an empty Multidictionary is used, so Branches is not null after
      // construction.
      Branches = branches ?? new Multidictionary<ParameterExpression, ParsedPath>();
    }

    public IReadOnlyList<PathElement> Elements { get; private set; }
    public ParameterExpression Start { get; private set; }

    /// <summary>
    /// Returns only the branches registered under this path's own Start parameter.
    /// </summary>
    public IEnumerable<ParsedPath> AdditionalPaths => Branches == null ? null : Branches[Start];

    public ILookup<ParameterExpression, ParsedPath> Branches { get; private set; }

    public PathElement ElementAt(int index)
    {
      var item = Elements[index];
      if (item == null)
        throw new System.InvalidOperationException("Null element in path");
      return item;
    }

    public PathElement LastElement() => ElementAt(Elements.Count - 1);

    public override string ToString()
    {
      var builder = new System.Text.StringBuilder();
      builder
        .Append(Start.Name)
        ;
      foreach (var el in Elements)
      {
        if (el == null)
          throw new System.NullReferenceException("element");

        builder.Append('.');
        el.AppendTo(builder);
      }

      return builder.ToString();
    }
  }
}
