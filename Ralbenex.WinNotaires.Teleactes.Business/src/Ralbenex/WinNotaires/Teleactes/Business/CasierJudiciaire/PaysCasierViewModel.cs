/*
 * Exposes a PaysCasier record's country name and code as Libelle and Code, reading and writing its
 * fields directly.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire
{
    public class PaysCasierViewModel
    {
        private PaysCasier _data;

        public PaysCasierViewModel(PaysCasier paysCasier)
        {
            _data = paysCasier;
        }
        #region Public properties

        /// <summary>
        /// Nom du pays.
        /// </summary>
        public string Libelle
        {
            // Libelle passes rpLibCOG through unchanged in both directions.
            get { return _data.rpLibCOG; }
            set { _data.rpLibCOG = value; }
        }

        /// <summary>
        /// Code du pays.
        /// </summary>
        public string Code
        {
            // Code is backed by rpCodeNum3, with no conversion or validation of the value.
            get { return _data.rpCodeNum3; }
            set { _data.rpCodeNum3 = value; }
        }

        #endregion //Public properties
    }
}
