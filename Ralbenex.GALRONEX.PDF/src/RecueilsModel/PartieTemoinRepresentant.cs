/*
 * Represents someone who signs on behalf of other parties. Its civil status supplies the names,
 * and PartiesTemoinsRepresentees, filled by PartiesTemoins.CreateSignatairesListe, lists who it
 * represents. The mention properties turn that list into the French wording printed with the
 * signature, agreeing in number and gender with the represented parties. Every mention returns an
 * empty string while the list is null, that is, before CreateSignatairesListe has linked this
 * representative.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Linq;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class PartieTemoinRepresentant : PartieTemoin {

        /// <summary>
        /// True only once at least one represented party has been attached.
        /// </summary>
        public override bool IsRepresenteDesPersonnesMoralesOuPhysiques {
            get {
                return PartiesTemoinsRepresentees != null && PartiesTemoinsRepresentees.Any();
            }
        }

        public EtatCivilPartieTemoinRepresentant EtatCivil { get; set; }

        public override string CiviliteNomRaisonSociale {
            get {
                if (EtatCivil == null)
                    return "-";
                return EtatCivil.CiviliteNom;
            }
        }

        public override string CiviliteNomPrenomsRaisonSociale {
            get {
                if (EtatCivil == null)
                    return "-";
                return EtatCivil.CiviliteNomPrenoms;
            }
        }

        public override string CiviliteNomPrenomsRaisonSocialeDateNaissance {
            get {
                if (EtatCivil == null)
                    return "-";
                return EtatCivil.CiviliteNomPrenomsDateNaissance;
            }
        }

        /// <summary>
        /// The setter is internal; CreateSignatairesListe creates the list on first use and appends
        /// each party whose Representant is this object.
        /// </summary>
        public PartiesTemoins PartiesTemoinsRepresentees { get; internal set; }

        public string PartiesTemoinsRepresenteesDescription {
            get {
                if (PartiesTemoinsRepresentees == null)
                    return String.Empty;
                // A represented party whose full description equals the representative's own, such
                // as a person who also acts for themselves, is left out so the name is not printed
                // twice.
                var stringExclue = CiviliteNomPrenomsRaisonSocialeDateNaissance;
                return PartiesTemoinsRepresentees.ToStringDescription(stringExclue);
            }
        }

        public string PartiesTemoinsRepresenteesDescriptionLimitee {
            get {
                if (PartiesTemoinsRepresentees == null)
                    return String.Empty;
                var stringExclue = CiviliteNomPrenomsRaisonSocialeDateNaissance;
                // Limited to three entries; ToStringDescription decides when the "..." line is
                // added.
                return PartiesTemoinsRepresentees.ToStringDescription(stringExclue, 3);
            }
        }

        public string RepresenteeParMentionDescription {
            get {
                if (PartiesTemoinsRepresentees == null)
                    return string.Empty;
                // Plural when more than one party is represented, and feminine only when all of
                // them are; an empty list falls back to the masculine singular.
                if (PartiesTemoinsRepresentees.Count > 1)
                    return PartiesTemoinsRepresentees.AreFeminines() ? "Représentées par :" : "Représentés par :";
                else if (PartiesTemoinsRepresentees.Count == 1)
                    return PartiesTemoinsRepresentees.AreFeminines() ? "Représentée par :" : "Représenté par :";
                else
                    return "Représenté par :";
            }
        }

        public string AgissantMentionDescription {
            get {
                if (PartiesTemoinsRepresentees == null)
                    return string.Empty;
                // Shown when the representative's own civil status matches one of the represented
                // natural persons, compared as PartiesTemoins.Contient does.
                if (PartiesTemoinsRepresentees.Contient(EtatCivil))
                    return "Agissant qualité et ès qualités";
                return string.Empty;
            }
        }

        public string RepresentantMentionDescription {
            get {
                if (PartiesTemoinsRepresentees == null)
                    return string.Empty;
                // Names the represented party only when there is exactly one and its
                // civility-and-name text is not blank; otherwise returns nothing.
                if (PartiesTemoinsRepresentees.Count==1) {
                    var c = PartiesTemoinsRepresentees.FirstOrDefault()?.CiviliteNomPrenomsRaisonSociale;
                    if (!string.IsNullOrWhiteSpace(c))
                        return "représentant " + c;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Sorts unsigned representatives ("0") before signed ones ("1"), then by name and given
        /// names.
        /// </summary>
        public override string GetOrderKey {
            get {
                var res = "0";
                if (IsSignatureApposee)
                    res = "1";
                // Without a civil status, only the signature flag sets the order.
                return res + EtatCivil?.NomPrenoms;
            }
        }

        public override string Denomination {
            get {
                if (EtatCivil == null)
                    return "-";
                return EtatCivil.NomPrenoms;
            }
        }

        public override NaturePartie NaturePartie {
            get {
                return NaturePartie.PersonnePhysique;
            }
        }

        public override Civilite Civilite {
            get {
                if (EtatCivil == null)
                    return Civilite.Indefinie;
                return EtatCivil.Civilite;
            }
        }

        public override bool IsFeminin() {
            if (EtatCivil == null)
                return false;
            return EtatCivil.IsFeminin();
        }
    }
}
