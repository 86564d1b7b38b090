/*
 * Adds explicit ILookup members to a Dictionary of lists. The indexer and the groupings hand back
 * the stored lists themselves, so later changes to a list show through.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanviRex
{
  /// <summary>
  /// Dictionary from a key to several values, readable as a lookup: a key it does not hold gives
  /// an empty sequence.
  /// </summary>
  public class Multidictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>, ILookup<TKey, TValue>
  {
    IEnumerable<TValue> ILookup<TKey, TValue>.this[TKey key]
      => TryGetValue(key, out var values) ? values : Enumerable.Empty<TValue>();

    /// <summary>
    /// True even for a key stored with an empty list.
    /// </summary>
    bool ILookup<TKey, TValue>.Contains(TKey key) => ContainsKey(key);

    IEnumerator<IGrouping<TKey, TValue>> IEnumerable<IGrouping<TKey, TValue>>.GetEnumerator()
    {
      foreach (var pair in this)
        yield return new Grouping(pair.Key, pair.Value);
    }

    /// <summary>
    /// Non-generic enumeration yields groupings, while foreach on a Multidictionary-typed variable
    /// still uses Dictionary's KeyValuePair enumerator.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<IGrouping<TKey, TValue>>)this).GetEnumerator();

    class Grouping : IGrouping<TKey, TValue>
    {
      private readonly IEnumerable<TValue> _values;

      public Grouping(TKey key, IEnumerable<TValue> values)
      {
        Key = key;
        _values = values;
      }

      public TKey Key { get; private set; }

      public IEnumerator<TValue> GetEnumerator() => _values.GetEnumerator();

      IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
  }
}
