/*
 * Enum helpers: GetAttribute reads one attribute from an enum member by reflection, ToName prefers
 * the DescriptionAttribute text over the member name, and IsError treats any ErrorCode other than
 * NoError as an error.
 */
using System;
using System.ComponentModel;

namespace Shared.Connect.ApiCore
{
    public static class EnumExtensions
    {
        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            var type = value.GetType();
            var memberInfo = type.GetMember(value.ToString());
            // The value must be a declared member: a value that names none, such as an unnamed
            // cast number, gives an empty member array, and indexing it throws. Inherited
            // attributes are not searched.
            var attributes = memberInfo[0].GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0
              ? (T)attributes[0]
              : null;
        }

        public static string ToName(this Enum value)
        {
            var attribute = value.GetAttribute<DescriptionAttribute>();
            return attribute != null
                ? attribute.Description
                : value.ToString();
        }

        public static bool IsError(this ErrorCode value)
        {
            return value != ErrorCode.NoError;
        }
    }
}
