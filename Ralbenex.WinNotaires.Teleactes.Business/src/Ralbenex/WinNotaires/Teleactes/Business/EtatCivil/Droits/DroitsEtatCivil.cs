/*
 * Wraps a stored civil-status rights record (EtatcivilDroitBase) in a bindable object that raises
 * PropertyChanged, adding the user's name, first name and category text copied from the matching
 * Utilisateur when loaded. Static loaders read every stored rights record and drop any that is
 * null or whose initials match no user, and two variants further filter on user and record
 * inactivity. A sync method walks the user list, deleting rights of inactive users and creating
 * missing rights for active ones, seeding the card DN from the AASE rights when one exists.
 * Setters backed by the wrapped record write straight into it without saving.
 */
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
using ZalsaRen.Common;
using System;
using System.ComponentModel;
using System.Linq;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.Droits
{
    public class DroitsEtatCivil : INotifyPropertyChanged
    {
        private readonly EtatcivilDroitBase _etatcivilDroitBase;
        /// <summary>
        /// Sentinel shown in place of an empty card DN and refused when written back.
        /// </summary>
        private const string RecupererDn = "Récupérer";

        public bool IsNotaire { get; set; }

        public EtatcivilDroitBase EtatcivilDroitBase => _etatcivilDroitBase;

        /// <summary>
        /// Nom, Prenom and Categorie live only in this object, not in the wrapped record, so
        /// changing them never reaches the stored row.
        /// </summary>
        private string _nom = string.Empty;
        public string Nom
        {
            get { return _nom; }
            set
            {
                if (_nom != value)
                {
                    _nom = value;
                    NotifyPropertyChanged(@"Nom");
                }
            }
        }

        private string _categorie = string.Empty;
        public string Categorie
        {
            get { return _categorie; }
            set
            {
                if (_categorie != value)
                {
                    _categorie = value;
                    NotifyPropertyChanged(@"Categorie");
                }
            }
        }

        private string _prenom = string.Empty;
        public string Prenom
        {
            get { return _prenom; }
            set
            {
                if (_prenom != value)
                {
                    _prenom = value;
                    NotifyPropertyChanged(@"Prenom");
                }
            }
        }

        public string DnCarteRealBinding
        {
            // Example: DnCarteReal null or "" returns "Récupérer"; a stored DN is returned as is.
            get { return string.IsNullOrEmpty(_etatcivilDroitBase.DnCarteReal) ? RecupererDn : _etatcivilDroitBase.DnCarteReal; }
            set
            {
                // Refusing the sentinel stops a control that echoes its displayed text from
                // storing "Récupérer" as a real DN; an empty string still passes and clears the
                // DN.
                if (_etatcivilDroitBase.DnCarteReal != value && value != RecupererDn)
                {
                    _etatcivilDroitBase.DnCarteReal = value;
                    NotifyPropertyChanged(@"DnCarteRealBinding");
                }
            }
        }

        /// <summary>
        /// Looked up again on every access from the current initials, so it follows changes to
        /// InitialesUtilisateur and can be null if the initials match no user.
        /// </summary>
        public Utilisateur Utilisateur => Utilisateur.GetUtilisateur(InitialesUtilisateur);

        public string InitialesUtilisateur
        {
            get { return _etatcivilDroitBase.InitialesUtilisateur; }
            set
            {
                if (_etatcivilDroitBase.InitialesUtilisateur != value)
                {
                    _etatcivilDroitBase.InitialesUtilisateur = value;
                    NotifyPropertyChanged(@"InitialesUtilisateur");
                }
            }
        }
    
        public bool Inactif
        {
            get { return _etatcivilDroitBase.Inactif; }
            set
            {
                if (_etatcivilDroitBase.Inactif != value)
                {
                    _etatcivilDroitBase.Inactif = value;
                    NotifyPropertyChanged(@"Inactif");
                }
            }
        }
    
        public bool CasierInactif
        {
            get { return _etatcivilDroitBase.CasierInactif; }
            set
            {
                if (_etatcivilDroitBase.CasierInactif != value)
                {
                    _etatcivilDroitBase.CasierInactif = value;
                    NotifyPropertyChanged(@"CasierInactif");
                }
            }
        }
        #region Constructor
        
        
        /// <summary>
        /// Private, so instances come only from GetDroitsFromDroitsBase, which fills the user
        /// fields.
        /// </summary>
        private DroitsEtatCivil(EtatcivilDroitBase etatCivilDroitBase)
        {
            _etatcivilDroitBase = etatCivilDroitBase;
        }
        
        #endregion
        
        #region Methods
        
        
        /// <summary>
        /// Returns null both for a null record and for initials with no matching user; GetAllDroits
        /// treats either as a record to skip.
        /// </summary>
        private static DroitsEtatCivil GetDroitsFromDroitsBase(EtatcivilDroitBase etatCivilDroit)
        {
            if (etatCivilDroit == null)
                return null;
            var returnValue = new DroitsEtatCivil(etatCivilDroit);
            var currentUtilisateur = Utilisateur.GetUtilisateur(etatCivilDroit.InitialesUtilisateur);
            if (currentUtilisateur == null)
                return null;
            returnValue.Nom = currentUtilisateur.Nom;
            returnValue.Prenom = currentUtilisateur.Prenom;
            // The category is stored as its description text, not the enum value.
            returnValue.Categorie = currentUtilisateur.Categorie.GetDescription();
            return returnValue;
        }
        
        public static DroitsEtatCivilCollection GetAllDroits()
        {
            var returnValue = new DroitsEtatCivilCollection();
            var droitsBase = EtatcivilDroitBaseCollection.GetDroits();
            foreach (var currentDroit in droitsBase)
            {
                var droit = GetDroitsFromDroitsBase(currentDroit);
                if (droit == null)
                    continue;
                returnValue.Add(droit);
            }
            return returnValue;
        }
        
        public static DroitsEtatCivilCollection GetAllDroitsUtilisateursActifs()
        {
            var returnValue = new DroitsEtatCivilCollection();
            // Each item's Utilisateur is fetched again here by initials; GetAllDroits already
            // dropped records whose initials match no user.
            foreach (var droit in GetAllDroits().Where(droit => droit.Utilisateur.Inactif == false))
            {
                returnValue.Add(droit);
            }
            return returnValue;
        }
    
        public static DroitsEtatCivilCollection GetAllDroitsUtilisateursActifsEtAaseDroitActif()
        {
            var returnValue = new DroitsEtatCivilCollection();
            // Keeps a record only when both the user and the rights record itself are active.
            foreach (var droit in GetAllDroits().Where(droit => droit.Utilisateur.Inactif == false && droit.Inactif == false))
            {
                returnValue.Add(droit);
            }
            return returnValue;
        }
        
        /// <summary>
        /// Saves a new record carrying only the initials, other fields left at their defaults; a
        /// failed Save throws ApplicationException, which stops the calling loop before the
        /// remaining users.
        /// </summary>
        private static void CreateDroitsFromInitialesType(string userInitiales, TypeUtilisateur categorie)
        {
            var newDroits = new EtatcivilDroitBase { 
                InitialesUtilisateur = userInitiales
            };
            if (!newDroits.Save())
                throw new ApplicationException("Erreur lors de la création des droits d'un utilisateur de la table 'etatcivd' !");
        }
    
        public static void CreateDroitsFromUtilisateursIfNotExists()
        {
            var utilisateurs = Utilisateurs.GetUtilisateurs();
            foreach (var utilisateur in utilisateurs)
            {
                // Users of category None are skipped entirely, so any rights they already have are
                // neither deleted nor changed.
                if (utilisateur.Categorie == TypeUtilisateur.None)
                {
                    continue;
                }
    
                EtatcivilDroitBase currentDroits = EtatcivilDroitBase.GetEtatcivildroit(utilisateur.Initiales);
                
                // Four cases: inactive with rights is deleted, active without rights is created,
                // inactive without rights and active with rights are left as they are.
                if (utilisateur.Inactif && currentDroits != null)
                {
                    currentDroits.Delete();
                }
                else if (currentDroits == null && utilisateur.Inactif == false)
                {
                    CreateDroitsFromInitialesType(utilisateur.Initiales, utilisateur.Categorie);
                    
                    var aaseDroits = AaseDroitBase.GetAasedroit(utilisateur.Initiales);
                    if (aaseDroits != null)
                    {
                        // Re-read after creation so the DN is written onto the row that was just
                        // saved.
                        var etatCivilDroitBase = EtatcivilDroitBase.GetEtatcivildroit(utilisateur.Initiales);
                        if (!string.IsNullOrEmpty(aaseDroits.DnCarteReal))
                        {
                            etatCivilDroitBase.DnCarteReal = aaseDroits.DnCarteReal;
                            etatCivilDroitBase.Save();
                        }
                    }
                }
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by the setters only after a value actually changes, with the property name as a
        /// string literal.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
