using System.ComponentModel;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil
{
    /// <summary>
    /// Enumeration des statuts du consentements CGU
    /// </summary>
    public enum EnumStatutCgu
    {
        /// <summary>
        /// Description holds the text for each status. Vide (0) is also the default value of the
        /// enum.
        /// </summary>
        [Description("Inconnu.")]
        Vide = 0,
        [Description("Doit consentir aux CGU.")]
        DoitConsentir = 1,
        [Description("A consenti aux CGU.")]
        AConsenti = 2,
        [Description("Doit renouveler le consentement CGU.")]
        DoitRenouveler = 3,
        /// <summary>The criminal-record requests of 048 are signed, sent and notified only in this status; nothing in the code sets it.</summary>
        [Description("BETA.")]
        BETA = 4
    }

    /// <summary>
    /// The numbers may be stored, so the values must stay as they are. From 1 to 8 they form two
    /// groups of four, current then future.
    /// </summary>
    public enum EtatCGUWinNot
    {
        inconnu = 0,
        CGUEncoursActive = 1,
        CGUEncoursAucunSignataire = 2,
        CGUEncoursNonActive = 3,
        CGUEncoursErreur = 4,
        CGUFutureActive = 5,
        CGUFutureAucunSignataire = 6,
        CGUFutureNonActive = 7,
        CGUFutureErreur = 8
    }
    
}
