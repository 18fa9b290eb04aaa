/*
 * Holds one history entry for a screen: the Ecran shown, its initialization parameters, whether
 * its context is kept, the active main-bar element, its labels and the user control built for it.
 * The Ecran setter links the cached control to the screen, so a control is not kept for a
 * different screen. ParametresInitialisation is created on first read, so callers can add
 * parameters without a null check.
 */
using System.Collections;

namespace Ralbenex.Common.SecuNav.WinUI
{
    public class EntreeHistorique
    {
        Ecran _ecran;
        string _libelle = "";
        string _libellePath = "";
        ElementNavigation _elementActifBarrePrincipale;
        bool _gardeContexte;
        string _libelleSession;
        Hashtable _parametresInitialisation;
        UCSecuNavEcranBase _userControlInstancie;

        public EntreeHistorique()
        {
        }

        /// <summary>
        /// Every value goes through its property setter. Because _ecran starts null here, setting
        /// Ecran never clears the control that is assigned right after it.
        /// </summary>
        public EntreeHistorique(Ecran ecran, Hashtable parametresInitialisation, bool gardeContexte, UCSecuNavEcranBase userControlInstancie, ElementNavigation elementActifBarrePrincipale)
        {
            Ecran = ecran;
            ParametresInitialisation = parametresInitialisation;
            GardeContexte = gardeContexte;
            UserControlInstancie = userControlInstancie;
            ElementActifBarrePrincipale = elementActifBarrePrincipale;
        }

        #region Properties

        public Ecran Ecran
        {
            get { return _ecran; }
            set
            {
                // Only a change from one non-null screen to a different non-null screen drops the
                // cached control. Setting the first screen, setting null, or setting the same
                // instance keeps it.
                if (_ecran != null
                    && value != null
                    && _ecran != value)
                {
                    UserControlInstancie = null;
                }

                _ecran = value;
            }
        }

        public ElementNavigation ElementActifBarrePrincipale
        {
            get { return _elementActifBarrePrincipale; }
            set { _elementActifBarrePrincipale = value; }
        }

        public bool GardeContexte
        {
            get
            {
                return _gardeContexte;
            }
            set
            {
                _gardeContexte = value;
            }
        }

        public string LibelleSession
        {
            get
            {
                return _libelleSession;
            }
            set
            {
                _libelleSession = value;
            }
        }

        public string Libelle
        {
            get { return _libelle; }
            set { _libelle = value; }
        }

        public string LibellePath
        {
            get { return _libellePath; }
            set { _libellePath = value; }
        }

        public Hashtable ParametresInitialisation
        {
            get
            {
                // The getter never returns null: a null field, including one set to null through
                // the setter, is replaced by a new empty Hashtable on the next read.
                if (_parametresInitialisation == null)
                {
                    _parametresInitialisation = new Hashtable();
                }
                return _parametresInitialisation;
            }
            set
            {
                _parametresInitialisation = value;
            }
        }

        #endregion

        #region Instance Properties

        public UCSecuNavEcranBase UserControlInstancie
        {
            get
            {
                return _userControlInstancie;
            }
            set
            {
                _userControlInstancie = value;
            }
        }
        #endregion
        public override string ToString()
        {
            // Needs Ecran to be set, since it calls ToString on it with no null check.
            return Ecran.ToString();
        }
    }
}
