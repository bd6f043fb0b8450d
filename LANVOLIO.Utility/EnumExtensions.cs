using System;
using System.ComponentModel;

namespace LANVOLIO.Utility
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the Description attribute of an enum value, or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
