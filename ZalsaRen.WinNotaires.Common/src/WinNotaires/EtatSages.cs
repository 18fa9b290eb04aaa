namespace ZalsaRen.WinNotaires.Common.WinNotaires {
    using System.ComponentModel;

    /// <summary>
    /// Explicit values 0 to 2; Actif at 0 is the default.
    /// </summary>
    public enum EtatSages {
        [Description("Actif")]
        Actif = 0,
        [Description("En attente de fusion")]
        EnAttenteFusion = 1,
        [Description("Périmée")]
        Perimee = 2,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Inactif = 3,
        BientotInactif = 4,
        Fusion = 5,
        /// <summary>No SAGES information known (048 Radiations).</summary>
        [Description("Unknow")] Unknow = 6
    }
}
