using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Ralbenex.Common.Data;
using Ralbenex.Common.Text;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Windows;
using Ralbenex.Common.SecuNav.ActiveX;
using System.DirectoryServices;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Utilisateur de l'application.
    /// </summary>
    [Serializable]
    [Guid("B15DB2C4-216A-419d-8B0F-742EB4610034"), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IUtilisateur)), ComVisible(true)]
    [StorageInfo("secunav.UTILISATEUR", "ID_UTILISATEUR", "Ralbenex.Common.SecuNav.Authentification", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public sealed class Utilisateur : StoredObject<Utilisateur, Guid>, IUtilisateur, IIdentity
    {
        #region Propriétés privées

        /// <summary>
        /// Pour le stockage en cache du nom affiché correspondant à un ID utilisateur. Mettre en cache permet de limiter les interrogations SQL.
        /// </summary>
        static object _nomAfficheCacheLock = new object();
        static Dictionary<Guid, string> _nomAfficheCache = new Dictionary<Guid, string>();

        #region UtilisateursMetiers

        private static Hashtable _UtilisateursMetiers;

        #endregion /UtilisateursMetiers

        private string _login;
        private string _motDePasse;

        private string _prenom;
        private string _nom;
        private string _nomAffiche;
        private string _code;
        private DateTime? _dateNaissance;

        private string _description;

        private string _telephoneFixe;
        private string _telephoneInterne;
        private string _telephonePortable;
        private string _fax;
        private string _autreTelephone;

        private string _email;
        private string _siteWeb;

        private string _adresse;
        private string _codePostal;
        private string _ville;
        private string _pays;
        private string _boitePostale;
        private string _cedex;

        private string _fonction;
        private string _service;

        private bool _verrouille;
        private bool _desactive;

        private DateTime _dateDernierVerrouillage;
        private DateTime _dateDernierLogin;
        private DateTime _dateDernierChangementMdp;

        private string _windowsSid;
        private byte[] _windowsSidVerif;
        private string _idActiveDirectory;
        private byte[] _idActiveDirectoryVerif;

        private bool _ralbenex;

        private static Utilisateur _utilisateurConnecte;

        #region Clé le cryptage et hashage du mot de passe / SID windows

        /// <summary>
        /// Clé de cryptage des mots de passe des utilisateurs.
        /// </summary>
        private byte[] _PasswordEncryptingKey = Encoding.UTF8.GetBytes("PLACEHOLDER_PASSWORD_KEY_32BYTES");

        /// <summary>
        /// Clé de hashage des identifiants de sécurité Windows.
        /// </summary>
        private string _WindowsSidHashingKey = "WINDOWS_SID_HASHING_KEY_PLACEHOLDER";

        #endregion /Clé le cryptage et hashage du mot de passe / SID windows

        #region Propriétés déclarées pour le loader

        /// <summary>
        /// Format du mot de passe.
        /// </summary>
        private FormatMotDePasse _formatMotDePasse = FormatMotDePasse.Crypte;

        private Guid _jetonSession = Guid.Empty;

        #endregion /Propriétés déclarées pour le loader

        #region PROPRIETES

        /// <summary>
        /// Obtient ou définit le login de l'utilisateur.
        /// </summary>
        [StorageInfo("LOGIN")]
        public string Login
        {
            get { return _login; }
            set
            {
                _login = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Mot de passe de l'utilisateur.
        /// </summary>
        [StorageInfo("MOT_DE_PASSE")]
        internal string MotDePasse
        {
            get { return _motDePasse; }
            set
            {
                _motDePasse = value;
                NotifyChange("MotDePasse");
            }
        }

        /// <summary>
        /// Format du mot de passe de l'utilisateur.
        /// </summary>
        [StorageInfo("ID_FORMAT_MOT_DE_PASSE")]
        public FormatMotDePasse FormatMotDePasse
        {
            get { return _formatMotDePasse; }
            set
            {
                _formatMotDePasse = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le prénom de l'utilisateur.
        /// </summary>
        [StorageInfo("PRENOM")]
        public string Prenom
        {
            get { return _prenom; }
            set
            {
                _prenom = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le nom de l'utilisateur.
        /// </summary>
        [StorageInfo("NOM")]
        public string Nom
        {
            get { return _nom; }
            set
            {
                _nom = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le nom affichée de l'utilisateur.
        /// </summary>
        [StorageInfo("NOM_AFFICHE")]
        public string NomAffiche
        {
            get { return _nomAffiche; }
            set
            {
                _nomAffiche = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le code de l'utilisateur.
        /// </summary>
        [StorageInfo("CODE")]
        public string Code
        {
            get { return _code; }
            set
            {
                _code = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la date de naissance de l'utilisateur.
        /// </summary>
        [StorageInfo("DATE_NAISSANCE")]
        public DateTime? DateNaissance
        {
            get { return _dateNaissance; }
            set
            {
                if (value != _dateNaissance)
                {
                    _dateNaissance = value;
                    NotifyChange("DateNaissance");
                }
            }
        }

        /// <summary>
        /// Obtient ou définit la description de l'utilisateur.
        /// </summary>
        [StorageInfo("DESCRIPTION")]
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le téléphone fixe de l'utilisateur.
        /// </summary>
        [StorageInfo("TELEPHONE_FIXE")]
        public string TelephoneFixe
        {
            get { return _telephoneFixe; }
            set
            {
                _telephoneFixe = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le téléphone interne de l'utilisateur.
        /// </summary>
        [StorageInfo("TELEPHONE_INTERNE")]
        public string TelephoneInterne
        {
            get { return _telephoneInterne; }
            set
            {
                _telephoneInterne = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le téléphone portable de l'utilisateur.
        /// </summary>
        [StorageInfo("TELEPHONE_PORTABLE")]
        public string TelephonePortable
        {
            get { return _telephonePortable; }
            set
            {
                _telephonePortable = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le fax de l'utilisateur.
        /// </summary>
        [StorageInfo("FAX")]
        public string Fax
        {
            get { return _fax; }
            set
            {
                _fax = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit un autre téléphone de l'utilisateur.
        /// </summary>
        [StorageInfo("AUTRE_TELEPHONE")]
        public string AutreTelephone
        {
            get { return _autreTelephone; }
            set
            {
                _autreTelephone = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit l'e-mail de l'utilisateur.
        /// </summary>
        [StorageInfo("EMAIL")]
        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le site Web de l'utilisateur.
        /// </summary>
        [StorageInfo("SITE_WEB")]
        public string SiteWeb
        {
            get { return _siteWeb; }
            set
            {
                _siteWeb = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit l'adresse de l'utilisateur.
        /// </summary>
        [StorageInfo("ADRESSE")]
        public string Adresse
        {
            get { return _adresse; }
            set
            {
                _adresse = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le code postal de l'utilisateur.
        /// </summary>
        [StorageInfo("CODE_POSTAL")]
        public string CodePostal
        {
            get { return _codePostal; }
            set
            {
                _codePostal = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la ville de l'utilisateur.
        /// </summary>
        [StorageInfo("VILLE")]
        public string Ville
        {
            get { return _ville; }
            set
            {
                _ville = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le pays de l'utilisateur.
        /// </summary>
        [StorageInfo("PAYS")]
        public string Pays
        {
            get { return _pays; }
            set
            {
                _pays = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la boîte postale de l'utilisateur.
        /// </summary>
        [StorageInfo("BOITE_POSTALE")]
        public string BoitePostale
        {
            get { return _boitePostale; }
            set
            {
                _boitePostale = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le CEDEX de l'utilisateur.
        /// </summary>
        [StorageInfo("CEDEX")]
        public string Cedex
        {
            get { return _cedex; }
            set
            {
                _cedex = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la fonction de l'utilisateur.
        /// </summary>
        [StorageInfo("FONCTION")]
        public string Fonction
        {
            get { return _fonction; }
            set
            {
                _fonction = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le service de l'utilisateur.
        /// </summary>
        [StorageInfo("SERVICE")]
        public string Service
        {
            get { return _service; }
            set
            {
                _service = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit si le compte de l'utilisateur est verrouillé.
        /// </summary>
        [StorageInfo("VERROUILLE")]
        public bool Verrouille
        {
            get { return _verrouille; }
            set
            {
                _verrouille = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit si le compte de l'utilisateur est désactivé.
        /// </summary>
        [StorageInfo("DESACTIVE")]
        public bool Desactive
        {
            get { return _desactive; }
            set
            {
                _desactive = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la date du dernier verrouillage du compte de l'utilisateur.
        /// </summary>
        [StorageInfo("DATE_DERNIER_VERROUILLAGE")]
        public DateTime DateDernierVerrouillage
        {
            get { return _dateDernierVerrouillage; }
            set
            {
                _dateDernierVerrouillage = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la date du dernier login de l'utilisateur.
        /// </summary>
        [StorageInfo("DATE_DERNIER_LOGIN")]
        public DateTime DateDernierLogin
        {
            get { return _dateDernierLogin; }
            set
            {
                _dateDernierLogin = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la date du dernier changement de mot de passe de l'utilisateur.
        /// </summary>
        [StorageInfo("DATE_DERNIER_CHANGEMENT_MDP")]
        public DateTime DateDernierChangementMdp
        {
            get { return _dateDernierChangementMdp; }
            set
            {
                _dateDernierChangementMdp = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Identifiant de sécurité Windows de l'utilisateur pour le mode d'authentification Windows.
        /// </summary>
        [StorageInfo("WINDOWS_SID")]
        private string WindowsSid
        {
            get { return _windowsSid; }
            set
            {
                _windowsSid = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Partie vérifiante de l'identifiant de sécurité Windows de l'utilisateur pour le mode d'authentification Windows.
        /// </summary>
        [StorageInfo("WINDOWS_SID_VERIF")]
        private byte[] WindowsSidVerif
        {
            get { return _windowsSidVerif; }
            set
            {
                _windowsSidVerif = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Identifiant de sécurité Windows de l'utilisateur pour l'authentification via le controle actif Ralbenex.
        /// </summary>
        [StorageInfo("ID_ACTIVE_DIRECTORY")]
        private string IdActiveDirectory
        {
            get { return _idActiveDirectory; }
            set
            {
                _idActiveDirectory = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Partie vérifiante de l'identifiant de sécurité Windows de l'utilisateur pour l'authentification via le controle actif Ralbenex.
        /// </summary>
        [StorageInfo("Id_ACTIVE_DIRECTORY_VERIF")]
        private byte[] IdActiveDirectoryVerif
        {
            get { return _idActiveDirectoryVerif; }
            set
            {
                _idActiveDirectoryVerif = value;
                NotifyChange();
            }
        }
        #endregion

        /// <summary>
        /// Indique si l'utilisateur fait partie de l'équipe Ralbenex ou non.
        /// </summary>
        [StorageInfo("RALBENEX")]
        public bool Ralbenex
        {
            get
            {
                return _ralbenex;
            }
            set
            {
                _ralbenex = value;
                NotifyChange("Ralbenex");
            }
        }

        /// <summary>
        /// Jeton de session
        /// </summary>
        [StorageInfo("JETON_SESSION")]
        public Guid JetonSession
        {
            get { return _jetonSession; }
            set
            {
                _jetonSession = value;
                NotifyChange("JetonSession");
            }
        }

        #endregion

        #region IUtilisateur Membres

        /// <summary>
        /// Type de l'objet.
        /// </summary>
        public string Type
        {
            get { return "Utilisateur"; }
        }

        /// <summary>
        /// Renvoie si la propriété MotDePasse n'a pas été renseignée
        /// </summary>
        /// <value>True si la propriété MotDePasse est nulle.</value>
        public bool IsNullMotDePasse
        {
            get
            {
                return MotDePasse == null;
            }
        }

        /// <summary>
        /// Renvoi si la propriété MotDePasse n'a pas été renseignée ou si elle l'est, qu'elle ne contient pas de données
        /// </summary>
        /// <value>True si la propriété MotDePasse est nulle ou vide.</value>
        public bool IsNullOrEmtpyMotDePasse
        {
            get
            {
                return string.IsNullOrEmpty(MotDePasse);
            }
        }

        public string LoginAD
        {
            get
            {
                if (!string.IsNullOrEmpty(this.IdActiveDirectory))
                {
                    try
                    {
                        SecurityIdentifier sid = new SecurityIdentifier(this.IdActiveDirectory);
                        return sid.Translate(typeof(NTAccount)).ToString();
                    }
                    catch (IdentityNotMappedException) { }
                    catch (SystemException) { }

                    // Pas de chance. On fait une recherche directe plus complexe de l'identifiant de l'active directory
                    // Inutile de le faire puisqu'il est souvent impossible de se connecter à un autre domaine que le sien avec les droits User sur le poste...
                    SecurityUtils.ObtenirCompteAD(Environment.UserDomainName, this.IdActiveDirectory);
                }
                return string.Empty;
            }
        }

        #endregion

        #region Sessions

        /// <summary>
        /// Utilisateur connecté.
        /// </summary>
        internal static Utilisateur UtilisateurConnecte
        {
            get
            {
                try
                {
                    if (HttpContext.Current == null)
                    {
                        // Api
                        if (_utilisateurConnecte != null)
                        {
                            return _utilisateurConnecte;
                        }
                        else if ((System.Threading.Thread.CurrentPrincipal != null) && (System.Threading.Thread.CurrentPrincipal.Identity != null)
                            && (System.Threading.Thread.CurrentPrincipal.Identity is Utilisateur))
                        {
                            return (Utilisateur)System.Threading.Thread.CurrentPrincipal.Identity;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        if (HttpContext.Current.Session == null)
                        {
                            // Web Service
                            if ((HttpContext.Current.User != null) && (HttpContext.Current.User.Identity != null)
                                && HttpContext.Current.User.Identity.IsAuthenticated)
                            {
                                return Load(HttpContext.Current.User.Identity.Name);
                            }
                        }
                        else
                        {
                            // ASP .NET
                            if (HttpContext.Current.User != null)
                            {
                                if (HttpContext.Current.User.Identity != null)
                                {
                                    if (HttpContext.Current.User.Identity.IsAuthenticated)
                                    {
                                        if (HttpContext.Current.Session["UtilisateurConnecte"] != null)
                                        {
                                            Utilisateur user = (Utilisateur)HttpContext.Current.Session["UtilisateurConnecte"];

                                            if (user.Login == HttpContext.Current.User.Identity.Name)
                                            {
                                                return user;
                                            }
                                        }

                                        Utilisateur loginUser = Load(HttpContext.Current.User.Identity.Name);

                                        if (loginUser != null)
                                        {
                                            HttpContext.Current.Session["UtilisateurConnecte"] = loginUser;
                                            return loginUser;
                                        }
                                    }
                                }
                            }
                        }
                        return null;
                    }
                }
                catch { return null; }
            }
        }

        #endregion

        #region COLLECTIONS
        /// <summary>
        /// Favoris de l'utilisateur
        /// </summary>
        [PropertyStorageInfoAttribute(true)]
        public Ralbenex.Common.Data.StoredObjectList<Favori> Favoris
        {
            get
            {
                if (_favoris == null)
                {
                    _favoris = LoadCollection<Favori>(string.Empty, string.Empty, "ORDRE");
                }
                return _favoris;
            }
            set
            {
                if (value != _favoris)
                {
                    _favoris = value;
                    NotifyChange();
                }
            }
        }

        /// <summary>
        /// Groupes dont fait partie l'utilisateur (non filtrés par périmètre)
        /// </summary>
        [PropertyStorageInfoAttribute(true)]
        public Ralbenex.Common.Data.StoredObjectList<Groupe> Groupes
        {
            get
            {
                if (_groupes == null)
                {
                    ChargerGroupes();
                }
                return _groupes;
            }
            set
            {
                _groupes = value;
                if (_groupes != null)
                {
                    _groupes.ListChanged += delegate(RalbenexList<Groupe> sender, ItemListChangedEventArgs<Groupe> e)
                    {
                        NotifyChange("Groupes");
                    };
                    _groupes.ChangeSaved += new StoredObjectList<Groupe>.ChangeSavedEventHandler(groupes_ChangeSaved);
                }
            }
        }

        /// <summary>
        /// Collection de groupes de l'utilisateur filtrés par périmètre.
        /// </summary>
        [XmlIgnore]
        public PerimetreCollection<Groupe> GroupesPerimetres
        {
            get
            {
                if (_groupesPerimetres == null)
                {
                    ChargerGroupes();
                }
                return _groupesPerimetres;
            }
            set
            {
                _groupesPerimetres = value;
                if (_groupesPerimetres != null)
                {
                    _groupesPerimetres.DictionaryChanged += delegate(object sender, EventArgs e)
                    {
                        NotifyChange("GroupesPerimetres");
                    };
                    _groupesPerimetres.ChangeSaved += new EventHandler<ChangeSavedEventArgs<Groupe>>(_groupesPerimetres_ChangeSaved);
                }
            }
        }

        /// <summary>
        /// Collection de droit associés SPECIFIQUEMENT à l'utilisateur.
        /// Les droits associés via un groupe n'y apparaissent pas.
        /// </summary>
        [PropertyStorageInfoAttribute(true)]
        public Ralbenex.Common.Data.StoredObjectList<Droit> DroitsUtilisateur
        {
            get
            {
                if (_droitsUtilisateur == null)
                {
                    ChargerDroitsUtilisateur();
                }
                return _droitsUtilisateur;
            }
            set
            {
                _droitsUtilisateur = value;
                if (_droitsUtilisateur != null)
                {
                    _droitsUtilisateur.ListChanged += delegate(RalbenexList<Droit> sender, ItemListChangedEventArgs<Droit> e)
                    {
                        NotifyChange("DroitsUtilisateur");
                    };
                    _droitsUtilisateur.ChangeSaved += new StoredObjectList<Droit>.ChangeSavedEventHandler(droitsUtilisateur_ChangeSaved);
                }
            }
        }

        /// <summary>
        /// Collection de droit associés SPECIFIQUEMENT à l'utilisateur.
        /// Les droits associés via un groupe n'y apparaissent pas.
        /// </summary>
        [XmlIgnore]
        public PerimetreCollection<Droit> DroitsUtilisateurPerimetres
        {
            get
            {
                if (_droitsUtilisateurPerimetres == null)
                {
                    ChargerDroitsUtilisateur();
                }
                return _droitsUtilisateurPerimetres;
            }
            set
            {
                _droitsUtilisateurPerimetres = value;
                if (_droitsUtilisateurPerimetres != null)
                {
                    _droitsUtilisateurPerimetres.DictionaryChanged += delegate(object sender, EventArgs e)
                    {
                        NotifyChange("DroitsUtilisateurPerimetres");
                    };
                    _droitsUtilisateurPerimetres.ChangeSaved += new EventHandler<ChangeSavedEventArgs<Droit>>(_droitsUtilisateurPerimetres_ChangeSaved);
                }
            }
        }

        /// <summary>
        /// Dictionnaire de tous les droits de l'utilisateur, devenus propriétés de l'utilisateur et de ses groupes
        /// </summary>
        internal Dictionary<string, object> Droits
        {
            get
            {
                // Gère les droits sur le chargement à la demande.
                if (_droits == null)
                {
                    ChargerDroits(this);
                }

                return _droits;
            }
        }
        #endregion

        #region Attribute variables
        /// <summary>
        /// Collection contenant les favoris de l'utilisateur
        /// </summary>
        Ralbenex.Common.Data.StoredObjectList<Favori> _favoris;

        /// <summary>
        /// Collection contenant les groupes auquels l'utilisateur est associé
        /// </summary>
        Ralbenex.Common.Data.StoredObjectList<Groupe> _groupes;

        /// <summary>
        /// Collection de groupes de l'utilisateur filtrés par périmètre.
        /// </summary>
        [XmlIgnore]
        PerimetreCollection<Groupe> _groupesPerimetres;

        /// <summary>
        /// Collection contenant les droits associés SPECIFIQUEMENT à l'utilisateur.
        /// Les droits associés via un groupe n'y apparaissent pas.
        /// </summary>
        Ralbenex.Common.Data.StoredObjectList<Droit> _droitsUtilisateur;

        /// <summary>
        /// Collection de droit associés SPECIFIQUEMENT à l'utilisateur.
        /// Les droits associés via un groupe n'y apparaissent pas.
        /// </summary>
        [XmlIgnore]
        PerimetreCollection<Droit> _droitsUtilisateurPerimetres;

        /// <summary>
        /// Dictionnaire contenant tous les codes de droits existants pour un utilisateur : directement associés à lui ou par groupe.
        /// </summary>
        Dictionary<string, object> _droits;

        /// <summary>
        /// Gère l'état de connexion.
        /// </summary>
        bool _isAuthenticated;

        /// <summary>
        /// Empêche la sauvegarde en boucle de l'utilisateur.
        /// </summary>
        bool _isBeingSaved;
        #endregion

        #region Cryptage / Hashage

        /// <summary>
        /// Crypte l'identifiant de sécurité windows par un SHA384 pour le mode d'authentification Windows, avec ajout d'une chaine de caractère pour empêcher le brute forcing du SID Windows.
        /// </summary>
        /// <param name="windowsSid">SID Windows à crypter.</param>
        /// <returns>Version du cryptage suivie du hash SHA384 de (Id + windowsSid + _WindowsSidHashingKey).</returns>
        private byte[] CrypterWindowsSid(string windowsSid)
        {
            byte[] m_hashValue;

            try
            {
                #region SHA384
                SHA384Managed hasher = new SHA384Managed();
                UTF8Encoding encoder = new UTF8Encoding();
                byte[] encodedData = encoder.GetBytes(Id + windowsSid + _WindowsSidHashingKey);
                byte[] hashedData = hasher.ComputeHash(encodedData);
                hasher.Clear();

                m_hashValue = new byte[hashedData.Length + 1];

                m_hashValue[0] = 1;
                hashedData.CopyTo(m_hashValue, 1);
                #endregion
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du cryptage de l'identifiant de sécurité \"{0}\" pour l'utilisateur \"{1}\"", windowsSid, NomAffiche), Ex);
            }

            return m_hashValue;
        }

        private string CrypterMotDePasse(string motDePasseEnClair)
        {
            try
            {
                switch (FormatMotDePasse)
                {
                    case FormatMotDePasse.Clair:
                        return motDePasseEnClair;
                    case FormatMotDePasse.Crypte:
                        return CryptoUtil.CrypteSymetrique(Id + motDePasseEnClair, _PasswordEncryptingKey);
                    case FormatMotDePasse.Hashe:
                        #region SHA384
                        SHA384Managed hasher = new SHA384Managed();
                        UTF8Encoding encoder = new UTF8Encoding();
                        byte[] encodedData = encoder.GetBytes(Id + motDePasseEnClair);
                        byte[] hashedData = hasher.ComputeHash(encodedData);
                        hasher.Clear();

                        return "1" + Convert.ToBase64String(hashedData);
                        #endregion
                    default:
                        return motDePasseEnClair;
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du cryptage du mot de passe pour l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        private string DecrypterMotDePasse()
        {
            try
            {
                switch (FormatMotDePasse)
                {
                    case FormatMotDePasse.Clair:
                        return MotDePasse;
                    case FormatMotDePasse.Crypte:
                        return CryptoUtil.DecrytpeSymetrique(_motDePasse, _PasswordEncryptingKey).Substring(Id.ToString().Length);
                    default:
                        return MotDePasse;
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du décryptage du mot de passe pour l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }
        #endregion

        #region Méthodes internes

        internal static void ChargerUtilisateurAuthentifié(Utilisateur user)
        {
            try
            {
                _UtilisateursMetiers = null; // Redécrochage des utilisateurs métiers.

                user._isAuthenticated = true;

                if (HttpContext.Current == null)
                {
                    #region Gestion de la connexion pour les API

                    // API
                    _utilisateurConnecte = user;

                    // Attache le nouvel IUser au thread courant
                    GenericPrincipal newPrincipal = new GenericPrincipal(user, null);
                    System.Threading.Thread.CurrentPrincipal = newPrincipal;

                    #endregion /Gestion de la connexion pour les API
                }
                else
                {
                    if (HttpContext.Current.Session != null)
                    {
                        #region Gestion de la connexion pour tout le reste. En théorie, le Web Service est dans ce cas également.

                        HttpContext.Current.Session["UtilisateurConnecte"] = user;

                        #endregion /Gestion de la connexion pour tout le reste. En théorie, le Web Service est dans ce cas également.
                    }

                    // Attache le nouvel IUser au contexte HTTP courant
                    GenericPrincipal newPrincipal = new GenericPrincipal(user, null);
                    HttpContext.Current.User = newPrincipal;
                }

                Log.Write("SecuNav : Module sécurité", String.Format("L'utilisateur \"{0} ({1})\" s'est identifié correctement. Ouverture de session.", user.Login, user.NomAffiche), LogType.Technique);

                // Date dernier login.
                user.DateDernierLogin = DateTime.Now;

                if (Log.ForcerLogSync)
                {
                    user.ExecuteCommand("secunav.U_DateDernierLogin", true, new string[] { "@idUtilisateur" }, new Guid[] { user.Id });

                }
                else
                {
                    user.ExecuteCommandAsync("secunav.U_DateDernierLogin", true, new string[] { "@idUtilisateur" }, new Guid[] { user.Id });
                }

                user.IsModified = false; // Pour éviter que l'objet soit renvoyé en base après une connexion.
            }
            catch (LogException)
            {
                throw;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du chargement de l'utilisateur authentifié \"{0}\"", user.ToString()), Ex);
            }
        }

        internal void Deconnecter()
        {
            try
            {
                _isAuthenticated = false;

                if (WindowsSid != null)
                {
                    WindowsSid = null;
                    Save();
                }

                Log.Write("SecuNav : Module sécurité", String.Format("L'utilisateur \"{0} ({1})\" s'est déconnecté.", Login, NomAffiche), LogType.Technique);
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la déconnection de l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        internal static T ObtenirUtilisateurConnecte<T>()
            where T : UtilisateurMetier, new()
        {
            // Gestion de la collection d'instances UtilisateurMetier.
            if (_UtilisateursMetiers == null)
            {
                // Not thread-safe
                _UtilisateursMetiers = new Hashtable();
            }

            Utilisateur connecte = UtilisateurConnecte;
            if (connecte == null)
            {
                return null;
            }
            else
            {
                // One instance per business-user type and connected user.
                Tuple<Type, Guid> cle = Tuple.Create(typeof(T), connecte.Id);

                lock (_UtilisateursMetiers.SyncRoot)
                {
                    // Création de l'utilisateur s'il n'existe pas encore dans la collection.
                    if (!_UtilisateursMetiers.ContainsKey(cle))
                    {
                        T nouvel = new T();
                        nouvel.InitialiserUtilisateur(connecte);
                        _UtilisateursMetiers.Add(cle, nouvel);
                    }
                }

                return (T)_UtilisateursMetiers[cle];
            }
        }
        #endregion

        #region Méthodes privées
        /// <summary>
        /// Charge les droits affectés à l'utilisateur.
        /// </summary>
        private void ChargerDroitsUtilisateur()
        {
            try
            {
                if (DontLazyLoad)
                {
                    return;
                }

                Ralbenex.Common.Data.StoredObjectList<Droit> tempList = StoredObject<Droit>.LoadCollection("secunav.S_DroitsPourUtilisateur", true, new string[] { "@IdUtilisateur" }, new Object[] { this.Id }, "PERIMETRE.CODE");
                DroitsUtilisateur = new Ralbenex.Common.Data.StoredObjectList<Droit>();
                DroitsUtilisateurPerimetres = new PerimetreCollection<Droit>();

                if (tempList != null)
                {
                    foreach (Droit droit in tempList)
                    {
                        if ((string)droit.InfosComplementaires == "GLOBAL")
                        {
                            if (!_droitsUtilisateur.Contains(droit))
                            {
                                _droitsUtilisateur.Add(droit, false);
                            }
                        }
                        else if (droit.DroitGlobal && !_droitsUtilisateur.Contains(droit))
                        {
                            _droitsUtilisateur.Add(droit, false);
                        }
                        else
                        {
                            _droitsUtilisateurPerimetres[(string)droit.InfosComplementaires].Add(droit, false);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException("Erreur lors du chargement des droits de l'utilisateur \"" + ToString() + "\"", Ex);
            }
        }

        /// <summary>
        /// Charge l'ensemble des droits de l'utilisateur et de ses groupes : droits affectés directement et droits affectés via les groupes.
        /// </summary>
        /// <param name="user">Utilisateur.</param>
        private static void ChargerDroits(Utilisateur user)
        {
            try
            {
                // Chargement des droits directement affectés à l'utilisateur.
                user._droits = new Dictionary<string, object>();

                foreach (Droit droit in user.DroitsUtilisateur) // AUTO LOAD
                {
                    string key = droit.IdModule + "/" + droit.Code;
                    user._droits[key] = null;
                }
                // Vidage de la mémoire pour économiser du RAM
                user.DroitsUtilisateur = null;

                // Chargement des droits affectés via les groupes.
                // Chargement des droits affectés à tous les groupes.
                foreach (Groupe groupe in user.Groupes) // AUTO LOAD
                {
                    foreach (Droit droit in groupe.Droits) // AUTO LOAD
                    {
                        string key = droit.IdModule + "/" + droit.Code;
                        user._droits[key] = null;
                    }

                    // Vidage de la mémoire pour économiser du RAM
                    groupe.Droits = null;
                }

                // Chargement des droits "Tout le monde"
                Ralbenex.Common.Data.StoredObjectList<Droit> toutLeMonde = StoredObject<Droit>.LoadCollection("TOUT_LE_MONDE = 1", null);

                if (toutLeMonde != null)
                {
                    foreach (Droit droit in toutLeMonde)
                    {
                        string key = droit.IdModule + "/" + droit.Code;
                        user._droits[key] = null;
                    }
                }

                // Chargement des droits associés directement à l'utilisateur pour les périmètres. Peut être qu'on a plus tard une IIntersectionPerimetre qui associe un autre item que le périmètre, du genre périmètre client ou dossier commun etc...
                string droitKey, droitPerimetreKey;
                Perimetre perimetre;

                foreach (string perimetreKey in user.DroitsUtilisateurPerimetres.Keys)
                {
                    perimetre = Perimetre.LoadFromCode(perimetreKey);

                    foreach (Droit droit in user.DroitsUtilisateurPerimetres[perimetreKey])
                    {
                        droitKey = droit.IdModule + "/" + droit.Code;

                        if (!user._droits.ContainsKey(droitKey))
                        {
                            droitPerimetreKey = droitKey + "/" + perimetre.CodeComplet;
                            user._droits[droitPerimetreKey] = null;
                        }
                    }
                }

                // Vidage de la mémoire pour économiser du RAM
                user.DroitsUtilisateurPerimetres = null;

                // Chargement des droits associés à un groupe sur des périmètres.
                foreach (string perimetreKey in user.GroupesPerimetres.Keys) // Seulement le groupe principal
                {
                    perimetre = Perimetre.LoadFromCode(perimetreKey);

                    foreach (Groupe groupe in user.GroupesPerimetres[perimetreKey]) // AUTO LOAD
                    {
                        foreach (Droit droit in groupe.Droits) // AUTO LOAD
                        {
                            droitKey = droit.IdModule + "/" + droit.Code;

                            if (!user._droits.ContainsKey(droitKey))
                            {
                                if (droit.DroitGlobal) // Sur contenu donc normalement pas de périmètre... mais on sait jamais si le développeur décide qu'un droit sur contenu a un périmètre
                                {
                                    user._droits[droitKey] = null;
                                }
                                else
                                {
                                    droitPerimetreKey = droitKey + "/" + perimetre.CodeComplet;
                                    user._droits[droitPerimetreKey] = null;
                                }
                            }
                        }

                        // Vidage de la mémoire pour économiser du RAM
                        groupe.Droits = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException("Erreur lors du chargement des droits de l'utilisateur \"" + user.ToString() + "\"", Ex);
            }
        }

        /// <summary>
        /// Charge les groupes dont l'utilisateur fait partie
        /// </summary>
        private void ChargerGroupes()
        {
            try
            {
                if (DontLazyLoad)
                {
                    return;
                }

                Ralbenex.Common.Data.StoredObjectList<Groupe> tempList = StoredObject<Groupe>.LoadCollection("secunav.S_GroupesPourUtilisateur", true, new string[] { "@IdUtilisateur" }, new Object[] { this.Id }, "PERIMETRE.CODE");
                Groupes = new Ralbenex.Common.Data.StoredObjectList<Groupe>();
                GroupesPerimetres = new PerimetreCollection<Groupe>();

                if (tempList != null)
                {
                    foreach (Groupe groupe in tempList)
                    {
                        if ((string)groupe.InfosComplementaires == "GLOBAL")
                        {
                            _groupes.Add(groupe, false);
                        }
                        else
                        {
                            _groupesPerimetres[(string)groupe.InfosComplementaires].Add(groupe, false);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException("Erreur lors du chargement des groupes de l'utilisateur \"" + ToString() + "\"", Ex);
            }
        }

        /// <summary>
        /// Enregistre l'ajout d'un droit pour un utilisateur.
        /// </summary>
        /// <param name="droit">Droit à ajouter à l'utilisateur.</param>
        /// <param name="codePerimetre">Code du périmètre. Mettre null si pas de périmètre. Dans ce cas, le code périmètre "GLOBAL" sera tout simplement choisi en base.</param>
        private void EnregistrerAjoutDroitUtilisateur(Droit droit, string codePerimetre)
        {
            try
            {
                if (!droit.CreatedInDb)
                {
                    droit.Save();
                }

                if (string.IsNullOrEmpty(codePerimetre))
                {
                    codePerimetre = "GLOBAL";
                }

                ExecuteCommand("secunav.I_AjouteDroitUtilisateur", true, new string[] { "@IdDroit", "@IdUtilisateur", "@CodePerimetre" }, new object[] { droit.Id, this.Id, codePerimetre });
                _droits = null;
            }
            catch (RecordAlreadyExistsException) // Bien que cette exception ne devrait jamais arriver.
            {
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'ajout du droit {0} à l'utilisateur {1}.", droit.Libelle, NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Enregistre la suppression d'un droit pour un utilisateur.
        /// </summary>
        /// <param name="droit">Droit à supprimer pour l'utilisateur.</param>
        /// <param name="codePerimetre">Code du périmètre. Mettre null si pas de périmètre. Dans ce cas, le code périmètre "GLOBAL" sera tout simplement choisi en base.</param>
        private void EnregistrerSuppressionDroitUtilisateur(Droit droit, string codePerimetre)
        {
            try
            {
                if (string.IsNullOrEmpty(codePerimetre))
                {
                    codePerimetre = "GLOBAL";
                }

                ExecuteCommand("secunav.D_SupprimeDroitUtilisateur", true,
                               new string[] { "@IdDroit", "@IdUtilisateur", "@CodePerimetre" },
                               new object[] { droit.Id, this.Id, codePerimetre });

                // La collection Droits doit être recalculée
                _droits = null;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la suppression du droit {0} pour l'utilisateur {1}.", droit.Libelle, NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Enregistre l'ajout d'un groupe pour un utilisateur.
        /// </summary>
        /// <param name="groupe">Groupe à ajouter à l'utilisateur.</param>
        /// <param name="codePerimetre">Code du périmètre. Mettre null si pas de périmètre. Dans ce cas, le code périmètre "GLOBAL" sera tout simplement choisi en base.</param>
        private void EnregistrerAjoutGroupe(Groupe groupe, string codePerimetre)
        {
            try
            {
                if (!groupe.CreatedInDb)
                {
                    groupe.Save();
                }

                if (string.IsNullOrEmpty(codePerimetre))
                {
                    codePerimetre = "GLOBAL";
                }

                ExecuteCommand("secunav.I_AjouteUtilisateurMembre", true, new string[] { "@IdGroupe", "@IdUtilisateur", "@CodePerimetre" }, new object[] { groupe.Id, this.Id, codePerimetre });
            }
            catch (RecordAlreadyExistsException) // Bien que cette exception ne devrait jamais arriver.
            {
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'ajout de l'utilisateur {0} dans le groupe {1}.", NomAffiche, groupe.Nom), Ex);
            }
        }

        /// <summary>
        /// Enregistre la suppression d'un groupe pour un utilisateur.
        /// </summary>
        /// <param name="groupe">Groupe à supprimer à l'utilisateur.</param>
        /// <param name="codePerimetre">Code du périmètre. Mettre null si pas de périmètre. Dans ce cas, le code périmètre "GLOBAL" sera tout simplement choisi en base.</param>
        private void EnregistrerSuppressionGroupe(Groupe groupe, string codePerimetre)
        {
            try
            {
                if (string.IsNullOrEmpty(codePerimetre))
                {
                    codePerimetre = "GLOBAL";
                }

                ExecuteCommand("secunav.D_SupprimeUtilisateurMembre", true, new string[] { "@IdGroupe", "@IdUtilisateur", "@CodePerimetre" }, new object[] { groupe.Id, this.Id, codePerimetre });
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la suppression de l'utilisateur {0} du groupe {1}.", NomAffiche, groupe.Nom), Ex);
            }
        }

        /// <summary>
        /// Valide l'utilisateur pour l'authentification. Valide le compte est non désactivé et non verrouillé.
        /// </summary>
        /// <param name="user">Utilisateur à valider.</param>
        /// <returns>Résultat de l'authentification de l'utilisateur</returns>
        private static ResultatAuthentification ValiderUtilisateur(Utilisateur user)
        {
            // Vérifie si le compte est activé.
            if (user.Desactive)
            {
                return ResultatAuthentification.CompteDesactive;
            }

            // Vérifie si le compte est verrouillé.
            if (user.Verrouille)
            {
                return ResultatAuthentification.CompteVerrouille;
            }

            // Valide l'utilisateur
            ChargerUtilisateurAuthentifié(user);

            return ResultatAuthentification.AuthentificationValide;
        }

        #region Event Handler
        private void groupes_ChangeSaved(StoredObjectList<Groupe> sender, ChangeSavedEventArgs<Groupe> e)
        {
            if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                EnregistrerAjoutGroupe(e.ChangedItem, null);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                EnregistrerSuppressionGroupe(e.ChangedItem, null);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemChanged)
            {
                // On enregistre tout de suite les items des collections sauf les collections non initialisées.
                if (!e.ChangedItem.IsModified)
                {
                    e.Handled = true;
                }
            }
        }

        private void _groupesPerimetres_ChangeSaved(object sender, ChangeSavedEventArgs<Groupe> e)
        {
            if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                EnregistrerAjoutGroupe(e.ChangedItem, GroupesPerimetres.CodePerimetreEnCoursDenregistrement);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                EnregistrerSuppressionGroupe(e.ChangedItem, GroupesPerimetres.CodePerimetreEnCoursDenregistrement);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemChanged)
            {
                // On enregistre tout de suite les items des collections sauf les collections non initialisées.
                if (!e.ChangedItem.IsModified)
                {
                    e.Handled = true;
                }
            }
        }

        private void droitsUtilisateur_ChangeSaved(StoredObjectList<Droit> sender, ChangeSavedEventArgs<Droit> e)
        {
            if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                EnregistrerAjoutDroitUtilisateur(e.ChangedItem, null);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                EnregistrerSuppressionDroitUtilisateur(e.ChangedItem, null);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemChanged)
            {
                // On enregistre tout de suite les items des collections sauf les collections non initialisées.
                if (!e.ChangedItem.IsModified)
                {
                    e.Handled = true;
                }
            }
        }

        private void _droitsUtilisateurPerimetres_ChangeSaved(object sender, ChangeSavedEventArgs<Droit> e)
        {
            if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                EnregistrerAjoutDroitUtilisateur(e.ChangedItem, DroitsUtilisateurPerimetres.CodePerimetreEnCoursDenregistrement);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                EnregistrerSuppressionDroitUtilisateur(e.ChangedItem, DroitsUtilisateurPerimetres.CodePerimetreEnCoursDenregistrement);
                e.Handled = true;
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemChanged)
            {
                // On enregistre tout de suite les items des collections sauf les collections non initialisées.
                if (!e.ChangedItem.IsModified)
                {
                    e.Handled = true;
                }
            }
        } 
        #endregion
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Vérifie l'autorisation d'accéder à un droit dans l'ensemble des périmètres d'un module.
        /// Cette méthode surchargée est utilisé pour les profils qui n'ont pas de connaissance des périmètres utilisateur.
        /// </summary>
        /// <param name="codeModule">Code du module du droit.</param>
        /// <param name="codeDroit">Code du droit concerné.</param>
        /// <returns>Renvoie une autorisation à false si le droit n'est pas trouvé dans l'un des périmètres du module.</returns>
        public VerificationAutorisation VerifierAutorisation(string codeModule, string codeDroit)
        {
            try
            {
                string key = codeModule + "/" + codeDroit;

                if (Droits.ContainsKey(key))
                {
                    return VerificationAutorisation.AutorisationAcceptee; // Le droit n'est pas associé à un périmètre et est présent dans le dictionnaire.
                }

                key += "/";
                VerificationAutorisation verif = null;

                foreach (string droitKey in Droits.Keys)
                {
                    if (droitKey.StartsWith(key))
                    {
                        if (verif == null)
                        {
                            verif = new VerificationAutorisation(CODE_VERIFICATION_AUTORISATION.ACCEPTEE_POUR_PERIMETRES_SPECIFIES, TypeLicenceEnum.Aucune, this, codeModule, codeDroit);
                            verif.CodesPerimetres = new List<string>();
                        }

                        string perimetreCode = droitKey.Substring(key.Length, droitKey.Length - key.Length);
                        Perimetre perimetre = Perimetre.LoadFromCode(perimetreCode);

                        // Ce test est là pour éviter une mauvaise configuration du périmètres dans la base ou de la gestion des droits.
                        if (perimetre != null)
                        {
                            if ((perimetre.Code == "GLOBAL") || (perimetre.IdModule == codeModule))
                            {
                                verif.CodesPerimetres.Add(perimetreCode);
                            }
                        }
                    }
                }

                if (verif == null)
                {
                    verif = VerificationAutorisation.AutorisationRefusee;
                }

                return verif;
            }
            catch (Exception)
            {
                throw new SecuNavException(string.Format("Erreur lors de la vérification d'autorisation pour le droit de code \"{0}\" dans le module \"{1}\" pour l'utilisateur \"{2}\"", codeDroit, codeModule, NomAffiche));
            }
        }

        /// <summary>
        /// Vérifie l'autorisation d'accéder à un droit dans le périmètre fourni en paramètre.
        /// </summary>
        /// <param name="codeModule">Code du module du droit</param>
        /// <param name="codeDroit">Code du droit concerné</param>
        /// <param name="codePerimetre">Périmètre concerné.</param>
        /// <returns>Retourne un booléen qui renseigne si l'utilisateur à un droit sur l'objet.</returns>
        public VerificationAutorisation VerifierAutorisation(string codeModule, string codeDroit, string codePerimetre)
        {
            try
            {
                if (string.IsNullOrEmpty(codePerimetre))
                {
                    if (TesterAutorisation(codeModule, codeDroit))
                    {
                        return VerificationAutorisation.AutorisationAcceptee;
                    }
                    else
                    {
                        return VerificationAutorisation.AutorisationRefusee;
                    }
                }
                else
                {
                    bool modeParcoursDesFilsInutile = true;
                    Perimetre perimetre = Perimetre.LoadFromCode(codePerimetre);

                    // Si le droit est global ou fait partie du même module
                    if (perimetre.Code == "GLOBAL" || perimetre.IdModule == codeModule)
                    {
                        // S'il existe des périmètres enfants concernés par le droit.
                        string[] codeComplet = perimetre.CodeComplet.Split('.');
                        string perimetreEnCours = String.Empty;

                        foreach (string codeOrdreParcours in codeComplet)
                        {
                            if (modeParcoursDesFilsInutile)
                            {
                                perimetreEnCours = codeOrdreParcours;
                                modeParcoursDesFilsInutile = false;
                            }
                            else
                            {
                                perimetreEnCours = perimetreEnCours + "." + codeOrdreParcours;
                            }

                            if (Droits.ContainsKey(codeModule + "/" + codeDroit) || Droits.ContainsKey(codeModule + "/" + codeDroit + "/" + perimetreEnCours))
                            {
                                return VerificationAutorisation.AutorisationAcceptee;
                            }
                        }
                    }

                    return VerificationAutorisation.AutorisationRefusee;
                }
            }
            catch (Exception)
            {
                throw new SecuNavException(string.Format("Erreur lors de la vérification d'autorisation pour le droit de code \"{0}\" dans le module \"{1}\" dans le périmètre \"{2}\" pour l'utilisateur \"{3}\"", codeDroit, codeModule, codePerimetre, NomAffiche));
            }
        }

        /// <summary>
        /// Vérifie l'autorisation d'accéder à un droit sur un écran.
        /// </summary>
        /// <param name="codeModule">Code du module.</param>
        /// <param name="ecran">Écran.</param>
        /// <returns>Vérification autorisation.</returns>
        public VerificationAutorisation VerifierAutorisation(string codeModule, Ecran ecran)
        {
            try
            {
                if (ecran.ToutLeMonde)
                {
                    return VerificationAutorisation.AutorisationAcceptee;
                }

                foreach (Droit droit in ecran.DroitsEcran)
                {
                    if (TesterAutorisation(codeModule, droit.Code))
                    {
                        return VerificationAutorisation.AutorisationAcceptee;
                    }
                }
                return VerificationAutorisation.AutorisationRefusee;
            }
            catch (Exception)
            {
                throw new SecuNavException(string.Format("Erreur lors de la vérification d'autorisation pour le droit de code \"{0}\" dans le module \"{1}\" pour l'utilisateur \"{2}\"", ecran.Code, codeModule, NomAffiche));
            }
        }

        /// <summary>
        /// Permet d'effectuer un get sur VerifierAutorisation.
        /// </summary>
        /// <param name="codeModule">Code du module du droit</param>
        /// <param name="codeDroit">Code du droit concerné</param>
        /// <param name="codePerimetre">Périmètre concerné.</param>
        /// <returns>Retourne un booléen qui renseigne si l'utilisateur à un droit sur l'objet.</returns>
        public bool TesterAutorisation(string codeModule, string codeDroit, string codePerimetre)
        {
            return (VerifierAutorisation(codeModule, codeDroit, codePerimetre).Code == CODE_VERIFICATION_AUTORISATION.ACCEPTEE);
        }

        /// <summary>
        /// Permet d'effectuer un get sur VerifierAutorisation.
        /// Cette méthode surchargée est utilisé pour les profils qui n'ont pas de connaissance des périmètres utilisateur.
        /// </summary>
        /// <param name="codeModule">Code du module du droit.</param>
        /// <param name="codeDroit">Code du droit concerné.</param>
        /// <returns>Renvoie une autorisation à false si le droit n'est pas trouvé dans l'un des périmètres du module.</returns>
        public bool TesterAutorisation(string codeModule, string codeDroit)
        {
            VerificationAutorisation verif = VerifierAutorisation(codeModule, codeDroit);
            return ((verif.Code == CODE_VERIFICATION_AUTORISATION.ACCEPTEE) || (verif.Code == CODE_VERIFICATION_AUTORISATION.ACCEPTEE_POUR_PERIMETRES_SPECIFIES));
        }

        /// <summary>
        /// Permet d'effectuer un get sur VerifierAutorisation.
        /// </summary>
        /// <param name="ecran">Écran.</param>
        /// <returns>Vrai si l'utilisateur à un droit pour accéder à l'écran passé en paramètre sinon faux.</returns>
        public bool TesterAutorisation(Ecran ecran)
        {
            VerificationAutorisation verif = VerifierAutorisation(ecran.Module.Id, ecran);
            return (verif.Code == CODE_VERIFICATION_AUTORISATION.ACCEPTEE);
        }

        /// <summary>
        /// Obtient la liste des périmètres sur lesquelles un utilisateur a accès dans un module.
        /// </summary>
        /// <param name="module">Module pour lequel on veut obtenir les périmètres.</param>
        /// <returns>Une liste contenant les périmètres.</returns>
        public Ralbenex.Common.Data.StoredObjectList<Perimetre> ObtenirPerimetresAccessibles(Module module)
        {
            Ralbenex.Common.Data.StoredObjectList<Perimetre> lesPerimetres = new Ralbenex.Common.Data.StoredObjectList<Perimetre>();
            bool accesTotal = false;

            foreach (string droitKey in Droits.Keys)
            {
                string[] keys = droitKey.Split('/');

                // Droit "Standard" ne faisant pas parti d'un périmètre
                if (keys.Length == 2)
                {
                    // Est ce que le droit concerne le module ?
                    if (keys[0] == module.Id)
                    {
                        // Si oui alors il a accès à tous les périmètres
                        foreach (Perimetre p in module.Perimetres)
                        {
                            if (!lesPerimetres.Contains(p))
                            {
                                lesPerimetres.Add(p);
                            }
                        }

                        accesTotal = true;
                        break;
                    }
                }

            }

            // Si il n'a pas tous les périmètres on continue suivant les périmètres qu'il a dans ses droits
            if (!accesTotal)
            {
                Perimetre p = null;

                // Pour chaque droit vérifie si il contient le module en cours
                foreach (string droitKey in Droits.Keys)
                {
                    string[] keys = droitKey.Split('/');

                    // Droit avec périmètres ?
                    if (keys.Length == 3)
                    {
                        // Correspond au module recherché
                        if (keys[0] == module.Id)
                        {
                            // Prend le dernier périmètre référencé car c'est lui le dernier enfant, les autres sont ascendants
                            string[] perimetresDOrdres = keys[2].Split('.');
                            p = Perimetre.LoadFromCode(perimetresDOrdres[perimetresDOrdres.Length - 1]);

                            if (!lesPerimetres.Contains(p))
                            {
                                lesPerimetres.Add(p);
                            }

                            if (p.Perimetres.Count != 0)
                            {
                                // Ajoute tous les périmètres enfants récursivement
                                lesPerimetres = AjouterPerimetresFils(p.Perimetres, lesPerimetres);
                            }
                        }
                    }
                }
            }

            return lesPerimetres;
        }

        private Ralbenex.Common.Data.StoredObjectList<Perimetre> AjouterPerimetresFils(Ralbenex.Common.Data.StoredObjectList<Perimetre> perimetresAAjouter, Ralbenex.Common.Data.StoredObjectList<Perimetre> listePerimetre)
        {
            foreach (Perimetre fils in perimetresAAjouter)
            {
                if (!listePerimetre.Contains(fils))
                {
                    listePerimetre.Add(fils);

                    if (fils.Perimetres.Count != 0)
                    {
                        // Ajoute tous les périmètres enfants récursivement
                        listePerimetre = AjouterPerimetresFils(fils.Perimetres, listePerimetre);
                    }
                }
            }

            return listePerimetre;
        }

        /// <summary>
        /// Change le mot de passe de l'utilisateur.
        /// <remarks>Appeller la	méthode générique save() après cette méthode pour enregistrer le nouveau mot de passe.</remarks>
        /// </summary>
        /// <param name="nvMotDePasse">Nouveau mot de passe de l'utilisateur.</param>
        public void ChangerMotDePasse(string nvMotDePasse)
        {
            try
            {
                MotDePasse = CrypterMotDePasse(nvMotDePasse);
                DateDernierChangementMdp = DateTime.Now;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du changement de mot de passe pour l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Renseigne le SID Windows de l'utilisateur.
        /// /!\ Attention ! Le SID Windows renseigné depuis l'application distante peut mener à des problèmes de sécurité puisqu'on suppose que c'est le poste client qui envoie son SID. /!\
        /// </summary>
        /// <param name="windowsSid">Identifiant de sécurité Windows.</param>
        public void RenseignerWindowsSid(string windowsSid)
        {
            try
            {
                if (String.IsNullOrEmpty(windowsSid))
                {
                    IdActiveDirectory = null;
                }
                else
                {
                    WindowsSid = windowsSid;
                    WindowsSidVerif = CrypterWindowsSid(windowsSid);
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du renseignement de l'identifiant de sécurité Windows pour l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Renseigne le SID Windows de l'utilisateur issu d'un active directory.
        /// </summary>
        /// <param name="windowsSid">Identifiant de sécurité Windows.</param>
        public void RenseignerIdActiveDirectory(string windowsSid)
        {
            try
            {
                IdActiveDirectory = windowsSid;
                IdActiveDirectoryVerif = CrypterWindowsSid(windowsSid);
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du renseignement de l'identifiant de sécurité Windows pour l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        protected override void OnValidateBeforeSave(DataTransactionEventArgs e)
        {
            if (String.IsNullOrEmpty(Login))
            {
                throw new SecuNavException("Un utilisateur ne peut pas être créé sans login.");
            }

            if (String.IsNullOrEmpty(NomAffiche))
            {
                throw new SecuNavException("La propriété \"Nom affiché\" doit obligatoirement être renseignée pour créer un utilisateur.");
            }

            if (!VerifierDisponibiliteLogin(Login, e.DataTransaction))
            {
                throw new SecuNavException(String.Format("Le nom d'utilisateur \"{0}\" est en cours d'utilisation. Choisissez un autre nom d'utilisateur, puis réessayez.", Login));
            }
        }

        protected override void OnAfterSave(DataTransactionEventArgs e)
        {
            if (e.TypeRequete == TypeRequete.Création)
            {
                Log.Write("SecuNav : Module sécurité", String.Format("L'utilisateur \"{0} (login {1})\" a été créé.", NomAffiche, Login), LogType.Technique);
            }
        }

        /// <summary>
        /// Obtient les droits qu'un utilisateur ne possède pas et qu'il pourrait obtenir.
        /// </summary>
        /// <param name="idModule">Id du module administré.</param>
        /// <returns>Renvoie la collection de droit correspondante.</returns>
        public Ralbenex.Common.Data.StoredObjectList<Droit> ObtenirDroitsQueLUtilisateurNePossedePas(string idModule)
        {
            try
            {
                Ralbenex.Common.Data.StoredObjectList<Droit> lesDroits = new Ralbenex.Common.Data.StoredObjectList<Droit>();

                Ralbenex.Common.Data.StoredObjectList<Droit> toutLesDroits = StoredObject<Droit>.LoadAll();

                foreach (Droit d in toutLesDroits)
                {
                    if (!d.SurContenu)
                    {
                        if (idModule == d.IdModule)
                        {
                            if (!this.DroitsUtilisateur.Contains(d) && !d.ToutLeMonde)
                            {
                                lesDroits.Add(d);
                            }
                        }
                    }
                }
                return lesDroits;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'obtention des droits que l'utilisateur \"{0}\" ne possède pas pour le module \"{1}\"", NomAffiche, idModule), Ex);
            }
        }

        /// <summary>
        /// Obtient les périmètres sur lesquels l'utilisateur a accès pour un droit.
        /// </summary>
        /// <param name="codeDroit">Code du droit.</param>
        /// <returns>Liste des codes de périmètres obtenue.</returns>
        public List<string> ObtenirPerimetresPourLesquelsLUtilisateurALeDroit(string codeDroit)
        {

            try
            {
                List<string> listePerimetreAvecDroit = new List<string>();

                foreach (string perimetreKey in this.DroitsUtilisateurPerimetres.Keys)
                {
                    foreach (Droit d in this.DroitsUtilisateurPerimetres[perimetreKey])
                    {
                        if (d.Code == codeDroit)
                        {
                            listePerimetreAvecDroit.Add(perimetreKey);
                        }
                    }
                }

                return listePerimetreAvecDroit;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException("Erreur lors de ObtenirPerimetresPourLesquelsLUtilisateurALeDroit pour l'utilisateur \"" + this.ToString() + "\" avec le code droit : \"" + codeDroit + "\"", Ex);
            }
        }

        /// <summary>
        /// Obtient les droits qu'un utilisateur possède et qu'il a sur un module donné.
        /// </summary>
        /// <param name="idModule">Id du module administré.</param>
        /// <returns>Renvoie la collection de droit correspondante.</returns>
        public Ralbenex.Common.Data.StoredObjectList<Droit> ObtenirDroitsUtilisateurSurFonctionalite(string idModule)
        {
            try
            {
                Ralbenex.Common.Data.StoredObjectList<Droit> lesDroits = new Ralbenex.Common.Data.StoredObjectList<Droit>();

                Ralbenex.Common.Data.StoredObjectList<Droit> toutLesDroits = StoredObject<Droit>.LoadAll();

                foreach (Droit d in toutLesDroits)
                {
                    if (!d.SurContenu)
                    {
                        if (idModule == d.IdModule)
                        {
                            if (this.DroitsUtilisateur.Contains(d))
                            {
                                lesDroits.Add(d);
                            }
                        }
                    }
                }
                return lesDroits;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'obtention des droits de l'utilisateur \"{0}\" pour le module \"{1}\"", NomAffiche, idModule), Ex);
            }
        }

        /// <summary>
        /// Obtient les groupes auxquels l'utilisateur n'appartient pas.
        /// </summary>
        /// <returns>Renvoie la collection de groupes correspondante.</returns>
        public Ralbenex.Common.Data.StoredObjectList<Groupe> ObtenirGroupesAuxquelsLutilisateurNappartientPas()
        {
            try
            {
                Ralbenex.Common.Data.StoredObjectList<Groupe> lesGroupes = new Ralbenex.Common.Data.StoredObjectList<Groupe>();

                Ralbenex.Common.Data.StoredObjectList<Groupe> toutLesGroupes = StoredObject<Groupe>.LoadAll();

                foreach (Groupe g in toutLesGroupes)
                {
                    if (!this.Groupes.Contains(g))
                    {
                        lesGroupes.Add(g);
                    }
                }
                return lesGroupes;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'obtention des groupes auxquels l'utilisateur \"{0}\" n'appartient pas", NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Vérifie si le mot de passe passé en paramètre correspond au mot de passe de l'utilisateur.
        /// </summary>
        /// <param name="motDePasse">MotDePasse à tester.</param>
        /// <returns>Un booléen informant de la validité ou non du mot de passe.</returns>
        public bool VerifierMotDePasse(string motDePasse)
        {
            try
            {
                return (CrypterMotDePasse(motDePasse) == MotDePasse);
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la vérification du mot de passe de l'utilisateur \"{0}\"", NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Renvoie le nom affiché de l'utilisateur.
        /// </summary>
        /// <returns>Le nom affiché de l'utilisateur.</returns>
        public override string ToString()
        {
            return NomAffiche;
        }

        /// <summary>
        /// Obtient la donnée d'une clé pour le module passée en paramètre
        /// </summary>
        /// <param name="cle">Clé de la donnée à récupérer.</param>
        /// <param name="codeModule">Code du module.</param>
        /// <returns>Valeur de la donnée. Si la donnée est absente, renvoie null.</returns>
        public string ObtenirDonnee(string cle, string codeModule)
        {
            Ralbenex.Common.Data.StoredObjectList<Donnee> donnees = Donnee.LoadDonneesUtilisateurFromCle(cle, this.Id, codeModule);
            return donnees == null || donnees.Count == 0 ? null : donnees[0].Valeur;
        }

        /// <summary>
        /// Obtient les données d'une clé pour le module passée en paramètre
        /// </summary>
        /// <param name="cle">Clé des données à récupérer.</param>
        /// <param name="codeModule">Code du module.</param>
        /// <returns>Liste des données correspondant à la clé passée en paramètre.</returns>
        public List<string> ObtenirDonnees(string cle, string codeModule)
        {
            Ralbenex.Common.Data.StoredObjectList<Donnee> donnees = Donnee.LoadDonneesUtilisateurFromCle(cle, this.Id, codeModule);
            List<string> listeRetour = new List<string>();

            if (donnees != null)
            {
                foreach (Donnee donnee in donnees)
                {
                    listeRetour.Add(donnee.Valeur);
                }
            }

            return listeRetour;
        }

        /// <summary>
        /// Obtient les données d'une clé pour le module passée en paramètre
        /// </summary>
        /// <param name="cles">Clés des données à récupérer.</param>
        /// <param name="codeModule">Code du module.</param>
        /// <returns>Liste des données correspondant à la clé passée en paramètre.</returns>
        public Dictionary<string, string> ObtenirDonnees(string[] cles, string codeModule)
        {
            Ralbenex.Common.Data.StoredObjectList<Donnee> donnees = Donnee.LoadDonneesUtilisateurFromCles(cles, this.Id, codeModule);
            Dictionary<string, string> listeRetour = new Dictionary<string, string>();

            if (donnees != null)
            {
                foreach (Donnee donnee in donnees)
                {
                    if (!listeRetour.ContainsKey(donnee.Cle))
                    {
                        listeRetour.Add(donnee.Cle, donnee.Valeur);
                    }
                }
            }

            return listeRetour;
        }

        /// <summary>
        /// Mets à jour une donnée utilisateur d'un module. La donnée est identifiée par sa clé, le nouvelle valeur de la donnée est fournie en paramètre.
        /// </summary>
        /// <param name="cle">Clé de la donnée à mettre à jour.</param>
        /// <param name="valeur">Nouvelle valeur de la donnée.</param>
        /// <param name="codeModule">Code du module concerné par l'utilisateur.</param>
        public void MettreAJourDonnee(string cle, string valeur, string codeModule)
        {
            try
            {
                Ralbenex.Common.Data.StoredObjectList<Donnee> donnees = Donnee.LoadDonneesUtilisateurFromCle(cle, this.Id, codeModule);

                // Création
                if (donnees.Count == 0)
                {
                    new Donnee() { Utilisateur = this, Cle = cle, Valeur = valeur, IdModule = codeModule }.Save();
                }
                // Modification
                else
                {
                    if (donnees[0].Valeur != valeur)
                    {
                        donnees[0].Valeur = valeur;
                        donnees[0].Save();
                    }

                    for (int i = 1; i < donnees.Count; i++)
                    {
                        donnees[i].Delete();
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la mise à jour de la donnée utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"", cle, codeModule, NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Mets à jour une donnée utilisateur d'un module. La donnée est identifiée par sa clé, les nouvelles valeurs de la donnée sont fournie en paramètre.
        /// </summary>
        /// <param name="cle">Clé de la donnée à mettre à jour.</param>
        /// <param name="valeurs">Nouvelles valeurs de la donnée.</param>
        /// <param name="codeModule">Code du module concerné par l'utilisateur.</param>
        public void MettreAJourDonnees(string cle, ICollection<string> valeurs, string codeModule)
        {
            try
            {
                Ralbenex.Common.Data.StoredObjectList<Donnee> donnees = Donnee.LoadDonneesUtilisateurFromCle(cle, this.Id, codeModule);

                // Suppression de celles se trouvant déjà en base. On ne supprime que celles n'ont pas indiquée dans la liste des valeurs
                foreach (Donnee donnee in donnees)
                {
                    if (valeurs.Contains(donnee.Valeur))
                    {
                        valeurs.Remove(donnee.Valeur);
                    }
                    else
                    {
                        donnee.Delete();
                    }
                }

                // Ajout des nouvelles valeurs
                foreach (string valeur in valeurs)
                {
                    new Donnee() { Utilisateur = this, Cle = cle, Valeur = valeur, IdModule = codeModule }.Save();
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la mise à jour des données utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"", cle, codeModule, NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Supprime toutes les données qui correspondent à une clé passée en paramètre
        /// </summary>
        /// <param name="cle">Clé des données à supprimer.</param>
        /// <param name="codeModule">Code du module concerné par l'utilisateur.</param>
        public void SupprimerDonnees(string cle, string codeModule)
        {
            try
            {
                StoredObject<Donnee>.DeleteCollection("CLE = " + SQLUtil.ToSql(cle) + " AND ID_MODULE = " + SQLUtil.ToSql(codeModule) + " AND ID_UTILISATEUR = " + SQLUtil.ObjectValueToSqlString(Id));
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la suppression des données utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"", cle, codeModule, NomAffiche), Ex);
            }
        }

        /// <summary>
        /// Charge toutes les attribution de droits de l'utilisateur.
        /// </summary>
        /// <param name="idModuleAdministre">Identifiant du module qui administre les droits.</param>
        /// <returns>Les droits de l'utilisateur.</returns>
        public RalbenexList<AttributionDroit> ChargerAttributionDroit(string idModuleAdministre)
        {
            Ralbenex.Common.Data.StoredObjectList<Ralbenex.Common.SecuNav.Droit> lesDroits = Droit.LoadCollection("SUR_CONTENU = 0", "CODE");
            RalbenexList<AttributionDroit> lesAttributionsDroitUtilisateurs = new RalbenexList<AttributionDroit>();

            foreach (Droit d in lesDroits)
            {
                if (this.VerifierAutorisation(idModuleAdministre, d.Code) == VerificationAutorisation.AutorisationAcceptee)
                {
                    if (d.ToutLeMonde)
                    {
                        lesAttributionsDroitUtilisateurs.Add(new AttributionDroit(d.Code, d.Libelle, "Tout le monde"));
                    }

                    if (this.DroitsUtilisateur.Contains(d))
                    {
                        lesAttributionsDroitUtilisateurs.Add(new AttributionDroit(d.Code, d.Libelle, "Attribution directe"));
                    }
                    else
                    {
                        foreach (Groupe g in this.Groupes)
                        {
                            if (g.Droits.Contains(d))
                            {
                                lesAttributionsDroitUtilisateurs.Add(new AttributionDroit(d.Code, d.Libelle, "Attribution par le groupe " + g.Nom));
                            }
                        }
                    }
                }
                else if (this.VerifierAutorisation(idModuleAdministre, d.Code).CodesPerimetres != null)
                {
                    AttributionDroit attributionDroit = new AttributionDroit(d.Code, d.Libelle, "Attribution par périmètre(s)");

                    foreach (string codePerimetre in this.VerifierAutorisation(idModuleAdministre, d.Code).CodesPerimetres)
                    {
                        Perimetre p = Perimetre.LoadFromCode(codePerimetre);

                        if (this.DroitsUtilisateurPerimetres[codePerimetre] != null && this.DroitsUtilisateurPerimetres[codePerimetre].Contains(d))
                        {
                            attributionDroit.AttributionsDroitPerimetre.Add(new AttributionDroitPerimetre(p.Code, p.Libelle, "Attribution directe"));
                        }
                        else
                        {
                            foreach (Groupe g in this.GroupesPerimetres[codePerimetre])
                            {
                                if (g.Droits.Contains(d))
                                {
                                    attributionDroit.AttributionsDroitPerimetre.Add(new AttributionDroitPerimetre(p.Code, p.Libelle, "Attribution par le groupe " + g.Nom));
                                }
                            }
                        }
                    }

                    lesAttributionsDroitUtilisateurs.Add(attributionDroit);
                }
            }

            return lesAttributionsDroitUtilisateurs;
        }

        /// <summary>
        /// Recharge les droits de l'utilisateur.
        /// </summary>
        public void ForcerRechargementDroits()
        {
            this.DroitsUtilisateur = null;
            this.DroitsUtilisateurPerimetres = null;
            _droits = null;
        }
        #endregion

        #region Méthodes statiques
        /// <summary>
        /// Obtient le nom affiché de l'utilisateur pour l'Id fourni en paramètre
        /// La première fois, l'IdUtilisateur est enregistré en cache pour limiter les chargements en base.
        /// </summary>
        /// <param name="idUtilisateur">Identifiant unique de l'utilisateur.</param>
        /// <returns>Le nom affiché de l'utilisateur.</returns>
        public static string ObtenirNomAffiche(Guid idUtilisateur)
        {
            lock (_nomAfficheCacheLock)
            {
                if (!_nomAfficheCache.ContainsKey(idUtilisateur))
                {
                    Utilisateur user = LoadInstanceFromId(idUtilisateur);
                    if (_nomAfficheCache == null)
                    {
                        return String.Empty;
                    }
                    else
                    {
                        _nomAfficheCache.Add(idUtilisateur, user == null ? String.Empty : user.NomAffiche);
                    }
                }
                return _nomAfficheCache[idUtilisateur];
            }
        }

        /// <summary>
        /// Renvoie l'utilisateur dont le login est passé en paramètre.
        /// </summary>
        /// <param name="username">Login de l'utilisateur.</param>
        /// <returns>Un utilisateur dont le login est passé en paramètre.</returns>
        public static Utilisateur Load(string username)
        {
            try
            {
                return LoadInstanceFromCustomFilter("LOGIN = " + SQLUtil.ToSql(username));
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors du chargement de l'utilisateur ayant pour login \"{0}\"", username), Ex);
            }
        }

        /// <summary>
        /// Renvoie la collection d'utilisateurs d'autres que les comptes Ralbenex.
        /// </summary>
        /// <returns>Collection d'utilisateurs.</returns>
        public static RalbenexList<Utilisateur> LoadAllSansCompteRalbenex()
        {
            try
            {
                return StoredObject<Utilisateur>.LoadCollection("RALBENEX = 0", "LOGIN ASC");
            }
            catch (Exception Ex)
            {
                throw new SecuNavException("Erreur lors du chargement des utilisateurs autres que les comptes Ralbenex", Ex);
            }
        }

        /// <summary>
        /// Identification d'un utilisateur sur l'application.
        /// </summary>
        /// <param name="login">Login de l'utilisateur.</param>
        /// <param name="motDePasse">MotDePasse de l'utilisateur.</param>
        /// <returns>Résultat de l'authentification de l'utilisateur (valide ou non).</returns>
        public static ResultatAuthentification Authentifier(string login, string motDePasse)
        {
            try
            {
                // Recherche de l'utilisateur.
                Utilisateur user = LoadInstanceFromCustomFilter<Utilisateur>("LOGIN = " + SQLUtil.ToSql(login));

                if ((user != null) && (user.CrypterMotDePasse(motDePasse) == user.MotDePasse))
                {
                    // Valide l'utilisateur.
                    return ValiderUtilisateur(user);
                }
                else
                {
                    Log.Write("SecuNav : Module sécurité", String.Format("Erreur d'authentification pour l'utilisateur \"{0}\". Mauvais nom d'utilisateur ou mot de passe.", login), LogType.Erreur);
                    return ResultatAuthentification.AuthentificationInvalide;
                }
            }
            catch (LogException)
            {
                throw;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'authentification de l'utilisateur ayant pour login \"{0}\"", login), Ex);
            }
        }

        /// <summary>
        /// Identification d'un utilisateur sur l'application à l'aide de son SID Windows.
        /// </summary>
        /// <param name="windowsSid">Identifiant de sécurité Windows.</param>
        /// <param name="loginAD">Spécifie s'il s'agit d'une authentification via l'AD ou non.</param>
        /// <param name="autoAssociation">Autorise ou non l'association automatique de la jeton d'authentifcation avec un utilisateur de l'application si celui-ci n'existait pas encore.</param>
        /// <returns>Résultat de l'authentification de l'utilisateur (valide ou non).</returns>
        public static ResultatAuthentification Authentifier(string windowsSid, bool loginAD = false, bool autoAssociation = false)
        {
            try
            {
                if (String.IsNullOrEmpty(windowsSid))
                {
                    return ResultatAuthentification.AuthentificationInvalide;
                }

                String personalFilter = String.Empty;

                if (loginAD)
                {
                    personalFilter = "ID_ACTIVE_DIRECTORY = " + SQLUtil.ToSql(windowsSid);
                }
                else
                {
                    personalFilter = "WINDOWS_SID = " + SQLUtil.ToSql(windowsSid);
                }

                Ralbenex.Common.Data.StoredObjectList<Utilisateur> lesUsers = LoadCollection(personalFilter, "DATE_DERNIERE_MODIF DESC");

                if ((lesUsers != null) && (lesUsers.Count > 0))
                {
                    foreach (Utilisateur user in lesUsers)
                    {
                        if ((loginAD && CollectionUtil.ArrayEquals(user.CrypterWindowsSid(windowsSid), user.IdActiveDirectoryVerif))
                            || (!loginAD && CollectionUtil.ArrayEquals(user.CrypterWindowsSid(windowsSid), user.WindowsSidVerif)))
                        {
                            // Valide l'utilisateur par le SID Windows
                            return ValiderUtilisateur(user);
                        }
                    }
                }
                else if (autoAssociation)
                {
                    SecurityIdentifier sid = new SecurityIdentifier(windowsSid);
                    //On trasforme le sid en nom de compte ex: NomDomaine\NomUtilisateur
                    NTAccount ntAccount = (NTAccount)sid.Translate(typeof(NTAccount));
                    string strAccount = ntAccount.ToString();
                    //Pour le login on reprend ce qu'il y a a droite du "\"
                    int idx = strAccount.IndexOf('\\');
                    string strLogin = strAccount.Substring(idx + 1);
                    Utilisateur user = Load(strLogin);
                    if (user != null)
                    {
                        ResultatAuthentification result = ValiderUtilisateur(user);
                        if (result == ResultatAuthentification.AuthentificationValide)
                        {
                            user.RenseignerIdActiveDirectory(windowsSid);
                            user.Save();
                        }
                        // Valide l'utilisateur par le SID Windows
                        return result;
                    }
                    //on pense au premier Login Domaine.User avec le nom de l'utilisateur
                    idx = strAccount.IndexOf('.');
                    string strNom = strAccount.Substring(idx + 1);
                    Ralbenex.Common.Data.StoredObjectList<Utilisateur> list = LoadCollection("NOM = " + SQLUtil.ToSql(strNom), null);
                    if (list != null && list.Count == 1)
                    {
                        user = list[0];
                        ResultatAuthentification result = ValiderUtilisateur(user);
                        if (result == ResultatAuthentification.AuthentificationValide)
                        {
                            user.RenseignerIdActiveDirectory(windowsSid);
                            user.Save();
                        }
                        // Valide l'utilisateur par le SID Windows
                        return result;
                    }
                }

                return ResultatAuthentification.AuthentificationInvalide;
            }
            catch (LogException)
            {
                throw;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'authentification de l'utilisateur ayant pour SID Windows \"{0}\"", windowsSid), Ex);
            }
        }

        /// <summary>
        /// Renvoi un mot de passe en clair à partir du login de l'utilisateur
        /// </summary>
        /// <param name="login">login d'un utilisateur</param>
        /// <returns>la chaine de caractère contenant le mot de passe ou une exception si le formatage a généré une erreur</returns>
        public static String ObtenirMotDePasseEnClair(string login)
        {
            Utilisateur user = LoadInstanceFromCustomFilter("login = " + SQLUtil.ObjectValueToSqlString(login));
            if (user == null)
            {
                throw new ExceptionMetier("Utilisateur inconnu");
            }
            switch (user.FormatMotDePasse)
            {
                case FormatMotDePasse.Clair:
                    return user.MotDePasse;
                case FormatMotDePasse.Crypte:
                    return user.DecrypterMotDePasse();
                default:
                    throw new ExceptionMetier("Le format de mot de passe ne permet pas de le décrypter");
            }
        }

        /// <summary>
        /// Identification forcée d'un utilisateur sur l'application.
        /// </summary>
        /// <param name="login">Login de l'utilisateur.</param>
        /// <returns>Résultat de l'authentification de l'utilisateur (valide ou non).</returns>
        public static ResultatAuthentification ForcerAuthentification(string login)
        {
            try
            {
                // Recherche de l'utilisateur.
                Utilisateur user = LoadInstanceFromCustomFilter<Utilisateur>("LOGIN = " + SQLUtil.ToSql(login));
                if (user != null)
                {
                    // Vérifie si le compte est activé.
                    if (user.Desactive)
                    {
                        return ResultatAuthentification.CompteDesactive;
                    }

                    // Vérifie si le compte est verrouillé.
                    if (user.Verrouille)
                    {
                        return ResultatAuthentification.CompteVerrouille;
                    }

                    // Valide l'utilisateur
                    ChargerUtilisateurAuthentifié(user);

                    return ResultatAuthentification.AuthentificationValide;
                }
                else
                {
                    Log.Write("SecuNav : Module sécurité", String.Format("Erreur d'authentification pour l'utilisateur \"{0}\". Ce nom d'utilisateur est inconnu.", login), LogType.Erreur);
                    return ResultatAuthentification.AuthentificationInvalide;
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'authentification de l'utilisateur ayant pour login \"{0}\"", login), Ex);
            }
        }

        /// <summary>
        /// Renvoie l'utilisateur connecté.
        /// </summary>
        /// <returns>L'utilisateur connecté.</returns>
        public static Utilisateur ObtenirUtilisateurConnecte()
        {
            return UtilisateurConnecte;
        }

        /// <summary>
        /// Obtient les utilisateurs ayant le droit dont le code est passé en paramètre sur tout le contenu.
        /// </summary>
        /// <param name="codeModule">Code du module.</param>
        /// <param name="codeDroit">Code du droit.</param>
        /// <returns>Une collection d'utilisateurs.</returns>
        public static Ralbenex.Common.Data.StoredObjectList<Utilisateur> ObtenirUtilisateursAyantDroit(string codeModule, string codeDroit)
        {
            try
            {
                Droit droit = Droit.LoadFromCode(codeModule, codeDroit);
                if (droit == null)
                {
                    return new Ralbenex.Common.Data.StoredObjectList<Utilisateur>();
                }
                else if (droit.ToutLeMonde)
                {
                    return Utilisateur.LoadAll();
                }
                else
                {
                    Ralbenex.Common.Data.StoredObjectList<Utilisateur> utilisateurs = droit.Utilisateurs;

                    foreach (Groupe g in droit.Groupes)
                    {
                        foreach (Utilisateur u in g.Utilisateurs)
                        {
                            if (!utilisateurs.Contains(u))
                            {
                                utilisateurs.Add(u);
                            }
                        }
                    }
                    return utilisateurs;
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'obtention des utilisateurs qui ont le droit de code \"{0}\" dans le module de code \"{1}\"", codeDroit, codeModule), Ex);
            }
        }

        /// <summary>
        /// Obtient les utilisateurs ayant le droit dont le code est passé en paramètre sur un périmètre.
        /// </summary>
        /// <param name="codeModule">Code du module.</param>
        /// <param name="codeDroit">Code du droit.</param>
        /// <param name="codePerimetre">Code du périmètre.</param>
        /// <returns>Une collection d'utilisateurs.</returns>
        public static Ralbenex.Common.Data.StoredObjectList<Utilisateur> ObtenirUtilisateursAyantDroit(string codeModule, string codeDroit, string codePerimetre)
        {
            try
            {
                Droit droit = Droit.LoadFromCode(codeModule, codeDroit);
                if (droit == null)
                {
                    return new Ralbenex.Common.Data.StoredObjectList<Utilisateur>();
                }
                else if (droit.ToutLeMonde)
                {
                    return Utilisateur.LoadAll();
                }
                else
                {
                    Ralbenex.Common.Data.StoredObjectList<Utilisateur> utilisateurs = new Ralbenex.Common.Data.StoredObjectList<Utilisateur>();
                    PerimetreCollection<Utilisateur> chargementUtilisateurPerimetre = droit.UtilisateursPerimetre;

                    if (chargementUtilisateurPerimetre.ContainsKey(codePerimetre))
                    {
                        utilisateurs = chargementUtilisateurPerimetre[codePerimetre];
                    }

                    foreach (Groupe g in droit.Groupes)
                    {
                        if (g.UtilisateursPerimetres.ContainsKey(codePerimetre))
                        {
                            foreach (Utilisateur u in g.UtilisateursPerimetres[codePerimetre])
                            {
                                if (!utilisateurs.Contains(u))
                                {
                                    utilisateurs.Add(u);
                                }
                            }
                        }
                    }

                    return utilisateurs;
                }
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de l'obtention des utilisateurs qui ont le droit de code \"{0}\" dans le module de code \"{1}\"", codeDroit, codeModule), Ex);
            }
        }

        /// <summary>
        /// Permet d'obtenir un utilisateur grâce à son login.
        /// </summary>
        /// <param name="login">Login de l"utilisateur.</param>
        /// <returns>L'utilisateur.</returns>
        public static Utilisateur ObtenirUtilisateurAvecLogin(string login)
        {
            return LoadInstanceFromCustomFilter("LOGIN = " + SQLUtil.ToSql(login));
        }

        /// <summary>
        /// Permet d'obtenir un utilisateur grâce à son SID.
        /// </summary>
        /// <param name="SID">SID de l'utilisateur.</param>
        /// <returns>L'utilisateur.</returns>
        public static Utilisateur ObtenirUtilisateurAvecSID(string SID)
        {
            return LoadInstanceFromCustomFilter("ID_ACTIVE_DIRECTORY = " + SQLUtil.ToSql(SID));
        }

        /// <summary>
        /// Deconnecte l'utilisateur connecté.
        /// </summary>
        public static void DeconnecterUtilisateurConnecte()
        {
            UtilisateurConnecte.Deconnecter();

            // Recherche du type de session.
            if (HttpContext.Current == null)
            {
                _utilisateurConnecte = null;
                System.Threading.Thread.CurrentPrincipal = null;
            }
            else
            {
                HttpContext.Current.Session["UtilisateurConnecte"] = null;
            }

            _UtilisateursMetiers = null;
        }
        #endregion

        #region Public Readonly
        /// <summary>
        /// Vérifie la disponibilité du login proposé en base
        /// </summary>
        /// <param name="login">Login potentiel à vérifier.</param>
        /// <param name="transaction">Transaction pendant laquelle la vérification est effectuée.</param>
        /// <returns>Vrai si c'est le cas, sinon faux.</returns>
        public bool VerifierDisponibiliteLogin(string login, DataTransaction transaction)
        {
            try
            {
                return Count("LOGIN = " + SQLUtil.ToSql(login) + " AND ID_UTILISATEUR <> " + SQLUtil.ObjectValueToSqlString(this.Id), transaction) == 0;
            }
            catch (Exception Ex)
            {
                throw new SecuNavException(String.Format("Erreur lors de la vérification de la disponibilité du login \"{0}\"", login), Ex);
            }
        }
        public bool VerifierDisponibiliteLogin(string login)
        {
            return VerifierDisponibiliteLogin(login, null);
        }
        #endregion

        protected override void OnAfterDelete(DataTransactionEventArgs e)
        {
            Log.Write("SecuNav : Module sécurité", String.Format("L'utilisateur \"{0} (login {1})\" a été supprimé.", NomAffiche, Login), LogType.Technique);
        }

        #region IIdentity Membres

        /// <summary>
        /// Type d'authentification.
        /// </summary>
        public string AuthenticationType
        {
            get { return "Authentification Ralbenex"; }
        }

        /// <summary>
        /// Vrai si l'utilisateur est authentifié.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return _isAuthenticated; }
        }

        /// <summary>
        /// Login du principal.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string Name
        {
            get { return Login; }
        }

        #endregion

        /// <summary>
        /// Sauvegarde l'utilisateur.
        /// </summary>
        /// <param name="transaction">Transaction.</param>
        public override void Save(DataTransaction transaction)
        {
            if (_isBeingSaved)
            {
                // On retourne tout de suite car on sauvegarde 2 fois l'utilisatur.
                return;
            }

            _isBeingSaved = true;

            try
            {
                base.Save(transaction);

                if (DroitsUtilisateurPerimetres != null) // Sinon les droit de l'utilisateur n'ont pas besoin d'être sauvegardés.
                {
                    DroitsUtilisateurPerimetres.Save(transaction);
                }

                if (GroupesPerimetres != null) // Sinon les droit de l'utilisateur n'ont pas besoin d'être sauvegardés.
                {
                    GroupesPerimetres.Save(transaction);
                }
            }
            finally
            {
                _isBeingSaved = false;
            }
        }

        /// <summary>
        /// Obtient un utilisateur grâce à son jeton de session + renouvel le jeton de session associé à ce compte
        /// </summary>
        /// <param name="jetonSession">Jeton de session</param>
        /// <returns>L'utilisateur.</returns>
        public static Utilisateur ObtenirUtilisateurAvecJetonSessionPuisRenouvelerJetonSession(String jetonSession)
        {
            try
            {
                Utilisateur utilisateur = LoadInstanceFromCustomFilter(String.Format("JETON_SESSION = '{0}'", new Guid(jetonSession).ToString()));
                if (utilisateur != null)
                {
                    utilisateur.ObtenirPuisRenouvelerJetonDeSession();
                }

                return utilisateur;
            }
            catch (Exception Ex)
            {
                Log.Write("SecuNav : Module sécurité", Ex);
                throw;
            }
        }

        /// <summary>
        /// Renouvel le jeton de session associé à ce compte pour tous les accès futurs, mais retourne la valeur du jeton en cours pour terminer la session avec l'utilisateur.
        /// </summary>
        /// <returns>Jeton de session valide pour mettre fin à la session</returns>
        public Guid ObtenirPuisRenouvelerJetonDeSession()
        {
            try
            {
                Guid jetonSessionEnCours = this.JetonSession;
                if (jetonSessionEnCours == Guid.Empty)
                {
                    jetonSessionEnCours = Guid.NewGuid();
                }

                this.JetonSession = Guid.NewGuid();
                this.Save();

                return jetonSessionEnCours;
            }
            catch (Exception Ex)
            {
                Log.Write("SecuNav : Module sécurité", Ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne le jeton de session de cet utilisateur
        /// </summary>
        /// <returns>Jeton de session valide pour mettre fin à la session</returns>
        public Guid ObtenirJetonDeSession()
        {
            try
            {
                if (this.JetonSession == Guid.Empty)
                {
                    this.JetonSession = Guid.NewGuid();
                    this.Save();
                }

                return this.JetonSession;
            }
            catch (Exception Ex)
            {
                Log.Write("SecuNav : Module sécurité", Ex);
                throw;
            }
        }
    }
}
