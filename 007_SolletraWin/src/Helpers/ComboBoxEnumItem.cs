using System;
using System.ComponentModel;
using System.Reflection;

namespace Solletra.Win.Helpers
{
    /// <summary>
    /// A combo box entry for one enum value, shown by the value's Description attribute (or its
    /// name when it has none).
    /// </summary>
    public class ComboBoxEnumItem
    {
        public readonly Type enumType;
        public readonly Enum value;

        public ComboBoxEnumItem(Type enumType, Enum value)
        {
            this.enumType = enumType;
            this.value = value;
        }

        public override string ToString()
        {
            FieldInfo field = enumType.GetField(value.ToString());
            var description = field?.GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : value.ToString();
        }
    }
}
