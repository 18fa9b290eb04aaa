using System;
using System.Linq;
using System.Reflection;

namespace Ralbenex.Notaires.OpenTrust.Enums
{
    public static class EnumTools
    {
        /// <summary>
        /// Finds the enum member whose ProfileValue equals value, ignoring case. Throws when T is
        /// not an enum. When nothing matches it returns default(T), the member numbered 0
        /// (SigRealTeacte for ProfileIds), so a miss looks the same as a match on that member.
        /// </summary>
        public static T GetEnumFromValue<T>(string value)
        {

            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            // Enum members are the static fields of type T; the instance field that holds the
            // underlying value is excluded.
            foreach (var field in type.GetFields().Where(field => (field.FieldType == typeof(T))))
            {
                var a = Attribute.GetCustomAttribute(field, typeof(ProfileValue));

                if (a is ProfileValue)
                    if ((a as ProfileValue).Value != null)
                    {
                        if ((a as ProfileValue).Value.ToString().Equals(value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            T obj = (T)field.GetValue(null);// null = static getvalue
                            return obj;
                        }
                    }
            }
            return default(T);
        }

        /// <summary>
        /// Returns the ProfileValue text, e.g. SigRealTeacte gives "SigREAL_TEACTE". A member
        /// without the attribute gives its own name. A value that is not a named member, such as a
        /// combination of values, gives an empty string.
        /// </summary>
        public static string GetValueFromEnum(this Enum enumValue)
        {
            FieldInfo fi = enumValue.GetType().GetField(enumValue.ToString());

            if (fi == null)
                return string.Empty;

            ProfileValue[] attributes =
              (ProfileValue[])fi.GetCustomAttributes(typeof(ProfileValue), false);

            return (attributes.Length > 0) ? attributes[0].Value : enumValue.ToString();
        }
    }

    public class ProfileValue : Attribute
    {
        public string Value { get; set; }
    }

    public enum ProfileIds
    {
        /// <summary>
        /// <summary>Profil de signature pour le TELEACTE</summary>
        /// </summary>
        [ProfileValue(Value = "SigREAL_TEACTE")]
        SigRealTeacte,
        /// <summary>
        /// <summary>Profil de signature pour le TELEACTE SIGNATURE NOTAIRE</summary>
        /// </summary>
        [ProfileValue(Value ="SigREAL_TEACTE_NOTAIRE")]
        SigRealTeacteNotaire,
        /// <summary>
        /// <summary>Profil de signature pour le TELEACTE avec le dn du certificat dans le status de la reponse</summary>
        /// </summary>
        [ProfileValue(Value = "SigREAL_TEACTE_EXTRAITDN")]
        SigRealTeacteExraitDN,
        /// <summary>
        /// <summary>Profil de signature pour la MIA</summary>
        /// </summary>
        [ProfileValue(Value = "SigREAL_MICEN")]
        SigRealMicen,
        /// <summary>
        /// <summary>Profil de signature pour le flux du SCELLEMENT</summary>
        /// </summary>
        [ProfileValue(Value = "SigREAL_SCELLEMENT")]
        SigRealScellement,
        /// <summary>
        /// <summary>Profil de signature pour le flux Etat Civil</summary>
        /// </summary>
        [ProfileValue(Value = "SigREAL_ETAT_CIVIL")]
        SigRealEtatCivil,
    }
}
