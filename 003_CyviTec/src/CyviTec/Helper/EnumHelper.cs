/*
 * Turns an enum value into display text: the member's DescriptionAttribute text if present,
 * otherwise its name. The generic overload casts an int to TEnum and then reuses that lookup.
 */
using System;
using System.ComponentModel;
using System.Reflection;


namespace CyviTec.Helper
{
    public static class EnumHelper
    {
        public static string GetEnumDescription(Enum enumVal)
        {
            var enumString = enumVal.ToString();
            // Combined flag values or undefined numbers match no member, so they fall back to
            // ToString.
            var attr = enumVal.GetType().GetMember(enumString).FirstOrDefault()?.GetCustomAttribute<DescriptionAttribute>();
            if (attr != null)
            {
                return attr.Description;
            }
            return enumVal.ToString();
        }

        public static string GetEnumDescription<TEnum>(int value)
        {
            return GetEnumDescription((Enum)(object)(TEnum)(object)value);
        }
    }
}
