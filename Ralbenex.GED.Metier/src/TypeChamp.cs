/*
 * Exposes seven TYPE_CHAMP enum values as short constants on a serializable subclass of
 * TypeChamp_base, and returns Nom as its display text.
 */
using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    [Serializable]
    public class TypeChamp : TypeChamp_base
    {
        /// <summary>
        /// Each constant casts an enum member to short, and the names differ from the enum's, e.g.
        /// NOMBRE maps to ENTIER and BOOLEEN to LOGIQUE.
        /// </summary>
        public const short TEXTE = (short)TYPE_CHAMP.TEXTE;
        public const short TEXTELONG = (short)TYPE_CHAMP.LONG;
        public const short DATE = (short)TYPE_CHAMP.DATE;
        public const short NOMBRE = (short)TYPE_CHAMP.ENTIER;
        public const short BOOLEEN = (short)TYPE_CHAMP.LOGIQUE;
        public const short SELECTIONLISTE = (short)TYPE_CHAMP.CHOIX;
        public const short UID = (short)TYPE_CHAMP.GUID;

        /// <summary>
        /// Display text is Nom, which stays null until a name is set.
        /// </summary>
        public override string ToString()
        {
            return this.Nom;
        }
    }
}
