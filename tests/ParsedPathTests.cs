/*
 * Pins down the expected behaviour of the path model: builders that share a prefix, text
 * rendering, element lookup, and how branch paths are picked from a lookup by their start
 * parameter. X and O are shared across tests, and reference identity matters, because lookup keys
 * are matched against the same parameter instances passed as starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LanviRex.Expressions.Models.Path;
using Xunit;

namespace LanviRex.Expressions.Tests
{
  public class ParsedPathTests
  {
    private static readonly ParameterExpression X = Expression.Parameter(typeof(Customer), "x");
    private static readonly ParameterExpression O = Expression.Parameter(typeof(Order), "o");

    /// <summary>
    /// Every condition filters by the same lambda over O. Only the branch lookup and the start
    /// parameter vary, and start defaults to null.
    /// </summary>
    private static PathCondition Condition(ILookup<ParameterExpression, ParsedPath> branches, ParameterExpression start = null)
      => new PathCondition(
        start,
        Expression.Lambda(Expression.GreaterThan(Expression.Property(O, nameof(Order.Total)), Expression.Constant(5m)), O),
        null,
        branches,
        null);

    [Fact]
    public void SharedBuilderGivesEachPathItsOwnStepsInOrder()
    {
      var root = new ParsedPathBuilder(X);
      var orders = root.AddElement(new PathElement(Members.Orders()));
      var total = new PathElement(Members.Total());
      var name = new PathElement(Members.Name());

      // Both paths extend the same orders builder, and the expected step lists show that Total
      // does not leak into the second path and Name does not alter the first.
      var first = orders.AddElement(total).ToPath();
      var second = orders.AddElement(name).ToPath();

      Assert.Equal(new[] { "Orders", "Total" }, first.Elements.Select(e => e.Step.Name));
      Assert.Equal(new[] { "Orders", "Name" }, second.Elements.Select(e => e.Step.Name));
      Assert.Same(X, second.Start);
      // The root builder stays empty after both additions, so AddElement is expected to leave the
      // builder it is called on unchanged.
      Assert.Empty(root.ToPath().Elements);
    }

    [Fact]
    public void RendersStepsWithConditionsAndThrowsOnNullElement()
    {
      var path = new ParsedPathBuilder(X)
        .AddElement(new PathElement(Members.Orders(), Condition(new Multidictionary<ParameterExpression, ParsedPath>())))
        .AddElement(new PathElement(Members.Total(), null))
        .ToPath();

      // With the condition's start left null, the text still names the lambda's parameter o, and a
      // null condition on Total adds nothing after its name.
      Assert.Equal("x.Orders.Where( o => (o.Total > 5) ).Total", path.ToString());
      Assert.Equal("Total", path.LastElement().ToString());
      // Rendering a path that holds a null element is expected to fail with
      // NullReferenceException, not an argument exception.
      Assert.Throws<NullReferenceException>(() => new ParsedPath(new PathElement[] { null }, X).ToString());
    }

    [Fact]
    public void ElementAtRejectsNullSlotAndEmptyPathHasNoLastElement()
    {
      var path = new ParsedPath(new[] { new PathElement(Members.Orders()), null }, X);

      Assert.Equal("Orders", path.ElementAt(0).Step.Name);
      // The null slot gives InvalidOperationException, while an empty path's LastElement may throw
      // ArgumentException or any subclass, since ThrowsAny accepts derived types.
      Assert.Throws<InvalidOperationException>(() => path.ElementAt(1));
      Assert.ThrowsAny<ArgumentException>(() => new ParsedPath(new List<PathElement>(), X).LastElement());
    }

    [Fact]
    public void BranchesAreTakenOnlyUnderTheStartParameter()
    {
      var own = new ParsedPath(new PathElement[0], X);
      var other = new ParsedPath(new PathElement[0], O);
      var branches = new Multidictionary<ParameterExpression, ParsedPath>
      {
        { X, new List<ParsedPath> { own, own } },
        { O, new List<ParsedPath> { other } },
      };

      // A path started at X takes exactly X's list from the branches, duplicates included, and
      // ignores O's entry.
      Assert.Empty(new ParsedPath(new PathElement[0], X).AdditionalPaths);
      Assert.Equal(new[] { own, own }, new ParsedPath(new PathElement[0], X, branches).AdditionalPaths);
      // The ToLookup groups by Start, so a condition starting at O uses only other, and a
      // condition with no start is expected to use nothing.
      Assert.Equal(new[] { other }, Condition(new[] { own, other }.ToLookup(p => p.Start), O).UsedPaths);
      Assert.Empty(Condition(branches).UsedPaths);
    }
  }
}
