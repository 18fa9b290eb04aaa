using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System.Collections.Generic;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    /// <summary>
    /// Notary civil status: the Civilite value is not used in display, which always reads "Maître".
    /// </summary>
    public class EtatCivilNotaire {
        /// <summary>
        /// Le civilté
        /// </summary>
        public Civilite Civilite { get; set; }

        /// <summary>
        /// Au format X, donc sans accents
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Au format X, donc sans accents
        /// </summary>
        public List<string> Prenoms { get; set; }


        /// <summary>
        /// Les prenoms sont séparés par un espace.
        /// </summary>
        public string PrenomsToString {
            get {
                string res = string.Empty;
                // Same leading-space rule as EtatCivil: throws if Prenoms is null.
                foreach (var p in Prenoms)
                    res += " " + p;
                return res;
            }
        }

        public string CiviliteNomPrenoms {
            get {
                return "Maître " + Nom + " " + PrenomsToString;
            }
        }

        /// <summary>
        /// No birth date is held for a notary, so this falls back to the name form without date.
        /// </summary>
        public string CiviliteNomPrenomsDateNaissance {
            get {
                return CiviliteNomPrenoms;
            }
        }

        public string NomPrenoms {
            get {
                return Nom + " " + PrenomsToString;
            }
        }

        public string CiviliteNom {
            get {
                return "Maître " + Nom;
            }
        }
    }
}
