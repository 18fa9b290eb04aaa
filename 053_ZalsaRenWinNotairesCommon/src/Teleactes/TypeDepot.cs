namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;

    /// <summary>
    /// Values are implicit, 0 to 4, in declaration order; appending keeps existing values stable,
    /// while reordering changes them.
    /// </summary>
    public enum TypeDepot {
        [Description("Dépôt d'acte")]
        DepotActe,
        [Description("Acte rectificatif")]
        ActeRectificatif,
        [Description("Attestation rectificative")]
        AttestationRectificative,
        [Description("Attestation immobilière")]
        AttestationImmobiliere,
        [Description("Constitution de servitude")]
        ConstitutionServitude,
    }
}
