/*
 * Associates each kind of exchange with an XML text that ends in an underscore; no member carries
 * a Description. Réquisition, as zero, is the default.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public enum Enum_file_prefix
    {
        [XmlEnum("TELEACTES_REQUI_")]
        Réquisition,

        [XmlEnum("TELEACTES_PUB_")]
        Dépôt_actes,
        
        [XmlEnum("TELEACTES_INSC_")]
        Dépôt_inscription,

        [XmlEnum("TELEACTES_RAD_")]
        Dépôt_radiation,

        /// <summary>
        /// From this member on, the prefixes no longer start with TELEACTES_.
        /// </summary>
        [XmlEnum("CRPCEN_COTISATION_")]
        Cotisation,

        [XmlEnum("H2_")]
        H2,

        [XmlEnum("MECANO_RMB_")]
        Remboursement_Prêt,

        [XmlEnum("FCDDV_INTER_")]
        Interrogation_FCDDV,

        [XmlEnum("FCDDV_INSC_")]
        Inscription_FCDDV
    }
}
