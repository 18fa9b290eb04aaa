using System;

namespace Ralbenex.GALRONEX.PDF.RecueilsModel
{
    /// <summary>
    /// Clerk witnessing the deed; every naming property falls back to "-" while EtatCivil is unset,
    /// so display code never receives null.
    /// </summary>
    public class ClercRecueil : PartieTemoin
    {
        /// <summary>
        /// Initialisation des clercs avec cléréelle. L'instanciation sans clercSigneAvecCléReal correspond à l'utilisation d'une clé smart.
        /// </summary>
        /// <param name="isClercSigneAvecCleReal"></param>
        public ClercRecueil(bool isClercSigneAvecCleReal)
        {
            // Without the flag SigneAvecCleReal keeps its inherited default, which stands for
            // signing with a smart key.
            if ( isClercSigneAvecCleReal )
            {
                this.SigneAvecCleReal = Modele.Enumerations.UseImageSignature.Yes;
            }
        }

        /// <summary>
        /// En cas d'homonymie de cleDenomination, cette donnée est renseignée avec les prénoms complémentaires.
        /// </summary>
        public String UtilisateurCleDenomination { get; set; }


        /// <summary>
        /// Etat Civil de la PartieTemoin dans le cadre d'une PartieTemoin instanciée par le service d'authentification
        /// </summary>
        public EtatCivilPartieTemoinPersonnePhysique EtatCivil { get; set; }

        /// <summary>
        /// EtatCivil may be null until the authentication service fills it, hence the "-"
        /// placeholder in each getter below.
        /// </summary>
        public override String CiviliteNomRaisonSociale { get {
            if ( EtatCivil == null ) return "-";
            return EtatCivil.CiviliteNom;
        } }
        public override String CiviliteNomPrenomsRaisonSociale { get {
            if ( EtatCivil == null ) return "-";
            return EtatCivil.CiviliteNomPrenoms;
        } }
        public override String CiviliteNomPrenomsRaisonSocialeDateNaissance { get {
            if ( EtatCivil == null ) return "-";
            return EtatCivil.CiviliteNomPrenomsDateNaissance;
        } }
        public override string Denomination { get {
            if ( EtatCivil == null ) return "-";
            return EtatCivil.NomPrenoms;
        } }
        /// <summary>
        /// A clerk is always a natural person, whatever EtatCivil holds.
        /// </summary>
        public override Modele.Enumerations.NaturePartie NaturePartie { get { return Modele.Enumerations.NaturePartie.PartiePhysique; } }
        public override Modele.Enumerations.Civilite Civilite { get {
            // With no civil status the civility is NonSpecifie rather than a guess.
            if ( EtatCivil == null ) return Modele.Enumerations.Civilite.NonSpecifie;
            return EtatCivil.Civilite;
        } }
        /// <summary>
        /// Indique si la partie est féminine ou non
        /// </summary>
        /// <returns></returns>
        public override bool IsFeminin()
        {
            // Unknown civil status counts as not feminine, so agreement defaults to the masculine
            // form.
            if( EtatCivil == null ) return false;
            return EtatCivil.IsFeminin();
        }
    }
}
