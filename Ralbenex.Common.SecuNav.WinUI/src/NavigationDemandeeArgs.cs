/*
 * Carries one navigation request from the code that raises it to the handlers that act on it. A
 * request holds the target screen and its parameter table, whether to keep the current context, a
 * navigation code, a Depile count, a history index or entry, a navigation kind, a new-session flag
 * and a perimeter. Each constructor fills only its own subset of these, and the rest keep the
 * defaults declared at the end of the class. Handlers can write back through the settable
 * properties, notably Cancel, because sender and handlers share the same instance.
 */
using System;
using System.Collections;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class NavigationDemandeeArgs : EventArgs 
    {
        #region Méthodes constructeurs
        /// <summary>
        /// Goes through the ElementNavigation setter rather than the field, so the screen,
        /// parameters, context flag, Depile and code are all copied out of elemNav here.
        /// </summary>
        public NavigationDemandeeArgs(ElementNavigation elemNav)
        {
            ElementNavigation = elemNav;
        }


        /// <summary>
        /// Starts with an empty Hashtable so handlers can read or add parameters at once. The
        /// history-index, history-entry and navigation-kind constructors leave Parametres null
        /// instead.
        /// </summary>
        public NavigationDemandeeArgs(Ecran ecran)
        {
            _ecran = ecran;
            _parametres = new Hashtable();
        }

        public NavigationDemandeeArgs(bool gardeContexte, Ecran ecran)
        {
            _ecran = ecran;
            _gardeContexte = gardeContexte;
            _parametres = new Hashtable();
        }

        /// <summary>
        /// Depile is stored as given, with no range check. Constructors that neither take it nor go
        /// through ElementNavigation leave it at 0.
        /// </summary>
        public NavigationDemandeeArgs(bool gardeContexte, Ecran ecran, string codeNavigation, int depile)
        {
            _ecran = ecran;
            _gardeContexte = gardeContexte;
            _parametres = new Hashtable();
            _codeNavigation = codeNavigation;
            _depile = depile;
        }

        /// <summary>
        /// The table is stored by reference, not copied, so later changes by the caller or a
        /// handler show on both sides. Passing null leaves Parametres null.
        /// </summary>
        public NavigationDemandeeArgs(Ecran ecran, Hashtable parametres)
        {
            _ecran = ecran;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(bool gardeContexte, Ecran ecran, Hashtable parametres)
        {
            _gardeContexte = gardeContexte;
            _ecran = ecran;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(Ecran ecran, Hashtable parametres, string codeNavigation)
        {
            _codeNavigation = codeNavigation;
            _ecran = ecran;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(bool gardeContexte, Ecran ecran, Hashtable parametres, string codeNavigation, int depile)
        {
            _gardeContexte = gardeContexte;
            _ecran = ecran;
            _parametres = parametres;
            _codeNavigation = codeNavigation;
            _depile = depile;
        }


        /// <summary>
        /// Resolves the screen from the module and screen codes through Ecran.LoadInstanceFromCode.
        /// Whatever that call returns or throws happens when the args are built, before any handler
        /// runs.
        /// </summary>
        public NavigationDemandeeArgs(string codeModule, string codeEcran)
        {
            _ecran = Ecran.LoadInstanceFromCode(codeModule, codeEcran);
            _parametres = new Hashtable();
        }

        public NavigationDemandeeArgs(string codeModule, bool gardeContexte, string codeEcran)
        {
            _gardeContexte = gardeContexte;
            _ecran = Ecran.LoadInstanceFromCode(codeModule, codeEcran);
            _parametres = new Hashtable();
        }

        public NavigationDemandeeArgs(string codeModule, string codeEcran, Hashtable parametres)
        {
            _ecran = Ecran.LoadInstanceFromCode(codeModule, codeEcran);
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(string codeModule, bool gardeContexte, string codeEcran, Hashtable parametres)
        {
            _gardeContexte = gardeContexte;
            _ecran = Ecran.LoadInstanceFromCode(codeModule, codeEcran);
            _parametres = parametres;
        }
        #endregion Méthodes constructeurs

        /// <summary>
        /// Targets a position in the history rather than a screen, so Ecran and Parametres stay
        /// null unless set afterwards.
        /// </summary>
        public NavigationDemandeeArgs(int indexHistorique)
        {
            _indexHistorique = indexHistorique;
        }

        public NavigationDemandeeArgs(EntreeHistorique entreeHistorique)
        {
            _entreeHistorique = entreeHistorique;
        }

        /// <summary>
        /// Private so that a bare back, forward, confirm or cancel step is only reached through the
        /// static properties below.
        /// </summary>
        private NavigationDemandeeArgs(TypeNavigation typeNavigation)
        {
            _typeNavigation = typeNavigation;
        }

        /// <summary>
        /// Unlike the private single-argument form, this one is public and also carries the
        /// keep-context flag.
        /// </summary>
        public NavigationDemandeeArgs(bool gardeContexte, TypeNavigation typeNavigation)
        {
            _gardeContexte = gardeContexte;
            _typeNavigation = typeNavigation;
        }

        public NavigationDemandeeArgs(int indexHistorique, Hashtable parametres)
        {
            _indexHistorique = indexHistorique;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(TypeNavigation typeNavigation, Ecran ecran, Hashtable parametres)
        {
            _typeNavigation = typeNavigation;
            _ecran = ecran;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(bool gardeContexte, TypeNavigation typeNavigation, Ecran ecran, Hashtable parametres)
        {
            _gardeContexte = gardeContexte;
            _typeNavigation = typeNavigation;
            _ecran = ecran;
            _parametres = parametres;
        }

        /// <summary>
        /// Only this constructor and the next set NewSession, and only the next also sets
        /// Perimetre. Every other request keeps NewSession false and Perimetre null unless assigned
        /// later.
        /// </summary>
        public NavigationDemandeeArgs(Ecran ecran, Hashtable parametres, bool newSession)
        {
            _newSession = newSession;
            _ecran = ecran;
            _parametres = parametres;
        }

        public NavigationDemandeeArgs(Ecran ecran, Hashtable parametres, bool newSession, Perimetre perimetre)
        {
            _newSession = newSession;
            _ecran = ecran;
            _parametres = parametres;
            _perimetre = perimetre;
        }

        #region Méthodes & propriétés
        public bool BarrePrincipalePositionnee
        {
            get { return _barrePrincipalePositionnee; }
            set { _barrePrincipalePositionnee = value; }
        }

        /// <summary>
        /// This class only stores the flag. It has an effect only where the raiser reads it back
        /// after invoking the handlers.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public string CodeNavigation
        {
            get { return _codeNavigation; }
            set { _codeNavigation = value; }
        }

        public int Depile
        {
            get { return _depile; }
            set { _depile = value; }
        }

        public ElementNavigation ElementNavigation
        {
            get { return _elementNavigation; }
            // Overwrites Ecran, Parametres, GardeContexte, Depile and CodeNavigation from value,
            // discarding anything set before. Setting those properties afterwards does not change
            // the stored element.
            set
            {
                _elementNavigation = value;
                // A null value throws here, after _elementNavigation has already been set to null.
                _ecran = value.EcranDestination;
                _parametres = value.Parametres;
                _gardeContexte = value.GardeContexte;
                _depile = value.Depile;
                _codeNavigation = value.Code;
            }
        }

        public Ecran Ecran
        {
            get { return _ecran; }
            set { _ecran = value; }
        }

        public TypeTreatment EcransPrecedentsContexte
        {
            get { return _ecransPrecedentsContexte; }
            set { _ecransPrecedentsContexte = value; }
        }

        public TypeTreatment EcransSuivantsContexte
        {
            get { return _ecransSuivantsContexte; }
            set { _ecransSuivantsContexte = value; }
        }

        public EntreeHistorique EntreeHistorique
        {
            get { return _entreeHistorique; }
            set { _entreeHistorique = value; }
        }

        public bool GardeContexte
        {
            get { return _gardeContexte; }
            set { _gardeContexte = value; }
        }

        public int IndexHistorique
        {
            get { return _indexHistorique; }
            set { _indexHistorique = value; }
        }

        public bool NewSession
        {
            get { return _newSession; }
            set { _newSession = value; }
        }

        public Hashtable Parametres
        {
            get { return _parametres; }
            set { _parametres = value; }
        }

        public Perimetre Perimetre
        {
            get { return _perimetre; }
            set { _perimetre = value; }
        }

        public TypeNavigation TypeNavigation
        {
            get { return _typeNavigation; }
            set { _typeNavigation = value; }
        }

        /// <summary>
        /// Returns a new instance on every read, so setting Cancel or another property on one
        /// request never carries over to the next use of Precedent. Suivant, ValiderEcran and
        /// AnnulerEcran behave the same way.
        /// </summary>
        public static NavigationDemandeeArgs Precedent
        {
            get
            {
                return new NavigationDemandeeArgs(TypeNavigation.Precedent);
            }
        }

        public static NavigationDemandeeArgs Suivant
        {
            get
            {
                return new NavigationDemandeeArgs(TypeNavigation.Suivant);
            }
        }

        public static NavigationDemandeeArgs ValiderEcran
        {
            get
            {
                return new NavigationDemandeeArgs(TypeNavigation.ValiderEcran);
            }
        }

        public static NavigationDemandeeArgs AnnulerEcran
        {
            get
            {
                return new NavigationDemandeeArgs(TypeNavigation.AnnulerEcran);
            }
        }
        #endregion Méthodes & propriétés

        #region Données privées
        bool _barrePrincipalePositionnee;
        bool _cancel;
        /// <summary>
        /// Starts as string.Empty, so CodeNavigation is non-null unless a constructor or the setter
        /// passes null explicitly.
        /// </summary>
        string _codeNavigation = string.Empty;
        int _depile;
        ElementNavigation _elementNavigation;
        Ecran _ecran;
        /// <summary>
        /// Both context treatments default to Demander. No constructor changes them, so only their
        /// setters do.
        /// </summary>
        TypeTreatment _ecransPrecedentsContexte = TypeTreatment.Demander;
        TypeTreatment _ecransSuivantsContexte = TypeTreatment.Demander;
        EntreeHistorique _entreeHistorique;
        bool _gardeContexte;
        /// <summary>
        /// int.MinValue rather than 0 lets a request built without a history index be told apart
        /// from one asking for index 0.
        /// </summary>
        int _indexHistorique = int.MinValue;
        bool _newSession;
        Hashtable _parametres;
        Perimetre _perimetre;
        /// <summary>
        /// Constructors that take no navigation kind leave this at the enum's zero value.
        /// </summary>
        TypeNavigation _typeNavigation;
        #endregion Données privées
    }
}
