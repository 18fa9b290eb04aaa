/*
 * Guarantee codes as short identifiers, each with an upper-case display text and an explicit
 * number.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Numbers are fixed from 1 to 9, so reordering members leaves them unchanged. No member is 0,
    /// so default(TypeGarantiesTeleactes) is not a named value and Enum.IsDefined returns false for
    /// it.
    /// </summary>
    [Serializable]
    public enum TypeGarantiesTeleactes {
        [Description("HYPOTHEQUE CONVENTIONNELLE")]
        HCON = 1,
        
        [Description("PRIVILEGE DE PRETEUR DE DENIERS")]
        PRPD = 2,
        
        [Description("PRIVILEGE DU VENDEUR")]
        PVEN = 3,
        
        [Description("AUTRES PRIVILEGES")]
        PRIV = 4,
        
        [Description("HYPOTHEQUE CONVENTIONNELLE RECHARGEABLE")]
        HCOR = 5,
        
        [Description("PRIVILEGE DU VENDEUR avec réserve par action résolutoire")]
        PVEN2 = 6,
        
        [Description("PRIVILEGE DE COPARTAGEANT")]
        PCOP = 7,

        /// <summary>The leases the first commit names (048 XmlDataMapImporter: "bail emphytéotique ou bail à construction"); nothing sets them.</summary>
        [Description("BAIL DAOS")]
        BailDAOS = 8,

        [Description("CREANCE CARLHIAN")]
        CreanceCarlhian = 9,
        }
}
