/*
 * Checks how SelectTreeLevel merges member and node pairs, and that SelectTree hangs the level
 * under a root node bound to the parameter.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using LanviRex.Expressions.Models;
using LanviRex.Expressions.Models.Path;
using Xunit;

namespace LanviRex.Expressions.Tests
{
  public class SelectTreeTests
  {
    [Fact]
    public void LevelMergesMembersByNameAndHangsUnderTheRoot()
    {
      var x = Expression.Parameter(typeof(Customer), "x");
      var a = new SelectTreeNode(typeof(List<Order>));
      var b = new SelectTreeNode(typeof(List<Order>));
      var level = new SelectTreeLevel(new[]
      {
        new KeyValuePair<ValueHoldingMember, SelectTreeNode>(Members.Orders(), a),
        new KeyValuePair<ValueHoldingMember, SelectTreeNode>(Members.Orders(), b),
        new KeyValuePair<ValueHoldingMember, SelectTreeNode>(null, a),
      });

      var tree = new SelectTree(x, level);

      // Two separate Orders instances and a null-member pair leave one entry. Equal members
      // collapse, the null member is dropped, and the later node b is kept.
      Assert.Single(level);
      Assert.Same(b, level[Members.Orders()]);
      Assert.Same(x, tree.RootNode.Parameter);
      Assert.Same(level, tree.RootNode.NextLevel);
    }
  }
}
