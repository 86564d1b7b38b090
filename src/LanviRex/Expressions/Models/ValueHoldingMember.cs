using System;
using System.Reflection;

namespace LanviRex.Expressions.Models
{
  /// <summary>
  /// A member that holds a value: a property or a field. Property is null for a field.
  /// </summary>
  public class ValueHoldingMember
  {
    public ValueHoldingMember(PropertyInfo property)
    {
      if (property == null)
        throw new ArgumentNullException(nameof(property));

      Name = property.Name;
      Property = property;
    }

    public ValueHoldingMember(FieldInfo field)
    {
      if (field == null)
        throw new ArgumentNullException(nameof(field));

      Name = field.Name;
    }

    public string Name { get; private set; }
    public PropertyInfo Property { get; private set; }
  }
}
