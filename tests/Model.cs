/*
 * Supplies a small model with one property per class and one field, plus factories that build a
 * fresh ValueHoldingMember on each call.
 */
using System.Collections.Generic;
using LanviRex.Expressions.Models;

namespace LanviRex.Expressions.Tests
{
  public class Customer
  {
    public List<Order> Orders { get; set; }
    public string Name;
  }

  public class Order
  {
    public decimal Total { get; set; }
  }

  /// <summary>
  /// Members of the test model.
  /// </summary>
  public static class Members
  {
    public static ValueHoldingMember Orders() => new ValueHoldingMember(typeof(Customer).GetProperty(nameof(Customer.Orders)));
    public static ValueHoldingMember Total() => new ValueHoldingMember(typeof(Order).GetProperty(nameof(Order.Total)));
    /// <summary>
    /// Built from a FieldInfo, so this member's Property is null.
    /// </summary>
    public static ValueHoldingMember Name() => new ValueHoldingMember(typeof(Customer).GetField(nameof(Customer.Name)));
  }
}
