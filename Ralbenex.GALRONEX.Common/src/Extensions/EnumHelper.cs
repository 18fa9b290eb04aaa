/*
 * Reads display texts from attributes on enum members. Each method finds the member whose name
 * equals the value's ToString, takes the first attribute of one kind (DescriptionAttribute,
 * DescriptionAbregeeAttribute or DescriptionItemCollectionAttribute) and returns its Text. Without
 * such an attribute the member name is returned. A value matching no single named member, such as
 * a combination of flags, finds no member and also falls back to ToString.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum en)
        {
            Type type = en.GetType();
            var memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                // Inherited attributes are not searched, and when several are present only the
                // first is read.
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute) attrs[0]).Text;
                }
            }
            return en.ToString();
        }

        public static string GetDescriptionAbregee(this Enum en)
        {
            Type type = en.GetType();
            var memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAbregeeAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAbregeeAttribute)attrs[0]).Text;
                }
            }
            return en.ToString();
        }

        public static string GetDescriptionItemCollection(this Enum en)
        {
            Type type = en.GetType();
            var memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionItemCollectionAttribute), false);
                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionItemCollectionAttribute)attrs[0]).Text;
                }
            }
            return en.ToString();
        }
    }

}
