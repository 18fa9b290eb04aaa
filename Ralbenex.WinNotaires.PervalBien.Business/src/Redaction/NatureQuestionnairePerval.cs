/*
 * Names the kinds of questionnaire; each value carries a French label in a Description attribute,
 * readable through System.ComponentModel.
 */
using System.ComponentModel;

namespace Ralbenex.WinNotaires.PervalBien.Business.Redaction
{
    public enum NatureQuestionnairePerval
    {
        [Description("Descriptif d'un bien")]
        DescriptifBien,
        /// <summary>
        /// One buyer case covers built and unbuilt property, while sellers are split by property
        /// type.
        /// </summary>
        [Description("Achat d'un bien immobilier (bâti ou non bâti)")]
        Acquereur,
        [Description("Vente d'un appartement")]
        VendeurAppartement,
        [Description("Vente d'une maison")]
        VendeurMaison
    }
}
