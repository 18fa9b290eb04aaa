using System.Collections;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    ///  Navigation context when we call a control from an other control (OffLoadingControl)
    /// </summary>
    public class ContextNavigation
    {
        /// <summary>
        ///  Contextual navigation
        /// </summary>
        public bool IsNavigationContextuelle { get; set; }

        /// <summary>
        ///  Destination ecran (ecran called)
        /// </summary>

        public Ecran EcranDestination { get; set; }

        /// <summary>
        /// Type of navigation (Radio or click onglet)
        /// </summary>
        public TypeNavigation TypeNavigation { get; set; }

        /// <summary>
        /// Index of history where we will destacker the stack (to remove the temporaries offloadWindows)
        /// </summary>
        public int IndexHistorique { get; set; }

        /// <summary>
        ///  History element
        /// </summary>
        public EntreeHistorique EntreeHistorique { get; set; }

        /// <summary>
        ///  List of parameters ready for initialize
        /// </summary>
        public Hashtable Parametres { get; set; }

        /// <summary>
        ///  Keep context or not
        /// </summary>
        public bool GardeContexte { get; set; }

        /// <summary>
        /// Only stored here; nothing here reads it.
        /// </summary>
        public int Depile { get; set; }

        /// <summary>
        /// Code Navigation to activate code tab (to not delete if code not define)
        /// </summary>
        public string CodeNavigation { get; set; }

        /// <summary>
        /// Reposition the navigation bar. Here elementActif is set to the bottom navigation bar. Not always need (TabPageuc to UcEcran)
        /// </summary>
        public bool RepositionnerBarrePrincipale { get; set; }

        /// <summary>
        /// Element to reposition navigation bar
        /// </summary>
        public ElementNavigation ElementPourPositionnementBarrePrincipale { get; set; }

        /// <summary>
        /// Previous pages in the current group (dependant of context)
        /// </summary>
        public TypeTreatment EcransPrecedentsContexte { get; set; }

        /// <summary>
        ///  Next pages in the current group (dependant of context)
        /// </summary>
        public TypeTreatment EcransSuivantsContexte { get; set; }

        /// <summary>
        /// Usefull to recalcul if we are in or not
        /// </summary>
        public bool DansContexte { get; set; }
    }
}
