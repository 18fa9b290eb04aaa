/*
 * Represents a notary as a party of the recueil. Its display strings, denomination and civility
 * are read from its EtatCivilNotaire, with fixed fallbacks when that is null, and the notary's
 * role decides its NaturePartie. Names are prefixed with "Maître" rather than with the civility,
 * and the birth-date variant carries no date.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
namespace Ralbenex.GALRONEX.PDF.RecueilsModel {
    public class NotaireRecueil : PartieTemoin {
        /// <summary>
        /// Every notary starts with SigneAvecCleReal set to Chiffre, which
        /// UtilisateurCleDenomination is described against.
        /// </summary>
        public NotaireRecueil() {
            SigneAvecCleReal = UseImageSignature.Chiffre;
        }

        public RoleNotaire RoleNotaire { get; set; }

        public EtatCivilNotaire EtatCivil { get; set; }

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
                    return "Représentant sans nom";
                return EtatCivil.NomPrenoms;
            }
        }

        /// <summary>
        /// Only Redacteur maps to NotaireRedacteur; every other role value gives NotaireAssocie.
        /// </summary>
        public override NaturePartie NaturePartie {
            get {
                if (RoleNotaire == RoleNotaire.Redacteur)
                    return NaturePartie.NotaireRedacteur;
                return NaturePartie.NotaireAssocie;
            }
        }

        /// <summary>
        /// Certificat sur support PC/SC pour un notariat utilisant le scribe Real Time sign
        /// </summary>
        public Certificat Certificat { get; set; }

        public override Civilite Civilite {
            get {
                if (EtatCivil == null) {
                    return Civilite.Indefinie;
                } else {
                    return EtatCivil.Civilite;
                }
            }
        }

        /// <summary>
        /// Goes through the Civilite override, so it reads the EtatCivil civility, which is
        /// Indefinie when there is no EtatCivil; only Mme or MlleMme count as feminine.
        /// </summary>
        public override bool IsFeminin() {
            return Civilite == Civilite.Mme || Civilite == Civilite.MlleMme;
        }
        /// <summary>
        /// Suivant UseImageSignature
        /// Chiffre : Utilisateur de la clé chiffrement
        /// Signature : Utilisateur de la clé signature
        /// </summary>
        public string UtilisateurCleDenomination { get; set; }
    }
}
