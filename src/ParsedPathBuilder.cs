/*
 * Builds a ParsedPath without mutation: each AddElement returns a new builder linked back to the
 * previous one, so one prefix can be extended in several directions. ToPath walks the links back
 * to the root to collect the elements.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanviRex.Expressions.Models.Path
{
  public class ParsedPathBuilder
  {
    private readonly ParsedPathBuilder _head;
    private readonly ParameterExpression _start;
    private readonly PathElement _element;

    public ParsedPathBuilder(ParameterExpression start)
    {
      if (start == null)
        throw new ArgumentNullException(nameof(start));
      _start = start;
    }

    private ParsedPathBuilder(ParsedPathBuilder head, PathElement nextElement)
    {
      _head = head;
      _element = nextElement;

      _start = _head._start;
    }

    public ParsedPathBuilder AddElement(PathElement element)
    {
      if (element == null)
        throw new ArgumentNullException(nameof(element));

      return new ParsedPathBuilder(head: this, nextElement: element);
    }

    public ParsedPath ToPath()
      => new ParsedPath(
        EnumerateElements(),
        start: _start);

    private List<PathElement> EnumerateElements()
    {
      // Recursion reaches the root first, so elements come out in the order they were added; the
      // root holds no element and contributes the empty list.
      var list = _head != null ? _head.EnumerateElements() : new List<PathElement>();
      if (_element != null)
        list.Add(_element);

      return list;
    }
  }
}
