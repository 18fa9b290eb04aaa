using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    [System.Serializable()]
    public enum NatureFormaliteInscription
    {
        /// <summary>
        /// No empty member here, so the default value 0 is HCON; an unset field serialises as
        /// "HCON".
        /// </summary>
        [XmlEnum(Name = "HCON")]
        [Description("HYPOTHEQUE CONVENTIONNELLE")]
        HCON,

        [XmlEnum(Name = "PRPD")]
        [Description("PRIVILEGE DE PRETEUR DE DENIERS")]
        PRPD,

        [XmlEnum(Name = "PVEN")]
        [Description("PRIVILEGE DU VENDEUR")]
        PVEN,

        [XmlEnum(Name = "PRIV")]
        [Description("AUTRES PRIVILEGES")]
        PRIV,

        [XmlEnum(Name = "HCOR")]
        [Description("HYPOTHEQUE RECHARGEABLE")]
        HCOR,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Avenant")] Avenant
    }
}
