using System;
using System.Linq;
using System.Reflection;

namespace Ralbenex.Common
{
    /// <summary>
    /// Reads an enum member's attribute of type <typeparamref name="TAttribute"/> (such as
    /// ChoixFormulaireAttribute or NomFormFieldFormulaireAttribute): its value is the attribute's
    /// text property.
    /// </summary>
    public static class EnumToolsGeneric<TAttribute> where TAttribute : Attribute
    {
        /// <summary>The attribute's value on the member <paramref name="field"/>, or null when it has none.</summary>
        public static object GetAttributeValueFromField(FieldInfo field)
        {
            TAttribute attribute = field.GetCustomAttributes(typeof(TAttribute), false).OfType<TAttribute>().FirstOrDefault();
            if (attribute == null)
                return null;
            PropertyInfo property = typeof(TAttribute).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.PropertyType == typeof(string) && p.DeclaringType == typeof(TAttribute));
            return property == null ? null : property.GetValue(attribute, null);
        }

        /// <summary>The member of <paramref name="enumType"/> whose attribute value is <paramref name="value"/>, or null.</summary>
        public static object GetEnumValueFromAttributeValue(Type enumType, string value)
        {
            Type type = Nullable.GetUnderlyingType(enumType) ?? enumType;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                object attributeValue = GetAttributeValueFromField(field);
                if (attributeValue != null && attributeValue.ToString() == value)
                    return field.GetValue(null);
            }
            return null;
        }

        /// <summary>The attribute value of the enum member <paramref name="value"/>, or null.</summary>
        public static string GetAttrValueOfEnum(Enum value)
        {
            if (value == null)
                return null;
            FieldInfo field = value.GetType().GetField(value.ToString());
            object attributeValue = field == null ? null : GetAttributeValueFromField(field);
            return attributeValue == null ? null : attributeValue.ToString();
        }
    }
}
