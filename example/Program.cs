/*
 * Assembles a member path from a Customer parameter through Orders, filtered by a lambda over a
 * separate Order parameter, to Total, using the path builder. One ValueHoldingMember for Total
 * serves both the filter's property access and the final step.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanviRex;
using LanviRex.Expressions.Models;
using LanviRex.Expressions.Models.Path;

namespace Example
{
  public class Customer
  {
    public List<Order> Orders { get; set; }
  }

  public class Order
  {
    public decimal Total { get; set; }
  }

  public static class Program
  {
    /// <summary>
    /// Builds x.Orders.Where( o => (o.Total > 5) ).Total and prints the path and its last step.
    /// </summary>
    public static void Main()
    {
      var x = Expression.Parameter(typeof(Customer), "x");
      var o = Expression.Parameter(typeof(Order), "o");
      var total = new ValueHoldingMember(typeof(Order).GetProperty(nameof(Order.Total)));
      // The condition starts at o, the same parameter the lambda binds, and its empty lookup gives
      // it no branch paths.
      var condition = new PathCondition(
        o,
        Expression.Lambda(Expression.GreaterThan(Expression.Property(o, total.Property), Expression.Constant(5m)), o),
        null,
        new Multidictionary<ParameterExpression, ParsedPath>(),
        null);

      var path = new ParsedPathBuilder(x)
        .AddElement(new PathElement(new ValueHoldingMember(typeof(Customer).GetProperty(nameof(Customer.Orders))), condition))
        .AddElement(new PathElement(total))
        .ToPath();

      Console.WriteLine(path);
      Console.WriteLine(path.LastElement());
    }
  }
}
