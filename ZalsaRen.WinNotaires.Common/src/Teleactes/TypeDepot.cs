/*
 * Names the kinds of filing, each with its display label in a Description attribute. The numbers
 * are implicit, so DepotActe is 0 and ActeVente, declared last, is 33. ActeVente and
 * PremierCopieExecutoire also exist in TypeInscript, at 3 and 4, so a cast by number between the
 * two enums does not keep the meaning.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;

    /// <summary>
    /// Values are implicit, 0 to 4, in declaration order; appending keeps existing values stable,
    /// while reordering changes them.
    /// </summary>
    public enum TypeDepot {
        /// <summary>
        /// DepotActe is 0, so a TypeDepot field left at its default reads as a deed filing.
        /// </summary>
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
        /// <summary>Filing kinds that 048's filings code tests (appended: values 5 onwards).</summary>
        [Description("ACQUIS")] ACQUIS,
        [Description("Acii demande")] AciiDemande,
        [Description("Acte additionnel")] ActeAdditionnel,
        [Description("Attestation liee")] AttestationLiee,
        [Description("Audit")] Audit,
        [Description("Authentique")] Authentique,
        [Description("Avenant sans rectification")] AvenantSansRectification,
        [Description("Chaine servitude")] ChaineServitude,
        [Description("Changement simple")] ChangementSimple,
        [Description("Complementaire")] Complementaire,
        [Description("Depot complementaire")] DepotComplementaire,
        [Description("Depot regularisation bordereau")] DepotRegularisationBordereau,
        [Description("Depot signification remp")] DepotSignificationRemp,
        [Description("Donation")] Donation,
        /// <summary>
        /// This member is always reached as TypeDepot.Exception, so it does not clash with
        /// System.Exception.
        /// </summary>
        [Description("Exception")] Exception,
        [Description("Normal")] Normal,
        [Description("PRAU")] PRAU,
        [Description("RPU")] RPU,
        [Description("Regularisation cadastrale")] RegularisationCadastrale,
        [Description("Succession")] Succession,
        /// <summary>
        /// The label uses spaces where VEND_HYPO and VEND_NON_HYPO use underscores; Enum.Parse
        /// accepts the name, not the label.
        /// </summary>
        [Description("VEND HYPO")] VEND_HYPO,
        [Description("VEND NON HYPO")] VEND_NON_HYPO,
        [Description("Vente ou assimilee")] VenteOuAssimilee,
        [Description("Vente sans pvi")] VenteSansPvi,
        /// <summary>Filing kinds of the signature book (042 Suivi/SuiviTeleactes), appended.</summary>
        [Description("Première copie exécutoire")] PremierCopieExecutoire,
        [Description("Pièce jointe AAE")] PieceJointeAE,
        /// <summary>
        /// The label "Pouvoirs spéciaux" does not match the name PouvoirEspeces, so a lookup by
        /// label needs the label text.
        /// </summary>
        [Description("Pouvoirs spéciaux")] PouvoirEspeces,
        [Description("Mention AEN")] MentionAEN,
        /// <summary>
        /// ActeVente is 33, so a member appended after it gets 34.
        /// </summary>
        [Description("Acte de vente")] ActeVente
    }
}
