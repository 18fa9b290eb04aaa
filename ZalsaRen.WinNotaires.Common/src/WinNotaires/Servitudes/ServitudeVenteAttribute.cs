/*
 * Works the same way as ServitudeAttribute but is a separate attribute type. A member can
 * therefore carry a second label, read only through these helpers and looked up independently of
 * the other attribute.
 */
using System;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes
{
    public class ServitudeVenteAttribute : Attribute
    {
        private string _libelle;

        public string Libelle
        {
            get { return _libelle; }
            set
            {
                // Null becomes empty, so Libelle is never null.
                if (value == null)
                    value = string.Empty;

                _libelle = value;
            }
        }

        public ServitudeVenteAttribute(string libelle)
        {
            Libelle = libelle;
        }

        public static string GetValue(Type type, string name)
        {
            // Empty comes back for a null type or empty name, an unknown member, a member lacking
            // this attribute, or any exception thrown during lookup. Only the first member of that
            // name is checked.
            if (type != null && !string.IsNullOrEmpty(name))
            {
                string value = string.Empty;

                try
                {
                    var members = type.GetMember(name);
                    if (members != null && members.Length > 0)
                    {
                        Attribute attribute = Attribute.GetCustomAttribute(members[0], typeof(ServitudeVenteAttribute));
                        if (attribute != null)
                            value = ((ServitudeVenteAttribute)attribute).Libelle;

                        return value;
                    }
                }
                catch
                {
                    // ignored
                }
            }
            return string.Empty;
        }

        public static string GetLibelleOfEnum(Enum value)
        {
            var fieldInfo = value.GetType().GetField(value.ToString());

            if (fieldInfo == null) //Equivalent à !Enum.IsDefined
                return string.Empty;

            // Falls back to the enum member's own name when the attribute is absent, unlike
            // GetValue. It throws if value is null, because GetType is called on it.
            var attributes = (ServitudeVenteAttribute[])fieldInfo.GetCustomAttributes(typeof(ServitudeVenteAttribute), false);
            return attributes.Length > 0 ? attributes[0].Libelle : value.ToString();
        }
    }
}
