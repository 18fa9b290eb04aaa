using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Classe acceuillant toutes les arguments utilisés pour le calcul de l'impôt.
    /// </summary>
    public partial class Arguments
    {
        #region Abattement pour le forfait forestier

        /// <summary>
        /// Argument 9: Abattement Forfaitaire (Forfait Forestier)
        /// </summary>
        public class AbattementForfaitForestier : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant d'un Abattement forfaitaire (Forfait Forestier[ou montant autre que 10%]) optionnel supérieur ou égal à zéro.
            /// </param>
            public AbattementForfaitForestier(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant d'un Abattement forfaitaire (Forfait Forestier[ou montant autre que 10%]) optionnel supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, true, MessageTemplate = "Abattement représentatif du forfait forestier : argument optionnel invalide. Valeur positive ou nulle attendue.")]
            public decimal Valeur
            {
                // The attribute marks this value as optional with the extra true flag. Valider
                // still reports a null instance as undefined.
                get { return ArrondiPVI.Round(this._valeur); }
                set { this._valeur = value; }
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Retourne la valeur de l'argument.
            /// </summary>
            /// <returns>
            /// La valeur de l'argument.
            /// </returns>
            public override string ToString()
            {
                return this.Valeur.ToString();
            }

            /// <summary>
            /// Effectue la validation de l'instance de l'argument.
            /// </summary>
            /// <param name="instance">
            /// Instance de l'argument à valider.
            /// </param>
            /// <param name="erreurs">
            /// Collection des erreurs survenues pendant la validation de l'instance de l'argument.
            /// </param>
            public static void Valider(Arguments.AbattementForfaitForestier instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Unlike AbattementFixe, this optional value gets a null and sentinel test, so a
                // missing instance yields an "indéfini" message.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Abattement représentatif forestier : indéfini.");
                }
                else
                {
                    // Runs the range check declared on the rounded value.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }
            }

            #endregion

            #region Membres Privés

            private decimal _valeur;

            #endregion
        }

        #endregion

    }
}
