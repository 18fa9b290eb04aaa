/*
 * Wraps each Requis row as an item for a bindable list, exposing the dossier name, title, state
 * description and document number, together with a selection flag and an error text that the
 * list's user can change. The dossier name is looked up once, when the wrapper is built; the other
 * read-only values are read from the wrapped Requis each time they are asked for.
 */
using System.ComponentModel;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition
{
    public class RequisitionSuivi
    {
        /// <summary>
        /// Filled once by the constructor and never refreshed, unlike Titre and Etat.
        /// </summary>
        private string _titreDossier = string.Empty;
        public Requis Requis;
        /// <summary>
        /// Starts as true, so every row is selected when the list is built.
        /// </summary>
        private bool _selection = true;
        private string _error = string.Empty;

        public RequisitionSuivi(Requis requis)
        {
            Requis = requis;
            _titreDossier = Dossier.NomDossier(Requis.NumeroDossier);
        }

        public string TitreDossier
        {
            get { return _titreDossier; }
        }

        public string Titre
        {
            get { return Requis.Titre; }
        }

        public string Etat
        {
            // Shows the description text of the EtatRequis value rather than its name.
            get { return EnumTools.GetDescriptionOfEnum(Requis.EtatRequis); }
        }

        public decimal DocNum
        {
            get { return Requis.NumeroDocument; }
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

        /// <summary>
        /// récupère la liste de les requisitions suivis d'une requisitionCollection
        /// </summary>
        /// <param name="requisCol">Collection de requis passée en paramètres</param>
        /// <returns>Retourne une liste de RequisitionSuivi</returns>
        public static BindingList<RequisitionSuivi> RequisColToRequisSuivis(RequisCollection requisCol)
        {
            BindingList<RequisitionSuivi> requisitionsBindingList = new BindingList<RequisitionSuivi>();

            // A null or empty collection gives an empty list, never null.
            if (requisCol != null && requisCol.Count > 0)
            {
                foreach (Requis requis in requisCol)
                {
                    requisitionsBindingList.Add(new RequisitionSuivi(requis));
                }
            }

            return requisitionsBindingList;
        }
    }
}
