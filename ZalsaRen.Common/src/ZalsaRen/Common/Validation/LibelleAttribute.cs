/*
 * Attribute attaching a display label to members, with two lookups. GetValue finds the label by
 * type and member name, returning empty when it is absent or when any exception occurs.
 * GetLibelleOfEnum reads the label from an enum value and falls back to the value's name.
 */
using System;
using System.Reflection;

namespace ZalsaRen.Common.Validation
{
    /// <summary>
    /// Permet de définir le libelle des valeurs d'une enumeration.
    /// </summary>
    public class LibelleAttribute : Attribute
    {
        /// <summary>
        /// Permet de récupérer ou définir le message d'une enumeration.
        /// </summary>
        public String Libelle
        {
            get
            {
                return _libelle;
            }
            set
            {
                // Null is stored as empty, so after construction the getter never returns null.
                if (value == null)
                    value = string.Empty;

                _libelle = value;
            }
        }

        private String _libelle;

        /// <summary>
        /// LibelleAttribute
        /// </summary>
        /// <param name="libelle">Libelle</param>
        public LibelleAttribute(String libelle)
        {
            Libelle = libelle;
        }

        public static String GetValue(Type type, string name)
        {
            if (type != null && !string.IsNullOrEmpty(name))
            {
                String retour = string.Empty;
                try
                {
                    // Only the first member GetMember returns is inspected, so for an overloaded
                    // name it is whichever comes first.
                    MemberInfo[] memInfo = type.GetMember(name);

                    if (memInfo != null && memInfo.Length > 0)
                    {
                        var attrs = Attribute.GetCustomAttribute(memInfo[0], typeof(LibelleAttribute)) as LibelleAttribute;

                        if (attrs != null)
                        {
                            retour = attrs.Libelle;
                        }

                        return retour;
                    }
                }
                catch
                {
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Renvoit le libelle utilisateur d'un élément du type enum.
        /// </summary>
        public static String GetLibelleOfEnum(Enum value)
        {
            // A combined flags value or an undefined number renders as text with no matching
            // field, so this returns empty.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi == null)
                return string.Empty;

            LibelleAttribute[] attributes = (LibelleAttribute[])fi.GetCustomAttributes(typeof(LibelleAttribute), false);

            // An unlabelled member falls back to its name, whereas GetValue returns empty in that
            // case.
            return (attributes.Length > 0) ? attributes[0].Libelle : value.ToString();
        }
    }
}
