/*
 * Maps members to child selection nodes and matches members by Name only, so two member objects
 * that share a name occupy one entry.
 */
using System.Collections.Generic;

namespace LanviRex.Expressions.Models.Path
{
  public class SelectTreeLevel : Dictionary<ValueHoldingMember, SelectTreeNode>
  {
    public SelectTreeLevel()
      : base(NameComparer.Instance) { }

    public SelectTreeLevel(IEnumerable<KeyValuePair<ValueHoldingMember, SelectTreeNode>> nodes)
      : this()
    {
      if (nodes == null)
        throw new System.ArgumentNullException(nameof(nodes));

      foreach (var n in nodes)
      {
        // Null keys are skipped, and a later pair with the same name overwrites the earlier one.
        if (n.Key != null)
          this[n.Key] = n.Value;
      }
    }

    class NameComparer : IEqualityComparer<ValueHoldingMember>
    {
      public static readonly NameComparer Instance = new NameComparer();

      public bool Equals(ValueHoldingMember x, ValueHoldingMember y)
        => (x == null && y == null)
        || (x != null && y != null && x.Name == y.Name);
      
      public int GetHashCode(ValueHoldingMember obj)
      {
        // Null hashes to zero, which agrees with Equals treating two nulls as equal.
        if (obj == null)
          return 0;
        else
          return obj.Name.GetHashCode();
      }
    }
  }
}
