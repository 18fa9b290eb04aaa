/*
 * Holds a person's civility, name, given names and birth date, and builds the display strings the
 * party types use: each combines the abbreviated civility, the name and the given names,
 * optionally followed by a gendered birth-date mention.
 */
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Collections.Generic;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class EtatCivil {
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
            // Each given name is prefixed by a space, so ["A", "B"] gives " A B" and an empty list
            // gives an empty string.
            get {
                string res = string.Empty;
                foreach (var p in Prenoms)
                    res += " " + p;
                return res;
            }
        }

        public string CiviliteNomPrenoms {
            get {
                return Civilite.GetDescriptionAbregee() + " " + Nom + " " + PrenomsToString;
            }
        }

        public string CiviliteNomPrenomsDateNaissance {
            get {
                string res = CiviliteNomPrenoms;
                // A default DateTime means the birth date is unset, and then no suffix is added;
                // otherwise IsFeminin picks "née" or "né" and the date is written as dd/MM/yyyy.
                if (DateNaissance != default(DateTime)) {
                    res += IsFeminin() ? " (née le " : " (né le ";
                    res += DateNaissance.ToString("dd/MM/yyyy") + ")";
                }
                return res;
            }
        }

        public string NomPrenoms {
            get {
                return Nom + " " + PrenomsToString;
            }
        }

        public string CiviliteNom {
            get {
                return Civilite.GetDescriptionAbregee() + " " + Nom;
            }
        }

        public DateTime DateNaissance { get; set; }

        public bool IsFeminin() {
            return Civilite == Civilite.Mme || Civilite == Civilite.MlleMme;
        }
    }
}
