/*
 * Declaration types for the 2048 IMM form, read by XmlSerializer and shown through Description
 * texts. The first eight members carry XmlEnum codes, so XmlSerializer writes hyphenated codes
 * such as "PVI-TFCTC" in place of member names. The remaining members carry none and serialize
 * under their own names. Values are implicit and follow declaration order.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Declaration order makes PVI 1, TFCTC 2 and TCTNRC 4, so each combined member equals the sum
    /// of its parts: PVI plus TCTNRC is 5, which is PVI_TCTNRC. The enum has no Flags attribute,
    /// and the members from 8 on do not follow this pattern.
    /// </summary>
    public enum TypeDeclaration2048IMM {
        [XmlEnum("")]
        [Description("")]
        _,
        [XmlEnum("PVI")]
        [Description("PVI")]
        PVI,
        [XmlEnum("TFCTC")]
        [Description("TFCTC")]
        TFCTC,
        [XmlEnum("PVI-TFCTC")]
        [Description("PVI-TFCTC")]
        PVITFCTC,
        [XmlEnum("TCTNRC")]
        [Description("TCTNRC")]
        TCTNRC,
        [XmlEnum("PVI-TCTNRC")]
        [Description("PVI-TCTNRC")]
        PVI_TCTNRC,
        [XmlEnum("TFCTC-TCTNRC")]
        [Description("TFCTC-TCTNRC")]
        TFCTC_TCTNRC,
        [XmlEnum("PVI-TFCTC-TCTNRC")]
        [Description("PVI-TFCTC-TCTNRC")]
        PVI_TFCTC_TCTNRC,
        // added for 048 (members its files name)
        BatimentDetache,
        /// <summary>
        /// The block from BatimentDetache continues the numbering at 8 with neither XmlEnum nor
        /// Description, so these member names are themselves what XmlSerializer writes and reads.
        /// </summary>
        BienVenteAlaRoute,
        DonNue,
        Immobilier,
        Inconnu,
        NonDetermine,
        PviExonereeEtCedantNonResident,
        PviExonereeEtCedantONR,
        PviExonereeEtCedantONR_AvecTFCTC,
        PviRdcEtMNAEtEctIndivisAvecReductionPviEtTfctc,
        PviRdcEtMNAEtEctIndivisAvecReductionTFCTCMaisLocalSansConventionAvecTCTNRC,
        PviRdcEtMNAEtEctIndivisAvecReductionTFCTCSansTCTNRC,
        PviRdcEtMNAEtEctIndivisSansReductionPviEtTfctc,
        PviRdcEtMNAEtEctIndivisSansReductionPviEtTfctcMaisLocalSansConventionAvecTCTNRC,
        PviRdcEtMNAEtEctIndivisSansReductionTFCTCAvecLocalEtTCTNRC,
        TerrainAmenageDivisible,
        TerrainApRepartition,
        TerrainCessible,
        Type1,
        Type1SocieteSansCessionDeParts,
        Type2,
        Type2SocieteSansCessionDeParts,
        Type3Personnephysique,
        Type3PersonnephysiqueSocieteSansCessionDeParts,
        Type4,
        TypeDeclaration1,
        TypeDeclaration2,
        TypeDeclaration3,
        TypeDeclaration4,
        TypeDeclaration5,
        TypeDeclaration6,
        TypeDeclaration7,
        // added for 048 (members its files name)
        VendeurExonere,
        /// <summary>Declaration kinds the 2008 flux writer (048 Serialisation2008.TypeDeclarationValueForSchema) switches on; their 2008 XML codes are not in the first commit.</summary>
        [Description("Declaration PVI formalite")] DeclarationPVIFormalite,
        /// <summary>
        /// These declaration kinds run from 41 to 48 and have Description texts but no XmlEnum
        /// codes.
        /// </summary>
        [Description("Declaration PVI mutation totale LOI")] DeclarationPVIMutationTotaleLOI,
        [Description("Declaration PVI plusieurs formulaires")] DeclarationPVIPlusieursFormulaires,
        [Description("Declaration PVI mutation partielle LOI")] DeclarationPVIMutationPartielleLOI,
        [Description("Declaration TFCTCTCTNRC formalite")] DeclarationTFCTCTCTNRCFormalite,
        [Description("Declaration TFCTCTCTNRC mutation totale LOI")] DeclarationTFCTCTCTNRCMutationTotaleLOI,
        [Description("Declaration TFCTCTCTNRC plusieurs formulaires")] DeclarationTFCTCTCTNRCPlusieursFormulaires,
        [Description("Declaration TFCTCTCTNRC mutation partielle LOI")] DeclarationTFCTCTCTNRCMutationPartielleLOI
    }
}
