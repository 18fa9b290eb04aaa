/*
 * Presents a SecuNav user as a business object that can be stored and used as an IIdentity. Nearly
 * every property and method forwards to a privately held Utilisateur, and only the birth date is
 * kept on this object itself. The wrapped user is bound in one of two ways: by
 * InitialiserUtilisateur, which the constructor, most static loaders and the list conversion call,
 * or lazily by the private Utilisateur getter on first use. Binding copies the wrapped user's Id
 * into this object, so Id, equality and hashing follow the wrapped user; InitialiserUtilisateur
 * also relays its PropertyChanged events. Saving goes through OnValidateBeforeSave, which saves
 * the wrapped user in the same transaction.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Ralbenex.Common.Data;
using System.Security.Principal;

#endregion

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Classe metier contenant les informations de l'utilisateur
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.UTILISATEUR", "ID_UTILISATEUR", "Ralbenex.Common.SecuNav.Authentification", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class UtilisateurMetier : StoredObject<UtilisateurMetier, Guid>, IIdentity
    {
        /// <summary>
        /// The wrapped user is saved inside the DataTransaction carried by the event args, so its
        /// write and this object's own data share one transaction.
        /// </summary>
        protected override void OnValidateBeforeSave(DataTransactionEventArgs e)
        {
            // Reading the property here can itself load the stored user or create an empty one,
            // and that object is then what gets saved.
            if (Utilisateur != null)
            {
                Utilisateur.Save(e.DataTransaction);
                // Copies the flag the save left on the wrapped user; when a user is bound, the
                // CreatedInDb setter forwards to that same user.
                CreatedInDb = Utilisateur.CreatedInDb;
            }
        }

        #region Membres

        /// <summary>
        /// Set to true by the Utilisateur setter on any bind; once true, the lazy getter no longer
        /// reloads when the held user's Id differs from this.Id.
        /// </summary>
        private bool _initialisé;
        /// <summary>
        /// Backing field for the only value this class stores itself, in the column named by the
        /// StorageInfo attribute on DateNaissance.
        /// </summary>
        private DateTime? _dateNaissance;
        /// <summary>
        /// The wrapped SecuNav user; members go through the Utilisateur property rather than this
        /// field, so the lazy load or create happens first.
        /// </summary>
        private Utilisateur _utilisateur;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Creer un utilisateur
        /// </summary>
        public UtilisateurMetier()
        {
        }

        /// <summary>
        /// Creer un utilisateur a partir d'un utilisateur SecuNav
        /// </summary>
        /// <param name="utilisateur"></param>
        public UtilisateurMetier(Utilisateur utilisateur)
        {
            // A null argument binds nothing here, so the first use of any delegating member then
            // loads or creates the user through the lazy getter.
            InitialiserUtilisateur(utilisateur);
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Save state is forwarded to the wrapped user's flag, so this object and its user report
        /// one shared value; the base flag is only the null-branch fallback.
        /// </summary>
        public override bool CreatedInDb
        {
            get
            {
                if (Utilisateur == null)
                {
                    return base.CreatedInDb;
                }

                return Utilisateur.CreatedInDb;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.CreatedInDb = value;
                }
                else
                {
                    base.CreatedInDb = value;
                }
            }
        }

        /// <summary>
        /// Same forwarding as CreatedInDb: a change made through any delegating setter marks the
        /// wrapped user modified, and this object reports that flag.
        /// </summary>
        public override bool IsModified
        {
            get
            {
                if (Utilisateur == null)
                {
                    return base.IsModified;
                }

                return Utilisateur.IsModified;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.IsModified = value;
                }
                else
                {
                    base.IsModified = value;
                }
            }
        }

        /// <summary>
        /// Login and the string properties below read and write the wrapped user's values and hold
        /// no copy; any PropertyChanged the wrapped user raises for them is relayed under the same
        /// name by _utilisateur_PropertyChanged.
        /// </summary>
        public string Login
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Login;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Login = value;
                }
            }
        }

        public string Prenom
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Prenom;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Prenom = value;
                }
            }
        }

        public string Nom
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Nom;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Nom = value;
                }
            }
        }

        /// <summary>
        /// NomAffiche is also what ToString returns for this object.
        /// </summary>
        public string NomAffiche
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.NomAffiche;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.NomAffiche = value;
                }
            }
        }

        public string Code
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Code;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Code = value;
                }
            }
        }

        /// <summary>
        /// Unlike its neighbours, this value is held on this object and stored in the
        /// DATE_NAISSANCE column of the class's table, so it is saved with this object rather than
        /// with the wrapped user.
        /// </summary>
        [StorageInfo("DATE_NAISSANCE")]
        public DateTime? DateNaissance
        {
            get
            {
                return _dateNaissance;
            }
            set
            {
                // Nullable comparison: setting null over null, or the same date again, raises
                // nothing; only a different value, such as null replaced by a date, notifies
                // "DateNaissance".
                if (value != _dateNaissance)
                {
                    _dateNaissance = value;
                    NotifyChange("DateNaissance");
                }
            }
        }

        public string Description
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Description;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Description = value;
                }
            }
        }

        public string TelephoneFixe
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.TelephoneFixe;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.TelephoneFixe = value;
                }
            }
        }

        public string TelephoneInterne
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.TelephoneInterne;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.TelephoneInterne = value;
                }
            }
        }

        public string TelephonePortable
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.TelephonePortable;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.TelephonePortable = value;
                }
            }
        }

        public string Fax
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Fax;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Fax = value;
                }
            }
        }

        public string AutreTelephone
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.AutreTelephone;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.AutreTelephone = value;
                }
            }
        }

        public string Email
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Email;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Email = value;
                }
            }
        }

        public string SiteWeb
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.SiteWeb;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.SiteWeb = value;
                }
            }
        }

        public string Adresse
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Adresse;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Adresse = value;
                }
            }
        }

        public string CodePostal
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.CodePostal;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.CodePostal = value;
                }
            }
        }

        public string Ville
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Ville;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Ville = value;
                }
            }
        }

        public string Pays
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Pays;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Pays = value;
                }
            }
        }

        public string BoitePostale
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.BoitePostale;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.BoitePostale = value;
                }
            }
        }

        public string Cedex
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Cedex;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Cedex = value;
                }
            }
        }

        public string Fonction
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Fonction;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Fonction = value;
                }
            }
        }

        public string Service
        {
            get
            {
                if (Utilisateur == null)
                {
                    return null;
                }
                return Utilisateur.Service;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Service = value;
                }
            }
        }

        /// <summary>
        /// Boolean flags fall back to false and dates to DateTime.MinValue in the null branch, in
        /// the same way the string properties fall back to null.
        /// </summary>
        public bool Verrouille
        {
            get
            {
                if (Utilisateur == null)
                {
                    return false;
                }
                return Utilisateur.Verrouille;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Verrouille = value;
                }
            }
        }

        public bool Desactive
        {
            get
            {
                if (Utilisateur == null)
                {
                    return false;
                }
                return Utilisateur.Desactive;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Desactive = value;
                }
            }
        }

        /// <summary>
        /// Same forwarding as the other dates; only the null test is written the other way round.
        /// </summary>
        public DateTime DateDernierVerrouillage
        {
            get
            {
                if (Utilisateur != null)
                {
                    return Utilisateur.DateDernierVerrouillage;
                }
                return DateTime.MinValue;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DateDernierVerrouillage = value;
                }
            }
        }

        public DateTime DateDernierLogin
        {
            get
            {
                if (Utilisateur == null)
                {
                    return DateTime.MinValue;
                }
                return Utilisateur.DateDernierLogin;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DateDernierLogin = value;
                }
            }
        }

        public DateTime DateDernierChangementMdp
        {
            get
            {
                if (Utilisateur == null)
                {
                    return DateTime.MinValue;
                }
                return Utilisateur.DateDernierChangementMdp;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DateDernierChangementMdp = value;
                }
            }
        }

        /// <summary>
        /// Forwards the wrapped user's flag of the same name, false in the null branch.
        /// </summary>
        public bool Ralbenex
        {
            get
            {
                if (Utilisateur == null)
                {
                    return false;
                }
                return Utilisateur.Ralbenex;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.Ralbenex = value;
                }
            }
        }

        /// <summary>
        /// Constant label; it never touches the wrapped user, so reading it does not trigger a
        /// load.
        /// </summary>
        public string Type
        {
            get
            {
                return "Utilisateur";
            }
        }

        #region Hérité de StoredObject<Utilisateur>

        /// <summary>
        /// The column names for these two dates come from the class's StorageInfo attribute, but
        /// the values themselves are read and written on the wrapped user.
        /// </summary>
        public override System.DateTime DateCreation
        {
            get
            {
                if (Utilisateur == null)
                {
                    return DateTime.MinValue;
                }
                return Utilisateur.DateCreation;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DateCreation = value;
                }
            }
        }

        public override System.DateTime DateDerniereModif
        {
            get
            {
                if (Utilisateur == null)
                {
                    return DateTime.MinValue;
                }
                return Utilisateur.DateDerniereModif;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DateDerniereModif = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// True only when a bound user's MotDePasse is null; an empty password gives false here,
        /// unlike IsNullOrEmptyMotDePasse.
        /// </summary>
        protected virtual bool IsNullMotDePasse
        {
            get
            {
                if (Utilisateur == null)
                {
                    return false;
                }
                return Utilisateur.MotDePasse == null;
            }
        }

        /// <summary>
        /// Delegates to the wrapped user's IsNullOrEmtpyMotDePasse check, false in the null branch.
        /// </summary>
        public virtual bool IsNullOrEmptyMotDePasse
        {
            get
            {
                if (Utilisateur == null)
                {
                    return false;
                }
                return Utilisateur.IsNullOrEmtpyMotDePasse;
            }
        }

        /// <summary>
        /// Lazily supplies the wrapped SecuNav user, so every delegating member below goes through
        /// here. This getter never returns null: when no object is held, it loads the user stored
        /// under this Id, or creates an empty one when none exists.
        /// Reading a simple property can therefore allocate an object and subscribe to its events.
        /// </summary>
        private Utilisateur Utilisateur
        {
            get
            {
                // Loading runs only before the first bind: once _initialisé is set, a later Id
                // mismatch keeps the user already held.
                if (_utilisateur == null || _utilisateur.Id != this.Id)
                {
                    if (!_initialisé)
                    {
                        // The user stored under this.Id is bound when it exists. Otherwise
                        // InitialiserUtilisateur copies the new object's Id into this.Id, so this
                        // object's Id follows the freshly created user rather than the reverse.
                        Utilisateur utilisateurCharge = Utilisateur.LoadInstanceFromId(this.Id);
                        _utilisateur = utilisateurCharge ?? new Utilisateur();
                        InitialiserUtilisateur(_utilisateur);
                    }
                }

                // Reached when the setter was given null after a bind: an empty user is created
                // with this object's Id, and InitialiserUtilisateur copies that same Id back,
                // leaving this.Id unchanged.
                if (_utilisateur == null)
                {
                    _utilisateur = new Utilisateur();
                    _utilisateur.Id = this.Id;
                    InitialiserUtilisateur(_utilisateur);
                }

                return _utilisateur;
            }
            // Binding through the setter copies the user's Id into this object and marks it
            // initialised, but subscribes to no event; only InitialiserUtilisateur adds the change
            // relay.
            set
            {
                _utilisateur = value;
                if (_utilisateur != null)
                {
                    this.Id = _utilisateur.Id;
                }
                _initialisé = true;
            }
        }

        /// <summary>
        /// Read-only here: the list comes from the wrapped user and there is no setter to replace
        /// it.
        /// </summary>
        [PropertyStorageInfo(true)]
        public StoredObjectList<Groupe> Groupes
        {
            get
            {
                if (Utilisateur != null)
                {
                    return Utilisateur.Groupes;
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike Groupes, GroupesPerimetres and the two rights collections below have setters,
        /// which assign the value on the wrapped user.
        /// </summary>
        public PerimetreCollection<Groupe> GroupesPerimetres
        {
            get
            {
                if (Utilisateur != null)
                {
                    return Utilisateur.GroupesPerimetres;
                }
                return null;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.GroupesPerimetres = value;
                }
            }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<Droit> DroitsUtilisateur
        {
            get
            {
                if (Utilisateur != null)
                {
                    return Utilisateur.DroitsUtilisateur;
                }
                return null;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DroitsUtilisateur = value;
                }
            }
        }

        public PerimetreCollection<Droit> DroitsUtilisateurPerimetres
        {
            get
            {
                if (Utilisateur != null)
                {
                    return Utilisateur.DroitsUtilisateurPerimetres;
                }
                return null;
            }
            set
            {
                if (Utilisateur != null)
                {
                    Utilisateur.DroitsUtilisateurPerimetres = value;
                }
            }
        }

        #endregion

        #region Methodes privees

        /// <summary>
        /// Relays each change of the wrapped user under the same property name, so bindings on this
        /// object see edits made directly on the SecuNav user.
        /// </summary>
        private void _utilisateur_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyChange(e.PropertyName);
        }


        #endregion

        #region Methodes internes

        /// <summary>
        /// Binds a SecuNav user to this wrapper; null is ignored and leaves binding to the lazy
        /// getter.
        /// </summary>
        internal void InitialiserUtilisateur(Utilisateur utilisateur)
        {
            if (utilisateur != null)
            {
                // Events are suspended while the Id and the wrapped user are assigned, so those
                // intermediate assignments raise no per-property notifications.
                RaisePropertyChangedEvents = false;

                this.Id = utilisateur.Id;
                Utilisateur = utilisateur;

                RaisePropertyChangedEvents = true;
                // A single NotifyChange without a name follows once both are set; the getter call
                // on the next line then finds _utilisateur bound with a matching Id and just
                // returns it.
                NotifyChange();
                Utilisateur.PropertyChanged += new PropertyChangedEventHandler(_utilisateur_PropertyChanged);
            }
        }

        /// <summary>
        /// Null in gives null out. Otherwise the result keeps the list kind, a StoredObjectList
        /// when the source was one and a plain RalbenexList otherwise, with one new T per user in
        /// source order; for example, a StoredObjectList of 3 users yields a
        /// StoredObjectList&lt;T&gt; of 3 wrappers, and an empty source yields an empty list.
        /// </summary>
        private static RalbenexList<T> ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(RalbenexList<Utilisateur> listUtilisateurs) where T : UtilisateurMetier, new()
        {
            RalbenexList<T> listUtilisateurMetier = null;

            if (listUtilisateurs != null)
            {
                if (listUtilisateurs is StoredObjectList<Utilisateur>)
                {
                    listUtilisateurMetier = new StoredObjectList<T>();
                }
                else
                {
                    listUtilisateurMetier = new RalbenexList<T>();
                }

                T utilisateurMetier;
                foreach (Utilisateur utilisateur in listUtilisateurs)
                {
                    // T is created through its parameterless constructor, so binding is done
                    // afterwards with InitialiserUtilisateur rather than through the constructor
                    // that takes a Utilisateur.
                    utilisateurMetier = new T();
                    utilisateurMetier.InitialiserUtilisateur(utilisateur);
                    listUtilisateurMetier.Add(utilisateurMetier);
                }
            }
            return listUtilisateurMetier;
        }

        #endregion

        #region implementation de IIdentity

        /// <summary>
        /// These IIdentity members call the wrapped user without a null fallback; the lazy getter
        /// supplies a user, so the first call can load or create one.
        /// </summary>
        public string AuthenticationType
        {
            get
            {
                return Utilisateur.AuthenticationType;
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                return Utilisateur.IsAuthenticated;
            }
        }

        /// <summary>
        /// Hidden from code-completion lists through EditorBrowsable, yet still reachable through
        /// IIdentity.Name.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Name
        {
            get
            {
                return Utilisateur.Name;
            }
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Returns the bound object itself, loading or creating it first if needed; edits made on
        /// it show through this wrapper.
        /// </summary>
        public Utilisateur GetUtilisateurSecuNav()
        {
            return Utilisateur;
        }

        /// <summary>
        /// The authorisation overloads forward to the wrapped user; the null branch falls back to a
        /// refusal, AutorisationRefusee here and false for TesterAutorisation.
        /// </summary>
        public VerificationAutorisation VerifierAutorisation(string codeModule, string codeDroit)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.VerifierAutorisation(codeModule, codeDroit);
            }
            return VerificationAutorisation.AutorisationRefusee;
        }

        public VerificationAutorisation VerifierAutorisation(string codeModule, string codeDroit, string codePerimetre)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.VerifierAutorisation(codeModule, codeDroit, codePerimetre);
            }
            return VerificationAutorisation.AutorisationRefusee;
        }

        public VerificationAutorisation VerifierAutorisation(string codeModule, Ecran ecran)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.VerifierAutorisation(codeModule, ecran);
            }
            return VerificationAutorisation.AutorisationRefusee;
        }

        public bool TesterAutorisation(string codeModule, string codeDroit, string codePerimetre)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.TesterAutorisation(codeModule, codeDroit, codePerimetre);
            }
            return false;
        }

        public bool TesterAutorisation(string codeModule, string codeDroit)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.TesterAutorisation(codeModule, codeDroit);
            }
            return false;
        }

        public bool TesterAutorisation(Ecran ecran)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.TesterAutorisation(ecran);
            }
            return false;
        }

        /// <summary>
        /// Both this method and RenseignerWindowsSid pass the value straight to the wrapped user;
        /// this class adds no check of its own.
        /// </summary>
        public void ChangerMotDePasse(string nvMotDePasse)
        {
            if (Utilisateur != null)
            {
                Utilisateur.ChangerMotDePasse(nvMotDePasse);
            }
        }

        public void RenseignerWindowsSid(string windowsSid)
        {
            if (Utilisateur != null)
            {
                Utilisateur.RenseignerWindowsSid(windowsSid);
            }
        }

        /// <summary>
        /// Returns null in the null branch, as do ObtenirPerimetresPourLesquelsLUtilisateurALeDroit
        /// and the data readers below.
        /// </summary>
        public StoredObjectList<Groupe> ObtenirGroupesAuxquelsLutilisateurNappartientPas()
        {
            if (Utilisateur != null)
            {
                return Utilisateur.ObtenirGroupesAuxquelsLutilisateurNappartientPas();
            }
            return null;
        }

        public List<string> ObtenirPerimetresPourLesquelsLUtilisateurALeDroit(string codeDroit)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.ObtenirPerimetresPourLesquelsLUtilisateurALeDroit(codeDroit);
            }
            return null;
        }

        public bool VerifierMotDePasse(string motDePasse)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.VerifierMotDePasse(motDePasse);
            }
            return false;
        }

        /// <summary>
        /// Shows the wrapped user's display name; because this reads the Utilisateur property,
        /// calling ToString on an unbound object loads or creates its user.
        /// </summary>
        public override string ToString()
        {
            if (Utilisateur == null)
                return Id.ToString();

            return Utilisateur.NomAffiche;
        }

        /// <summary>
        /// The base comparison is tried first. Failing that, the exact runtime types must match, so
        /// a subclass instance never equals a plain UtilisateurMetier even when both have the same
        /// Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
                return true;

            if (obj == null || GetType() != obj.GetType())
                return false;

            // Compares the Ids as boxed objects, which for two Guids means value equality.
            return object.Equals(((UtilisateurMetier)obj).Id, this.Id);
        }

        /// <summary>
        /// Hashes only the Id, in line with Equals; since binding copies the wrapped user's Id into
        /// this object, the hash follows any Id a later bind brings in.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #region Méthodes GestionDonnees

        /// <summary>
        /// Values stored per key and module code are read and written on the wrapped user; both
        /// readers return null in the null branch.
        /// </summary>
        public string ObtenirDonnee(string cle, string codeModule)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.ObtenirDonnee(cle, codeModule);
            }
            return null;
        }

        public List<string> ObtenirDonnees(string cle, string codeModule)
        {
            if (Utilisateur != null)
            {
                return Utilisateur.ObtenirDonnees(cle, codeModule);
            }
            return null;
        }

        public void MettreAJourDonnee(string cle, string valeur, string codeModule)
        {
            if (Utilisateur != null)
            {
                Utilisateur.MettreAJourDonnee(cle, valeur, codeModule);
            }
        }

        public void MettreAJourDonnees(string cle, ICollection<string> valeurs, string codeModule)
        {
            if (Utilisateur != null)
            {
                Utilisateur.MettreAJourDonnees(cle, valeurs, codeModule);
            }
        }

        public void SupprimerDonnees(string cle, string codeModule)
        {
            if (Utilisateur != null)
            {
                Utilisateur.SupprimerDonnees(cle, codeModule);
            }
        }

        #endregion

        #endregion

        #region Methodes statiques

        /// <summary>
        /// Overloads without a transaction forward with null; the generic forms let a subclass
        /// receive instances of its own type.
        /// </summary>
        public static T LoadInstanceFromId<T>(Guid id) where T : UtilisateurMetier, new()
        {
            return LoadInstanceFromId<T>(id, null);
        }

        public static UtilisateurMetier LoadInstanceFromId(Guid id)
        {
            return LoadInstanceFromId(id, null);
        }

        /// <summary>
        /// The non-generic form is the generic one fixed to UtilisateurMetier.
        /// </summary>
        public static UtilisateurMetier LoadInstanceFromId(Guid id, DataTransaction transaction)
        {
            return LoadInstanceFromId<UtilisateurMetier>(id, transaction);
        }

        /// <summary>
        /// Charge une instance a partir d'une clause where a appliquer personnalisee
        /// (utilisation a vos risques et perils)
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        protected static UtilisateurMetier LoadInstanceFromCustomFilter(string whereClause)
        {
            // The custom-filter overloads all end in the generic form below, with null when no
            // transaction is given.
            return LoadInstanceFromCustomFilter(whereClause, null);
        }

        /// <summary>
        /// Charge une instance a partir d'une clause where a appliquer personnalisee
        /// (utilisation a vos risques et perils)
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        protected static UtilisateurMetier LoadInstanceFromCustomFilter(string whereClause, DataTransaction transaction)
        {
            return LoadInstanceFromCustomFilter<UtilisateurMetier>(whereClause, transaction);
        }

        /// <summary>
        /// Charge une instance a partir d'une clause where a appliquer personnalisee
        /// (utilisation a vos risques et perils)
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        protected internal static T LoadInstanceFromCustomFilter<T>(string whereClause) where T : UtilisateurMetier, new()
        {
            return LoadInstanceFromCustomFilter<T>(whereClause, null);
        }

        /// <summary>
        /// Charge une instance a partir d'une clause where a appliquer personnalisee
        /// (utilisation a vos risques et perils)
        /// </summary>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        protected internal static T LoadInstanceFromCustomFilter<T>(string whereClause, DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            // Returns null when no user matches the filter; otherwise, a new T bound to the loaded
            // user.
            T utilisateurMetier = null;
            // The where clause goes to Utilisateur's loader as is, so callers build and escape it
            // themselves.
            Utilisateur utilisateur = Utilisateur.LoadInstanceFromCustomFilter(whereClause, transaction);
            if (utilisateur != null)
            {
                utilisateurMetier = new T();
                utilisateurMetier.InitialiserUtilisateur(utilisateur);
            }
            return utilisateurMetier;
        }

        /// <summary>
        /// Loads every user through Utilisateur.LoadAll and wraps each one; the overloads differ
        /// only in the transaction and the target type.
        /// </summary>
        public static RalbenexList<UtilisateurMetier> LoadAll()
        {
            return LoadAll(null);
        }

        public static RalbenexList<UtilisateurMetier> LoadAll(DataTransaction transaction)
        {
            return LoadAll<UtilisateurMetier>(transaction);
        }

        public static RalbenexList<T> LoadAll<T>() where T : UtilisateurMetier, new()
        {
            return LoadAll<T>(null);
        }

        public static RalbenexList<T> LoadAll<T>(DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            // Each loaded user is wrapped in a new T by the conversion helper, which also maps a
            // null result to null.
            return ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(Utilisateur.LoadAll(transaction));
        }

        /// <summary>
        /// The non-generic paged overloads forward to the generic one with T fixed to
        /// UtilisateurMetier.
        /// </summary>
        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, int startIndex, int pageSize, ref int totalNbOfResults)
        {
            return LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, null);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, int startIndex, int pageSize, ref int totalNbOfResults, DataTransaction transaction)
        {
            return LoadCollection<UtilisateurMetier>(sqlQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, transaction);
        }

        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, int startIndex, int pageSize, ref int totalNbOfResults) where T : UtilisateurMetier, new()
        {
            return LoadCollection<T>(sqlQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, null);
        }

        /// <summary>
        /// startIndex and pageSize go straight to Utilisateur's loader, and totalNbOfResults is
        /// passed by ref, so any count that loader writes reaches the caller; only the returned
        /// users are wrapped.
        /// </summary>
        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, int startIndex, int pageSize, ref int totalNbOfResults, DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            RalbenexList<Utilisateur> listUtilisateurs = Utilisateur.LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, transaction);
            return ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(listUtilisateurs);
        }

        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName) where T : UtilisateurMetier, new()
        {
            return LoadCollection<T>(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }

        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName) where T : UtilisateurMetier, new()
        {
            return LoadCollection<T>(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }

        /// <summary>
        /// infosComplementairesColName, given as a list or a single name, goes to Utilisateur's
        /// matching loader, and the result is converted the same way.
        /// </summary>
        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName, DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            RalbenexList<Utilisateur> listUtilisateurs = Utilisateur.LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
            return ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(listUtilisateurs);
        }

        public static RalbenexList<T> LoadCollection<T>(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName, DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            RalbenexList<Utilisateur> listUtilisateurs = Utilisateur.LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
            return ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(listUtilisateurs);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName)
        {
            return LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName)
        {
            return LoadCollection(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName, DataTransaction transaction)
        {
            return LoadCollection<UtilisateurMetier>(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string sqlQuery, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName, DataTransaction transaction)
        {
            return LoadCollection<UtilisateurMetier>(sqlQuery, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
        }

        public static RalbenexList<T> LoadCollection<T>(string where, string orderBy) where T : UtilisateurMetier, new()
        {
            // The typed local makes the call bind to the overload that takes a DataTransaction.
            DataTransaction transaction = null;
            return LoadCollection<T>(where, orderBy, transaction);
        }

        public static RalbenexList<T> LoadCollection<T>(string where, string orderBy, DataTransaction transaction) where T : UtilisateurMetier, new()
        {
            // where and orderBy go to Utilisateur's loader unchanged.
            RalbenexList<Utilisateur> listUtilisateurs = Utilisateur.LoadCollection(where, orderBy, transaction);
            return ConvertirListeUtilisateurEnListeUtilisateurMetier<T>(listUtilisateurs);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string where, string orderBy)
        {
            return LoadCollection(where, orderBy, null);
        }

        public static RalbenexList<UtilisateurMetier> LoadCollection(string where, string orderBy, DataTransaction transaction)
        {
            return LoadCollection<UtilisateurMetier>(where, orderBy, transaction);
        }

        /// <summary>
        /// The connected user is resolved by Utilisateur, which also produces the T returned here.
        /// </summary>
        public static T ObtenirUtilisateurConnecte<T>() where T : UtilisateurMetier, new()
        {
            return Utilisateur.ObtenirUtilisateurConnecte<T>();
        }

        public static Utilisateur ObtenirUtilisateurConnecte()
        {
            // The global:: path names the Utilisateur type, not this class's private Utilisateur
            // property.
            return global::Ralbenex.Common.SecuNav.Utilisateur.ObtenirUtilisateurConnecte();
        }

        #region Load

        public static Utilisateur Load(string username)
        {
            // Unlike Load<T>, this returns the raw SecuNav user rather than a wrapper, and its
            // errors are not wrapped; the login goes through SQLUtil.ToSql before it is compared
            // with the LOGIN column.
            return Utilisateur.LoadInstanceFromCustomFilter("LOGIN = " + SQLUtil.ToSql(username));
        }

        public static T Load<T>(string username) where T : UtilisateurMetier, new()
        {
            // Any failure, in the filter or in the wrapper's creation, is rethrown as
            // SecuNavException naming the login, with the original exception as the inner one; no
            // match returns null.
            try
            {
                T oUserMetier = null;

                Utilisateur oUser = Utilisateur.LoadInstanceFromCustomFilter("LOGIN = " + SQLUtil.ToSql(username));
                if (oUser != null)
                {
                    oUserMetier = new T();
                    oUserMetier.InitialiserUtilisateur(oUser);
                }
                return oUserMetier;
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors du chargement de l'utilisateur ayant pour login \"{0}\"", username), e);
            }
        }

        public static ResultatAuthentification Authentifier(string login, string motDePasse)
        {
            // Sign-in with login and password is decided entirely by Utilisateur.Authentifier.
            return Utilisateur.Authentifier(login, motDePasse);
        }

        public static ResultatAuthentification Authentifier(string windowsSid)
        {
            // Sign-in by Windows SID; the two false flags are passed to Utilisateur.Authentifier
            // as they are.
            return Utilisateur.Authentifier(windowsSid, false, false);
        }

        public static ResultatAuthentification ForcerAuthentification(string login)
        {
            // Forwards only the login to Utilisateur.ForcerAuthentification; no password is
            // involved here.
            return Utilisateur.ForcerAuthentification(login);
        }

        public static void DeconnecterUtilisateurConnecte()
        {
            Utilisateur.DeconnecterUtilisateurConnecte();
        }

        #endregion

        #region VerifierDisponibiliteLogin

        /// <summary>
        /// The login counts as free when no other user row holds it, because the count leaves out
        /// this object's own Id. For example, checking "abc" for the user who already holds "abc"
        /// counts 0 and returns true, while for any other user it counts 1 and returns false.
        /// </summary>
        public bool VerifierDisponibiliteLogin(string login, DataTransaction transaction)

        {
            try
            {
                // Reads this.Id directly rather than the Utilisateur property, so no lazy bind
                // happens and an unbound object checks with whatever Id it holds.
                return global::Ralbenex.Common.Data.StoredObject<Utilisateur>.Count("LOGIN = " + SQLUtil.ToSql(login) + " AND ID_UTILISATEUR <> " + SQLUtil.ObjectValueToSqlString(this.Id), transaction) == 0;
            }
            catch (Exception e)
            {
                // Errors come back as SecuNavException carrying the login, with the original
                // exception inside.
                throw new SecuNavException(string.Format("Erreur lors de la vérification de la disponibilité du login \"{0}\"", login), e);
            }
        }

        public bool VerifierDisponibiliteLogin(string login)

        {
            return VerifierDisponibiliteLogin(login, null);
        }
        #endregion

        /// <summary>
        /// Permet de cloner l'objet en cours
        /// </summary>
        /// <param name="clonerIdentifiant">Spécifie si l'id doit être cloné aussi</param>
        /// <param name="clonerEnProfondeur">Spécifie si les objets fils doivent être clonés aussi</param>
        /// <returns>Le clone de l'objet en cours</returns>
        public override UtilisateurMetier Clone(bool clonerIdentifiant, bool clonerEnProfondeur)
        {
            // The base clone is made first, and then its wrapped user is replaced.
            UtilisateurMetier clone = base.Clone(clonerIdentifiant, clonerEnProfondeur);
            // A clone of this object's wrapped user, made with the same two flags, is bound
            // through the setter, which copies its Id into the clone and marks it initialised but
            // attaches no event relay.
            clone.Utilisateur = Utilisateur.Clone(clonerIdentifiant, clonerEnProfondeur);

            return clone;
        }

        #endregion
    }
}
