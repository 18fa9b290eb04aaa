using System;
using System.Reflection;

namespace Ralbenex.Notaires.RealCGU
{
    /// <summary>Produit du réseau soumis à des CGU.</summary>
    public class Produit
    {
        public string pdtCode { get; set; }
        public string pdtLibelle { get; set; }
    }

    /// <summary>Version des CGU d'un service d'un produit.</summary>
    public class CGU
    {
        public string pdtCode { get; set; }
        public string srvCode { get; set; }
        public string version { get; set; }
        public DateTime dateEffet { get; set; }
        public string texte { get; set; }
    }

    /// <summary>Signature des CGU par un utilisateur de l'office.</summary>
    public class Signataire
    {
        public string cn { get; set; }
        public string version { get; set; }
        public DateTime dateSignature { get; set; }
    }

    /// <summary>Codes des produits, tels que le service des CGU les attend.</summary>
    public enum CodeProduits
    {
        [StringValue("PLANETE")]
        Planete,
        [StringValue("MICEN")]
        Micen,
        [StringValue("TELEACTES")]
        Teleactes
    }

    /// <summary>Codes des services d'un produit.</summary>
    public enum CodeService
    {
        [StringValue("MESSAGERIE")]
        Messagerie,
        [StringValue("DEPOT")]
        Depot
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public string Value { get; private set; }

        public StringValueAttribute(string value)
        {
            Value = value;
        }
    }

    public static class EnumStringValue
    {
        /// <summary>The code carried by the member's StringValue attribute, else the member's name.</summary>
        public static string GetStringValue(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            StringValueAttribute attribute = field == null ? null : (StringValueAttribute)Attribute.GetCustomAttribute(field, typeof(StringValueAttribute));
            return attribute != null ? attribute.Value : value.ToString();
        }
    }
}
