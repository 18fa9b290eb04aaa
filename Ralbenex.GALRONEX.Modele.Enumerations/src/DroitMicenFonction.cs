/*
 * Numbered functions for Micen rights, from 0 to 9, one of which remains only as a compile-time
 * error.
 */
using System;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum DroitMicenFonction
    {
        Aucun = 0,
        RecupererCopieSimple = 1,
        SignerDeposerNote = 2,

        /// <summary>
        /// Obsolete with error set to true makes any reference fail to compile, so new code cannot
        /// use value 3.
        /// </summary>
        [Obsolete("Ne plus utiliser", true)] RecueillirSignatures = 3,

        // Fonctions des droits Micen d'un collaborateur
        Clec = 4,
        Crg = 5,
        Crpcen = 6,
        SignatureNoteInformation = 7,
        RecuperationMinute = 8,
        RecueilSignature = 9
    }
}
