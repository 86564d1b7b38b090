/*
 * Checks that each of the three predicates drives its own ClonedPropertyManager query.
 */
using LanviRex.Expressions.Models.Reflection;
using Xunit;

namespace LanviRex.Expressions.Tests
{
  public class ClonedPropertyManagerTests
  {
    [Fact]
    public void PropertyPredicatesAnswerForPropertiesOnly()
    {
      var manager = new ClonedPropertyManager(
        p => p.Name == nameof(Order.Total),
        p => p.PropertyType == typeof(Order),
        p => p.Name == nameof(Customer.Orders));

      Assert.True(manager.Copy(Members.Total()));
      Assert.False(manager.Copy(Members.Orders()));
      Assert.False(manager.SingleClone(Members.Orders()));
      Assert.True(manager.CollectionClone(Members.Orders()));
      // Name is a field, so its Property is null; this call and the null member below must give
      // false without throwing.
      Assert.False(manager.Copy(Members.Name()));
      Assert.False(manager.CollectionClone(null));
    }
  }
}
