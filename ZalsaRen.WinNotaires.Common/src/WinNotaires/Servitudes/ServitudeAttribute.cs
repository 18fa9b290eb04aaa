/*
 * Attribute that attaches a text label to a member. The label is read back by reflection, either
 * by type and member name or from an enum value.
 */
using System;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes
{
    public class ServitudeAttribute : Attribute
    {
        private string _libelle;

        public string Libelle
        {
            get { return _libelle; }
            set
            {
                // Null is stored as empty, so Libelle is never null and both readers can return it
                // directly.
                if (value == null)
                    value = string.Empty;

                _libelle = value;
            }
        }

        public ServitudeAttribute(string libelle)
        {
            Libelle = libelle;
        }

        public static string GetValue(Type type, string name)
        {
            // Returns empty for a null type, an empty name, no matching member, a member without
            // the attribute, or any exception. When several members share the name, only the first
            // one found is examined.
            if (type != null && !string.IsNullOrEmpty(name))
            {
                string value = string.Empty;

                try
                {
                    var members = type.GetMember(name);
                    if (members != null && members.Length > 0)
                    {
                        Attribute attribute = Attribute.GetCustomAttribute(members[0], typeof(ServitudeAttribute));
                        if (attribute != null)
                            value = ((ServitudeAttribute)attribute).Libelle;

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

            // When the enum member has no attribute, its own name is returned, whereas GetValue
            // returns empty in that case. The value must not be null, because calling GetType on
            // null throws.
            var attributes = (ServitudeAttribute[])fieldInfo.GetCustomAttributes(typeof(ServitudeAttribute), false);
            return attributes.Length > 0 ? attributes[0].Libelle : value.ToString();
        }
    }
}
