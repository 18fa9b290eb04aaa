namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlEnum text is the serialized value, so renaming a member leaves the XML unchanged, but
    /// editing the attribute string changes it.
    /// </summary>
    public enum TypeDisposition {
        [XmlEnum("Servitude")]
        Servitude,
        [XmlEnum("Attestation immobilière après décès")]
        AttestationImmobiliereApresDécès,
        [XmlEnum("Vente")]
        Vente,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [System.ComponentModel.Description("Charge")] Charge,
        /// <summary>The first commit names them in 048 (Serialisation2009 ATTE disposition, CyteTrateDepotImporter other dispositions).</summary>
        [XmlEnum("Transfert de propriété")]
        Transfert_de_propriete,
        [XmlEnum("Donation-partage")]
        DonationPartage
    }
}
