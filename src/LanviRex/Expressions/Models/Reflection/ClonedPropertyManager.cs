/*
 * Holds three predicates over ValueHoldingMember that decide, per member, whether it is copied,
 * cloned as a single value, or cloned as a collection. One constructor stores the predicates as
 * given; the other takes PropertyInfo predicates and adapts them to members.
 */
using System;
using System.Reflection;

namespace LanviRex.Expressions.Models.Reflection
{
  public class ClonedPropertyManager
  {
    public ClonedPropertyManager(Func<ValueHoldingMember, bool> copy, Func<ValueHoldingMember, bool> singleClone, Func<ValueHoldingMember, bool> collectionClone)
    {
      if (copy == null)
        throw new ArgumentNullException(nameof(copy));
      if (singleClone == null)
        throw new ArgumentNullException(nameof(singleClone));
      if (collectionClone == null)
        throw new ArgumentNullException(nameof(collectionClone));

      Copy = copy;
      SingleClone = singleClone;
      CollectionClone = collectionClone;
    }

    public ClonedPropertyManager(Func<PropertyInfo, bool> copy, Func<PropertyInfo, bool> singleClone, Func<PropertyInfo, bool> collectionClone)
    {
      if (copy == null)
        throw new ArgumentNullException(nameof(copy));
      if (singleClone == null)
        throw new ArgumentNullException(nameof(singleClone));
      if (collectionClone == null)
        throw new ArgumentNullException(nameof(collectionClone));

      // Null members and members whose Property is null are rejected before the caller's
      // PropertyInfo predicate runs. Such a member yields false for all three predicates, and the
      // caller's functions are not called.
      Copy = x => x != null && x.Property != null && copy(x.Property);
      SingleClone = x => x != null && x.Property != null && singleClone(x.Property);
      CollectionClone = x => x != null && x.Property != null && collectionClone(x.Property);
    }


    public Func<ValueHoldingMember, bool> Copy { get; private set; }
    public Func<ValueHoldingMember, bool> SingleClone { get; private set; }
    public Func<ValueHoldingMember, bool> CollectionClone { get; private set; }
  }
}
