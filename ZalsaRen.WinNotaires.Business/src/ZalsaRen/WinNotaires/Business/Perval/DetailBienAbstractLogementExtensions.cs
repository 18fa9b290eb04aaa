/*
 * Checks the energy and climate labels of a dwelling detail and appends any errors to the results
 * passed in.
 */
using System;
using System.Linq.Expressions;
using ZalsaRen.Common.Validation;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common;
using Ralbenex.Common;
using ZalsaRen.WinNotaires.Business.Perval;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public static class DetailBienAbstractLogementExtensions
    {
        #region Méthodes
        /// <summary>
        /// Validation des champs d'énergies
        /// </summary>
        [Obsolete]
        public static void ValidateEnergies(this DetailBienAbstractLogement logement, ValidationResults results)
        {
            // The checks run only when ShowTypeEtatFuturAchevement is false. In that case each
            // label set to Z adds its own error against that property name, so both can be
            // reported at once. When the flag is true, nothing is added.
            if (logement.ShowTypeEtatFuturAchevement == false)
            {
                if (logement.EtiquetteClimat == EnumEtiquetteClimat.Z)
                {
                    results.AddResult(new ValidationResult("La valeur Inconnu n'est valable que pour une vente en état futur d'achèvement.", logement, "EtiquetteClimat", null, ValidationCategory.Error, null));
                }
                if (logement.EtiquetteEnergie == EnumEtiquetteEnergie.Z)
                {
                    results.AddResult(new ValidationResult("La valeur Inconnu n'est valable que pour une vente en état futur d'achèvement.", logement, "EtiquetteEnergie", null, ValidationCategory.Error, null));
                }
            }
        }
        #endregion
    }

}
