namespace ZalsaRen.WinNotaires.Common.Teleactes {
    using System.ComponentModel;

    /// <summary>
    /// Implicit values: Inscription is 0 and BordereauRectificatif is 1.
    /// </summary>
    public enum TypeInscript {
        [Description("Inscription")]
        Inscription,
        [Description("Boredereau rectificatif")]
        BordereauRectificatif,
        /// <summary>Used by 048 (Inscriptions, Depots, Serialisation, Retour); no XML code of its own in the first commit.</summary>
        [Description("Constat")] Constat,
        /// <summary>Filing kinds of the signature book (042 Suivi/SuiviTeleactes), appended.</summary>
        [Description("Acte de vente")] ActeVente,
        [Description("Première copie exécutoire")] PremierCopieExecutoire
    }
}
