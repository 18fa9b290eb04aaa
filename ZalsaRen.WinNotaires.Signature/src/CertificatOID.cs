using System.Collections.Generic;

namespace ZalsaRen.WinNotaires.Signature
{
    /// <summary>Objet contenant les codes OID permettants de savoir si un certificat numérique est bien notarial</summary>
    public class CertificatOID
    {
        #region Variables privés.

        // Liste des extensions récupérées sur la carte à puce.
        private List<string> _oidExtension;

        // Liste des OID de certificats notaires en environnement d'évaluation.
        private List<string> _evalOidPrincipal;
        private List<string> _evalOidCertification;

        // Liste des OID de certificats notaires en environnement de production.
        private List<string> _prodOidPrincipal;
        private List<string> _prodOidCertification;

        #endregion Variables privés.

        /// <summary>Constructeur : initialise la classe à partir des strings issues du fichier WinNotaires.ini.</summary>
        /// <param name="oidExtension">string issue du fichier des paramètres pour la clef OIDExtensions</param>
        /// <param name="evalOidPrincipal">Strinng issue du fichier des paramètres pour la clef EvalOIDPrincipal</param>
        /// <param name="evalOidCertification">Strinng issue du fichier des paramètres pour la clef EvalOIDCertification</param>
        /// <param name="prodOidPrincipal">Strinng issue du fichier des paramètres pour la clef ProdOIDPrincipal</param>
        /// <param name="prodOidCertification">Strinng issue du fichier des paramètres pour la clef ProdOIDCertification</param>
        public CertificatOID(string oidExtension, string evalOidPrincipal, string evalOidCertification, string prodOidPrincipal, string prodOidCertification)
        {
            // Each list stays null when its setting is null or empty, so a missing key leaves a
            // null list rather than an empty one, which the two check methods treat as an empty
            // list.
            if (!string.IsNullOrEmpty(oidExtension))
                _oidExtension = new List<string>(oidExtension.Split(";".ToCharArray()));
            if (!string.IsNullOrEmpty(evalOidPrincipal))
                _evalOidPrincipal = new List<string>(evalOidPrincipal.Split(";".ToCharArray()));
            if (!string.IsNullOrEmpty(evalOidCertification))
                _evalOidCertification = new List<string>(evalOidCertification.Split(";".ToCharArray()));
            if (!string.IsNullOrEmpty(prodOidPrincipal))
                _prodOidPrincipal = new List<string>(prodOidPrincipal.Split(";".ToCharArray()));
            if (!string.IsNullOrEmpty(prodOidCertification))
                _prodOidCertification = new List<string>(prodOidCertification.Split(";".ToCharArray()));
        }

        #region Getter/Setter.

        /// <summary>Récupère la liste des OID des extensions.</summary>
        public List<string> OIDExtension
        {
            get { return _oidExtension;  }
            set { _oidExtension = value; }
        }


        /// <summary>
        /// Récupère la liste des OID notaires principaux pour l'environnement d'évaluation.
        /// </summary>
        public List<string> EvalOIDPrincipal 
        {
            get { return _evalOidPrincipal; }
            set { _evalOidPrincipal = value; }
        }


        /// <summary>
        /// Récupère la liste des OID de certification notaires pour l'environnement d'évaluation.
        /// </summary>
        public List<string> EvalOIDCertification 
        {
            get { return _evalOidCertification; }
            set { _evalOidCertification = value; }
        }


        /// <summary>
        /// Récupère la liste des OID notaires principaux pour l'environnement de production.
        /// </summary>
        public List<string> ProdOIDPrincipal
        {
            get { return _prodOidPrincipal; }
            set { _prodOidPrincipal = value; }
        }


        /// <summary>
        /// Récupère la liste des OID de certification notaires pour l'environnement de production.
        /// </summary>
        public List<string> ProdOIDCertification
        {
            get { return _prodOidCertification; }
            set { _prodOidCertification = value; }
        }

        #endregion Getter/Setter.

        /// <summary>
        /// détermine si le certificat lu sur la cate à puce correspond aux OID spécifications dans le CertificatOID pour 
        /// l'environnement d'évaluation.
        /// </summary>
        /// <param name="extensions">Liste des extensions récupéré sur la carte à puce.</param>
        /// <param name="certificats">Liste des certificats OID récupéré sur la carte à puce.</param>
        /// <returns></returns>
        internal bool IsCertificatQualifieNotaireEvaluation(List<string> extensions, List<string> certificats)
        {
            bool principal = false;
            bool certification = false;
            bool extension = false;
            // The match is exact and case-sensitive: a single OID from the configured list found
            // on the card is enough for its group.
            foreach (string s in EvalOIDPrincipal ?? new List<string>())
                if (certificats.Contains(s)) principal = true;
            foreach (string s in EvalOIDCertification ?? new List<string>())
                if (certificats.Contains(s)) certification = true;
            foreach (string s in OIDExtension ?? new List<string>())
                if (extensions.Contains(s)) extension = true;

            // All three groups must match. For example, a card with a principal OID and a
            // certification OID but no listed extension gives false.
            return (principal && certification && extension);
        }


        /// <summary>
        /// détermine si le certificat lu sur la cate à puce correspond aux OID spécifications dans le CertificatOID pour 
        /// l'environnement de production.
        /// </summary>
        /// <param name="extensions">Liste des extensions récupéré sur la carte à puce.</param>
        /// <param name="certificats">Liste des certificats OID récupéré sur la carte à puce.</param>
        /// <returns></returns>
        internal bool IsCertificatQualifieNotaireProduction(List<string> extensions, List<string> certificats)
        {
            bool principal = false;
            bool certification = false;
            bool extension = false;
            foreach (string s in ProdOIDPrincipal ?? new List<string>())
                if (certificats.Contains(s)) principal = true;
            foreach (string s in ProdOIDCertification ?? new List<string>())
                if (certificats.Contains(s)) certification = true;
            // The same extension list serves both environments; only the principal and
            // certification lists differ.
            foreach (string s in OIDExtension ?? new List<string>())
                if (extensions.Contains(s)) extension = true;

            return (principal && certification && extension);
        }
    }
}
