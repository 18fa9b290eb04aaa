using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Gestionnaire de navigation d'une session : instancie l'écran demandé (AssemblyUsercontrol/TypeUsercontrol de
    /// l'Ecran) dans ConteneurEcran après contrôle des droits de l'utilisateur connecté, et tient l'historique des
    /// écrans visités (Precedent / Suivant, retour après validation ou annulation).
    /// </summary>
    public class NavigationManager
    {
        private readonly List<EntreeHistorique> _historique = new List<EntreeHistorique>();
        private readonly EcransSession _ecrans;
        private Perimetre _perimetre;

        public NavigationManager(Control conteneurEcran, Module module)
        {
            ConteneurEcran = conteneurEcran;
            Module = module;
            Index = -1;
            EnableCtrl = true;
            PremierChargementBarrePrincipale = true;
            _ecrans = new EcransSession(this);
        }

        #region Evènements
        public event EventHandler NavigationStarted;
        public event EventHandler NavigationFinished;
        public event EventHandler EcranChanged;
        public event EventHandler PerimetreChanged;
        public event NavigationDemandeeEventHandler NewSessionDemandee;
        #endregion

        #region Propriétés
        /// <summary>La fenêtre principale du programme (boutons par défaut, parent des panneaux quasi modaux).</summary>
        public static Form FormPrincipaleApplication { get; set; }

        /// <summary>Le contrôle qui reçoit l'écran courant.</summary>
        public Control ConteneurEcran { get; set; }

        /// <summary>Le module dont les écrans et les droits sont lus (son Id est le code du module).</summary>
        public Module Module { get; set; }

        private string CodeModule { get { return Module == null ? null : Module.Id; } }

        /// <summary>La session à laquelle les écrans sont rattachés (ControlSession).</summary>
        public UCSecuNavSessionBase Session { get; set; }

        public Perimetre Perimetre
        {
            get { return _perimetre; }
            set
            {
                _perimetre = value;
                if (PerimetreChanged != null) PerimetreChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Les écrans du module, par code (lus une fois puis gardés).</summary>
        public EcransSession Ecrans { get { return _ecrans; } }

        public List<EntreeHistorique> Historique { get { return _historique; } }

        /// <summary>La position de l'écran courant dans l'historique, -1 avant la première navigation.</summary>
        public int Index { get; private set; }

        /// <summary>Nombre de traitements d'écran en cours (sauvegarde, rafraîchissement...).</summary>
        public int CompteurNavigations { get; set; }

        /// <summary>False tant que Ctrl ne doit pas ouvrir une nouvelle session.</summary>
        public bool EnableCtrl { get; set; }

        public bool PremierChargementBarrePrincipale { get; set; }

        /// <summary>Remplace la question de sauvegarde posée par les écrans.</summary>
        public Func<string, DialogResult> PersonnaliserDemandeSauvegarde { get; set; }

        public UCSecuNavEcranBase UserControlCourant { get; private set; }

        public Ecran EcranCourant { get { return Index >= 0 && Index < _historique.Count ? _historique[Index].Ecran : null; } }
        #endregion

        #region Navigation
        public void DemanderNewSession(NavigationDemandeeArgs e)
        {
            if (NewSessionDemandee != null) NewSessionDemandee(this, e);
        }

        public bool Naviguer(Ecran ecran, Hashtable parametres, bool gardeContexte, int depile, string codeNavigation)
        {
            return Naviguer(ecran, int.MinValue, null, parametres, TypeNavigation.Ecran, gardeContexte, depile, codeNavigation, true, null, TypeTreatment.Demander, TypeTreatment.Demander);
        }

        /// <summary>Revient à une entrée de l'historique.</summary>
        public bool Naviguer(int indexHistorique, string codeNavigation)
        {
            if (indexHistorique < 0 || indexHistorique >= _historique.Count) return false;
            return Naviguer(null, indexHistorique, null, null, TypeNavigation.Ecran, false, 0, codeNavigation, true, null, TypeTreatment.Demander, TypeTreatment.Demander);
        }

        /// <summary>
        /// Navigue dans un sens : Precedent / Suivant dans l'historique ; Valider, ValiderEcran, Ok,
        /// FermerFenetreEtSauvegarder sauvegardent l'écran puis reviennent au précédent ; Annuler, AnnulerEcran,
        /// Retour, FermerFenetreEtAnnuler annulent et reviennent ; AnnulerTout revient au premier écran ;
        /// Quitter et FermerSession ferment l'écran courant.
        /// </summary>
        public bool Naviguer(TypeNavigation typeNavigation)
        {
            switch (typeNavigation)
            {
                case TypeNavigation.Precedent:
                    return Index > 0 && Naviguer(Index - 1, null);
                case TypeNavigation.Suivant:
                    return Index + 1 < _historique.Count && Naviguer(Index + 1, null);
                case TypeNavigation.Valider:
                case TypeNavigation.ValiderEcran:
                case TypeNavigation.Ok:
                case TypeNavigation.FermerFenetreEtSauvegarder:
                case TypeNavigation.SortieAvecValeur:
                    if (UserControlCourant != null && !UserControlCourant.SauvegarderEcran()) return false;
                    return Revenir();
                case TypeNavigation.Annuler:
                case TypeNavigation.AnnulerEcran:
                case TypeNavigation.Retour:
                case TypeNavigation.FermerFenetreEtAnnuler:
                    if (UserControlCourant != null) UserControlCourant.Annuler();
                    return Revenir();
                case TypeNavigation.AnnulerTout:
                    if (UserControlCourant != null) UserControlCourant.Annuler();
                    return _historique.Count > 0 && Naviguer(0, null);
                case TypeNavigation.Quitter:
                case TypeNavigation.FermerSession:
                    Fermer();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Revient à l'écran précédent, l'écran quitté sortant de l'historique.</summary>
        private bool Revenir()
        {
            if (Index <= 0) return true;
            int quitte = Index;
            bool ok = Naviguer(Index - 1, null);
            if (ok && quitte < _historique.Count)
            {
                _historique[quitte].UserControlInstancie = null;
                _historique.RemoveRange(quitte, _historique.Count - quitte);
            }
            return ok;
        }

        /// <summary>
        /// Affiche un écran (ou l'entrée indexHistorique de l'historique quand l'écran est null) : demande la
        /// sauvegarde de l'écran modifié qu'on quitte, vérifie le droit de l'utilisateur connecté sur l'écran,
        /// instancie son contrôle et l'initialise avec les paramètres.
        /// </summary>
        public bool Naviguer(Ecran ecran, int indexHistorique, EntreeHistorique entree, Hashtable parametres, TypeNavigation typeNavigation,
            bool gardeContexte, int depile, string codeNavigation, bool repositionnerBarrePrincipale, ElementNavigation elementNavigation,
            TypeTreatment ecransPrecedents, TypeTreatment ecransSuivants)
        {
            if (ecran == null && entree == null && (indexHistorique < 0 || indexHistorique >= _historique.Count)) return false;
            if (UserControlCourant != null && !UserControlCourant.OnNaviguer(codeNavigation)) return false;
            if (!NotifierModifications()) return false;

            if (entree == null && ecran == null) entree = _historique[indexHistorique];
            if (entree != null) ecran = entree.Ecran;
            VerifierDroit(ecran);

            if (NavigationStarted != null) NavigationStarted(this, EventArgs.Empty);
            CompteurNavigations++;
            try
            {
                bool nouvelleEntree = entree == null;
                if (nouvelleEntree)
                {
                    entree = new EntreeHistorique(ecran, parametres, gardeContexte, null, elementNavigation);
                    // Une navigation qui ne garde pas le contexte remplace les écrans suivants de l'historique.
                    if (Index + 1 < _historique.Count) _historique.RemoveRange(Index + 1, _historique.Count - Index - 1);
                    _historique.Add(entree);
                    Index = _historique.Count - 1;
                }
                else
                {
                    Index = _historique.IndexOf(entree);
                }

                UCSecuNavEcranBase controle = entree.UserControlInstancie ?? Instancier(ecran);
                controle.NavigationManager = this;
                controle.ControlSession = Session;
                controle.CodeEcran = ecran.Code;
                controle.ContextNavigation = new ContextNavigation
                {
                    EcranDestination = ecran, TypeNavigation = typeNavigation, IndexHistorique = Index, EntreeHistorique = entree,
                    Parametres = parametres, GardeContexte = gardeContexte, Depile = depile, CodeNavigation = codeNavigation,
                    RepositionnerBarrePrincipale = repositionnerBarrePrincipale, ElementPourPositionnementBarrePrincipale = elementNavigation,
                    EcransPrecedentsContexte = ecransPrecedents, EcransSuivantsContexte = ecransSuivants
                };
                if (entree.UserControlInstancie == null)
                {
                    controle.Initialiser(entree.ParametresInitialisation);
                    entree.UserControlInstancie = controle;
                }
                else if (parametres != null)
                {
                    controle.RecupererParametres(parametres);
                }
                controle.RenseignerHistorique(entree, true);
                Afficher(controle);
            }
            finally
            {
                CompteurNavigations--;
            }
            if (EcranChanged != null) EcranChanged(this, EventArgs.Empty);
            if (NavigationFinished != null) NavigationFinished(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Refuse (SecuNavException) un écran que l'utilisateur connecté n'a pas le droit d'ouvrir.</summary>
        private void VerifierDroit(Ecran ecran)
        {
            if (ecran.ToutLeMonde) return;
            Utilisateur utilisateur = Utilisateur.ObtenirUtilisateurConnecte();
            if (utilisateur == null || utilisateur.VerifierAutorisation(CodeModule, ecran).Code == CODE_VERIFICATION_AUTORISATION.REFUSEE)
                throw new SecuNavException(string.Format("L'accès à l'écran \"{0}\" n'est pas autorisé.", ecran.Code));
        }

        private static UCSecuNavEcranBase Instancier(Ecran ecran)
        {
            Type type = null;
            if (!string.IsNullOrEmpty(ecran.AssemblyUsercontrol))
            {
                Assembly assembly = null;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    if (a.GetName().Name == ecran.AssemblyUsercontrol) assembly = a;
                if (assembly == null) assembly = Assembly.Load(ecran.AssemblyUsercontrol);
                type = assembly.GetType(ecran.TypeUsercontrol, true);
            }
            else
            {
                type = Type.GetType(ecran.TypeUsercontrol, true);
            }
            return (UCSecuNavEcranBase)Activator.CreateInstance(type);
        }

        private void Afficher(UCSecuNavEcranBase controle)
        {
            if (UserControlCourant == controle) return;
            if (ConteneurEcran != null)
            {
                ConteneurEcran.SuspendLayout();
                if (UserControlCourant != null) ConteneurEcran.Controls.Remove(UserControlCourant);
                controle.Dock = DockStyle.Fill;
                ConteneurEcran.Controls.Add(controle);
                ConteneurEcran.ResumeLayout();
            }
            UserControlCourant = controle;
        }

        /// <summary>
        /// Demande la sauvegarde de l'écran courant modifié : Oui sauvegarde, Non abandonne les modifications,
        /// Annuler renvoie false (on reste sur l'écran).
        /// </summary>
        public bool NotifierModifications()
        {
            if (UserControlCourant == null || !UserControlCourant.IsChanged) return true;
            switch (UserControlCourant.DemanderSauvegarde())
            {
                case DialogResult.Yes: return UserControlCourant.SauvegarderEcran();
                case DialogResult.No: UserControlCourant.Annuler(); return true;
                default: return false;
            }
        }

        private void Fermer()
        {
            if (UserControlCourant == null) return;
            UserControlCourant.OnBeforeControlDisposed();
            if (ConteneurEcran != null) ConteneurEcran.Controls.Remove(UserControlCourant);
            UserControlCourant = null;
        }

        /// <summary>Libère les écrans de l'historique.</summary>
        public void LibererRessources()
        {
            Fermer();
            foreach (EntreeHistorique e in _historique)
                if (e.UserControlInstancie != null) e.UserControlInstancie.Dispose();
            _historique.Clear();
            Index = -1;
        }

        /// <summary>Passe la fenêtre principale en plein écran, ou la restaure.</summary>
        public void SetFullScreen()
        {
            Form f = FormPrincipaleApplication;
            if (f == null) return;
            f.WindowState = f.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }
        #endregion

        /// <summary>Les écrans du module de la navigation, par code.</summary>
        public class EcransSession
        {
            private readonly NavigationManager _owner;
            private readonly Dictionary<string, Ecran> _cache = new Dictionary<string, Ecran>();
            internal EcransSession(NavigationManager owner) { _owner = owner; }

            public Ecran this[string codeEcran]
            {
                get
                {
                    Ecran ecran;
                    if (!_cache.TryGetValue(codeEcran, out ecran))
                    {
                        ecran = Ecran.LoadInstanceFromCode(_owner.CodeModule, codeEcran);
                        if (ecran != null) _cache[codeEcran] = ecran;
                    }
                    return ecran;
                }
            }

            /// <summary>Adds a screen known to the program (not read from the base).</summary>
            public void Ajouter(Ecran ecran) { _cache[ecran.Code] = ecran; }
        }
    }
}
