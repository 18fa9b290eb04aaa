/*
 * Represents a legal entity as a party: every display string and the denomination are its
 * RaisonSociale, with no civility, given names or date.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class PartieTemoinPersonneMorale : PartieTemoin {
        public string IdentifiantRepresentant { get; set; }

        /// <summary>
        /// PartiesTemoins.CreateSignatairesListe reads only Representant, not
        /// IdentifiantRepresentant; the entity enters the signatory list through its representative
        /// when that representative's Identifiant is among the signatory ids.
        /// </summary>
        public PartieTemoinRepresentant Representant { get; set; }

        public string RaisonSociale { get; set; }

        public override string CiviliteNomRaisonSociale {
            get {
                return RaisonSociale;
            }
        }

        public override string CiviliteNomPrenomsRaisonSociale {
            get {
                return CiviliteNomRaisonSociale;
            }
        }

        public override string CiviliteNomPrenomsRaisonSocialeDateNaissance {
            get {
                return CiviliteNomRaisonSociale;
            }
        }

        public override string Denomination {
            get {
                return RaisonSociale;
            }
        }

        public override NaturePartie NaturePartie {
            get {
                // Reports PersonneMorale, so NaturePartie tells it apart from the natural-person
                // type.
                return NaturePartie.PersonneMorale;
            }
        }

        public override Civilite Civilite {
            get {
                return Civilite.Indefinie;
            }
        }

        /// <summary>
        /// Always true, so AreFeminines, and the "Représentée(s) par" wording built from it, treats
        /// a legal entity as feminine.
        /// </summary>
        public override bool IsFeminin() {
            return true;
        }
    }
}
