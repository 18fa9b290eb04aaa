/*
 * Wraps DemCopie rows for display in a follow-up list. Each wrapper exposes the row's title, a
 * text description of its state and its document number, the file's title, and two values owned by
 * the list: a selection flag and an error message. DdeColToDdeSuivis turns a DemCopieCollection
 * into a BindingList of these wrappers.
 */
using System.ComponentModel;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.DdeCopie
{
    public class DdeCopieSuivi
    {
        #region Variables Privées

        private string _titreDossier = string.Empty;
        /// <summary>
        /// Every row starts selected.
        /// </summary>
        private bool _selection = true;
        private string _error = string.Empty;

        #endregion

        #region Objets Publiques
        public DemCopie DdeCopie;
        #endregion

        #region Constructeurs

        public DdeCopieSuivi(DemCopie ddeCopie)
        {
            DdeCopie = ddeCopie;
            // The file title is looked up once, at construction, so a later rename of the file
            // does not show in an existing wrapper.
            _titreDossier = Dossier.NomDossier(DdeCopie.NumeroDossier);
        }

        #endregion

        #region Accesseurs en lecture seule
        public string TitreDossier
        {
            get { return _titreDossier; }
        }

        public string Titre
        {
            get { return DdeCopie.Titre; }
        }

        public string Etat
        {
            // Shows the description text of the EtatDemCop value rather than its name or its
            // number.
            get { return EnumTools.GetDescriptionOfEnum(DdeCopie.EtatDemCop); }
        }
        #endregion

        #region Accesseurs / Mutateurs

        public decimal DocNum
        {
            get { return DdeCopie.NumeroDocument; }
        }

        public bool Selection
        {
            get { return _selection; }
            set { _selection = value; }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }
        #endregion

        #region Méthodes Statiques / Partagés
        /// <summary>
        /// Convertit une sous collection de la DemandeCopie Collection en DdeCopieSuivi Collection
        /// </summary>
        /// <param name="ddeCol">DemCopieCollection</param>
        /// <returns>DdeCopieSuivi Collection</returns>
        public static BindingList<DdeCopieSuivi> DdeColToDdeSuivis(DemCopieCollection ddeCol)
        {
            BindingList<DdeCopieSuivi> retour = new BindingList<DdeCopieSuivi>();

            // A null or empty collection gives an empty list, never null. Rows keep the order of
            // the collection.
            if (ddeCol != null && ddeCol.Count > 0)
            {
                foreach (DemCopie ddeCopie in ddeCol)
                {
                    retour.Add(new DdeCopieSuivi(ddeCopie));
                }
            }

            return retour;
        }
        #endregion
    }
}
