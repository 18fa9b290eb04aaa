/*
 * Represents a natural person as a party, reading civility, names and birth date from its
 * EtatCivil and falling back to "-", Indefinie or masculine when that is null.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class PartieTemoinPersonnePhysique : PartieTemoin {
        /// <summary>
        /// CreateSignatairesListe lets the person sign directly only when both the representant
        /// identifier and the Representant object are absent; otherwise only Representant can enter
        /// the signatory list, on the person's behalf.
        /// </summary>
        public string IdentifiantRepresentant { get; set; }

        public PartieTemoinRepresentant Representant { get; set; }

        public EtatCivilPartieTemoinPersonnePhysique EtatCivil { get; set; }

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

        /// <summary>
        /// Without a civil status the person counts as masculine, which makes AreFeminines false
        /// for any list that contains them.
        /// </summary>
        public override bool IsFeminin() {
            if (EtatCivil == null)
                return false;
            return EtatCivil.IsFeminin();
        }
    }
}
