using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Ralbenex.Notaires.RealSsl.Helpers {
    /// <summary>
    /// Maps enum constants to and from their Description or XmlEnum texts. Lookups that find
    /// nothing return 0 or an empty string, not an exception.
    /// </summary>
    public static class EnumHelper {

        /// <summary>
        /// Obtient la <see cref="System.ComponentModel.DescriptionAttribute.Description"/> de la constante.
        /// </summary>
        /// <param name="value">La valeur a convertir.</param>
        /// <returns>La chaine de l'énumération.</returns>
        public static string GetDescription(this Enum value) {
            return GetDescriptionOfEnum(value);
        }

        /// <summary>
        /// Obtient le <see cref="System.Xml.Serialization.XmlEnumAttribute.Name"/> de la constante.
        /// </summary>
        /// <param name="value">La valeur a convertir.</param>
        /// <returns>La chaine de l'énumération.</returns>
        public static string GetXmlLibelle(this Enum value) {
            return GetXmlValue(value);
        }

        /// <summary>
        /// Crée une liste à partir d'une énumération.
        /// </summary>
        /// <param name="enumType">Le type de l'énumération.</param>
        /// <returns>La liste générique de <see cref="KeyValuePair{TKey, TValue}"/> 
        /// en string de <see cref="DescriptionAttribute.Description"/> et en objet la valeur 
        /// fournie à partir de <paramref name="enumType"/>.</returns>
        public static List<KeyValuePair<string, object>> GetList(Type enumType) {
            List<KeyValuePair<string, object>> enumValuesList = new List<KeyValuePair<string, object>>();

            // GetFields also returns the instance field value__; the IsStatic test keeps only the
            // declared constants.
            foreach (FieldInfo fi in enumType.GetFields()) {
                if (fi.IsStatic) {
                    object enumValue = fi.GetValue(enumType);
                    object[] attrs = fi.GetCustomAttributes(typeof(DescriptionAttribute), true);

                    // Without a Description, the constant name is used with underscores turned
                    // into spaces, so A_B lists as "A B".
                    if (attrs.Length > 0) {
                        string description = ((DescriptionAttribute)attrs[0]).Description;
                        enumValuesList.Add(new KeyValuePair<string, object>(description, enumValue));
                    } else {
                        string valueName = fi.Name;
                        valueName = valueName.Replace("_", " ");
                        enumValuesList.Add(new KeyValuePair<string, object>(valueName, enumValue));
                    }
                }
            }
            return enumValuesList;
        }

        /// <summary>
        /// Obtient la valeur de l'élément depuis un énumérable.
        /// </summary>
        /// <param name="value">L'élément a récupérer.</param>
        /// <returns>La valeur la plus proche de l'élément.</returns>
        public static string GetXmlValue(Enum value) {
            // For a value that is no single named constant, such as a combination of flags,
            // ToString gives no field name, so an empty string is returned.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi == null) return string.Empty;

            XmlEnumAttribute[] attributes = (XmlEnumAttribute[])fi.GetCustomAttributes(typeof(XmlEnumAttribute), false);

            // Falls back to the constant name when no XmlEnum attribute is set.
            return attributes.Length > 0 ? attributes[0].Name : value.ToString();
        }

        /// <summary>
        /// Obtient la description de l'élément depuis un énumérable.
        /// </summary>
        /// <param name="value">L'élément a récupérer.</param>
        /// <returns>La valeur la plus proche de l'élément.</returns>
        public static string GetDescriptionOfEnum(Enum value) {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi == null) return string.Empty;

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Obtient la description d'une valeur précise.
        /// </summary>
        /// <param name="enumType">Le type de l'énumération recherché.</param>
        /// <param name="value">La valeur recherché.</param>
        /// <returns>La description de la valeur fournit.</returns>
        public static string GetDescriptionOfEnum(Type enumType, Enum value) {
            // The field is looked up on enumType, not on the type of value, so passing another
            // enum type gives an empty string or an unrelated description.
            FieldInfo fi = enumType.GetField(value.ToString());

            if (fi == null) return string.Empty;

            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Obtient l'énumération en fonction de la description.
        /// </summary>
        /// <param name="enumType">Le type de l'énumération recherché.</param>
        /// <param name="source">La valeur recherché.</param>
        /// <returns>La valeur de l'énumération si elle existe.</returns>
        public static int GetEnumFromDescription(Type enumType, string source) {
            // Null and no match both return 0, so they cannot be told apart from a constant whose
            // value is 0.
            if (source == null) return 0;

            // Matching ignores case on both sides through culture-sensitive ToLower.
            source = source.ToLower();
            FieldInfo[] fi = enumType.GetFields();

            foreach (FieldInfo fieldInfo in fi) {
                if (fieldInfo.IsStatic) {
                    // Casting to int throws for enums whose underlying type is not int.
                    var value = (int)fieldInfo.GetValue(enumType);

                    object[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);

                    // Constants without a Description can never be matched here.
                    if (attrs != null && attrs.Length > 0) {
                        string valueDescription = ((DescriptionAttribute)attrs[0]).Description;
                        valueDescription = valueDescription.ToLower();
                        if (valueDescription == source) {
                            return value;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same search as GetEnumFromDescription, but it returns the boxed enum value; on a miss it
        /// returns a boxed int 0, not a value of enumType.
        /// </summary>
        public static object GetObjectEnumFromDescription(Type enumType, string source) {
            if (source == null) return 0;

            source = source.ToLower();
            FieldInfo[] fi = enumType.GetFields();

            foreach (FieldInfo fieldInfo in fi) {
                if (fieldInfo.IsStatic) {
                    var value = fieldInfo.GetValue(enumType);

                    object[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);

                    if (attrs != null && attrs.Length > 0) {
                        string valueDescription = ((DescriptionAttribute)attrs[0]).Description;
                        valueDescription = valueDescription.ToLower();
                        if (valueDescription == source) {
                            return value;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Matches the XmlEnum name, ignoring case; constants without XmlEnum are skipped, and a
        /// miss gives 0.
        /// </summary>
        public static int GetEnumFromXml(Type enumType, string source) {

            if (source == null) return 0;

            source = source.ToLower();
            FieldInfo[] fieldInfos = enumType.GetFields();

            foreach (FieldInfo fieldInfo in fieldInfos) {
                if (fieldInfo.IsStatic) {
                    var value = (int)fieldInfo.GetValue(enumType);

                    object[] attrs = fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), true);

                    if (attrs != null && attrs.Length > 0) {
                        string valueDescription = ((XmlEnumAttribute)attrs[0]).Name;
                        valueDescription = valueDescription.ToLower();
                        if (valueDescription == source) {
                            return value;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Try Parse an enum from a value
        /// </summary>
        /// <param name="enumType">Enum type</param>
        /// <param name="value">Value to parse</param>
        /// <returns>Enum value if exists. 0 otherwise</returns>
        public static int TryParse(Type enumType, string value) {

            if (enumType == null) return 0;
            if (!enumType.IsEnum) return 0;
            if (value == null) return 0;

            // Whitespace around the name is ignored, and a blank string gives 0.
            value = value.Trim();
            if (value.Length == 0) return 0;

            FieldInfo[] fi = enumType.GetFields();

            foreach (FieldInfo fieldInfo in fi) {
                if (fieldInfo.IsStatic) {
                    // Only constant names are compared, ignoring case; numeric text such as "2"
                    // does not match and gives 0.
                    if (value.Equals(fieldInfo.Name, StringComparison.InvariantCultureIgnoreCase))
                        return (int)fieldInfo.GetValue(enumType);
                }
            }
            return 0;
        }

        /// <summary>
        /// Permet de retourner l'énumération correspondante à une description                 
        /// </summary>
        /// <typeparam name="T">Le type de l'enum retourné</typeparam>
        /// <param name="enumDescription">La description recherchée</param>
        /// <returns>
        /// Un element de <typeparamref name="T"/>
        /// </returns>
        public static T GetCorrespondingEnumFromDescription<T>(string enumDescription) {
            // Throws on null. Matching goes exact first, then prefix, then substring, and the
            // first match in declaration order wins.
            enumDescription = enumDescription.ToLower();
            IEnumerable<KeyValuePair<string, object>> elements;
            var enumDescriptionFound = from kvp in GetList(typeof(T))
                                       where kvp.Key.ToLower() == enumDescription
                                       select kvp;
            if (enumDescriptionFound.Any()) {
                return (T)enumDescriptionFound.First().Value;
            } else {
                // Prefix pass: for example, "ann" returns the first constant whose listed text
                // starts with "ann".
                elements = from kvp in GetList(typeof(T))
                           where kvp.Key.ToLower().StartsWith(enumDescription)
                           select kvp;

                if (elements.Any()) {
                    return (T)elements.First().Value;
                } else {
                    // An empty description passes this test for every constant, so the first
                    // declared constant is returned.
                    elements = from kvp in GetList(typeof(T))
                               where kvp.Key.ToLower().Contains(enumDescription)
                               select kvp;

                    if (elements.Any()) {
                        return (T)elements.First().Value;
                    } else {
                        // Nothing matched: default(T), the constant whose value is 0.
                        return default(T);
                    }
                }
            }
        }
    }
}
