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
        #region Base de calcul d'un cédant

        /// <summary>
        /// Argument 61: Montant de la base de calcul du premier cédant.
        /// </summary>
        public class SurtaxeL80BaseCalcul1 : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de la base de calcul du premier cédant.
            /// </param>
            public SurtaxeL80BaseCalcul1(decimal value)
            {
                // Stored as given. No rounding or range validator is declared on this value.
                this.Valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de la base de calcul du premier cédant.
            /// </summary>
            public decimal Valeur { get; set; }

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
            public static void Valider(Arguments.SurtaxeL80BaseCalcul1 instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined. The message uses the "L70"
                // label even though the class name says L80.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("L70 - Base de calcul du premier co-cédant : indéfini.");
                }
                else
                {
                    // With no validation attributes on Valeur, this call may report nothing for
                    // any defined value.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }
            }

            #endregion
        }

        #endregion
    }
}
