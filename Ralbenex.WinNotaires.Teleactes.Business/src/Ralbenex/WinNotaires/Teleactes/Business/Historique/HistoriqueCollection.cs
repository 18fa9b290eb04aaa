using System;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Historique
{
    /// <summary>
    /// Bindable list of history entries for one document or for several related documents.
    /// </summary>
    public class HistoriqueCollection : BindingList<Historique>
    {
        #region Accesseurs
        new public Historique this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        #endregion Accesseurs
        /// <summary>
        /// Méthode Equals surchargée pour comparer terme à terme les éléments de deux listes 
        /// </summary>
        /// <param name="obj">objet à comparer avec l'objet courant</param>
        /// <returns>Vrai si les objets sont égaux, faux sinon</returns>
        public override bool Equals(object obj)
        {
            // The cast throws InvalidCastException for a different type, and a null obj throws on
            // Count; elements are compared in order, so the same items in another order are not
            // equal.
            HistoriqueCollection oHist = (HistoriqueCollection)obj;
            if (oHist.Count != Count) return false;
            else
            {
                for (int index = 0; index < oHist.Count; index++)
                {
                    if (!this[index].Equals(oHist[index])) return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Méthode GetHashCode surchargée pour compléter Equals
        /// </summary>
        /// <returns>Le code HashCode</returns>
        public override int GetHashCode()
        {
            // Keeps the base identity hash, so two lists that are Equals can still hash
            // differently; avoid using them as dictionary keys.
            return base.GetHashCode();
        }
        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public HistoriqueCollection() { }
        /// <summary>
        /// Constructeur de la collection à partir du numéro de document (Tahist.Docnum)
        /// </summary>
        /// <param name="docNum">Numéro de document (-1 si document inexistant)</param>
        public HistoriqueCollection(decimal docNum)
        {
            // A negative docNum, such as -1 for no document, leaves the list empty without
            // touching storage.
            if (docNum >= 0M)
            {
                TahistCollection TaHistCour = TahistCollection.FromDocument(docNum);
                if (TaHistCour != null)
                {
                    foreach (Tahist TaHistData in TaHistCour)
                        Add(new Historique(TaHistData));
                }
            }
        }
        /// <summary>
        /// Constructeur de la collection à partir du numéro de document (Tahist.Docnum)
        /// </summary>
        /// <param name="docNum">Numéro de document (-1 si document inexistant)</param>
        /// <param name="typRecherche">Type des historiques à charger</param>
        public HistoriqueCollection(decimal docNum, TypeFlux typRecherche)
        {
            if (docNum >= 0M)
            {
                TahistCollection TaHistCour = TahistCollection.FromDocument(docNum);
                if (TaHistCour != null)
                {
                    foreach (Tahist TaHistData in TaHistCour)
                    {
                        int iTyp;
                        // Fluxid is stored as text; values that are not integers are skipped
                        // rather than raising an error.
                        if (Int32.TryParse(TaHistData.Fluxid, out iTyp)) 
                            if (iTyp == (int)typRecherche) Add(new Historique(TaHistData));
                    }
                }
            }
        }
        #endregion Constructeurs

        #region Methodes
        /// <summary>
        /// renvoit la liste des historiques pour toutes les formalités d'inscription
        /// tracées dans la table des inscriptions
        /// </summary>
        /// <param name="docNum">numéro interne de l'acte</param>
        /// <returns>les historiques</returns>
        public static HistoriqueCollection HistoriquesFormalitesInscript(decimal docNum)
        {
            HistoriqueCollection ListHistorique = new HistoriqueCollection();
            if (docNum >= 0M)
            {
                // Gathers the history of every formality registration linked to the deed, in the
                // order returned by storage; no duplicates are removed.
                InscriptCollection TaInscriptCol = InscriptCollection.FromDepDocNum(docNum, TypeInscript.Inscription);
                if (TaInscriptCol != null)
                {
                    foreach (Inscript TaInscript in TaInscriptCol)
                    {
                        TahistCollection TaHistCour = TahistCollection.FromDocument(TaInscript.NumeroDocument);
                        if (TaHistCour != null)
                        {
                            foreach (Tahist TaHistData in TaHistCour)
                                ListHistorique.Add(new Historique(TaHistData));
                        }
                    }
                }
            }
            return ListHistorique;
        }
        /// <summary>
        /// renvoit la liste des historiques pour toutes les demandes de 
        /// document dans la table service central
        /// </summary>
        /// <param name="docNum">numéro interne de l'acte</param>
        /// <returns>les historiques</returns>
        public static HistoriqueCollection HistoriquesFormalitesPVI(decimal docNum)
        {
            HistoriqueCollection ListHistorique = new HistoriqueCollection();
            if (docNum >= 0M)
            {
                // Same as above but for document requests in the central service table.
                PviCollection TaPviCol = PviCollection.FromDepDocNum(docNum);
                if (TaPviCol != null)
                {
                    foreach (Pvi TaPvi in TaPviCol)
                    {
                        TahistCollection TaHistCour = TahistCollection.FromDocument(TaPvi.NumeroDocument);
                        if (TaHistCour != null)
                        {
                            foreach (Tahist TaHistData in TaHistCour)
                                ListHistorique.Add(new Historique(TaHistData));
                        }
                    }
                }
            }
            return ListHistorique;
        }
        #endregion
    }
}
