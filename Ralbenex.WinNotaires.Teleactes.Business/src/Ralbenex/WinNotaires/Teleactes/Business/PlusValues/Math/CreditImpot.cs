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
        #region CreditImpot

        /// <summary>
        /// Argument 10: Crédit d'impôt
        /// </summary>
        public class CreditImpot : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant d'un Crédit d'impôt optionnel supérieur ou égal à zéro.
            /// </param>
            public CreditImpot(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant d'un Crédit d'impôt optionnel supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, true, MessageTemplate = "Montant du Crédit d'impôt : argument optionnel invalide. Valeur positive ou nulle attendue.")]
            public decimal Valeur
            {
                // Reads return the rounded amount. The attribute's extra true flag marks the value
                // as optional.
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
            public static void Valider(Arguments.CreditImpot instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Although described as optional, a null instance or decimal.MinValue still
                // produces an "indéfini" error.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Crédit d'impôt : indéfini.");
                }
                else
                {
                    // Runs the declared lower-bound check on the rounded value.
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
