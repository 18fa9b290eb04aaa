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
        #region NombreAnneesDetentionApresLa5emeAnnee

        /// <summary>
        /// Argument 9: Nombre d'années de détention après la 5ème année.
        /// </summary>
        public class NombreAnneesDetentionApresLa5emeAnnee : IArgument<int>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            ///  Nombre d'années de détention après la 5ème année, montant supérieur ou égal à zéro.
            /// </param>
            public NombreAnneesDetentionApresLa5emeAnnee(int value)
            {
                // Integer count stored directly, with no rounding step.
                this.Valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Nombre d'années de détention après la 5ème année, montant supérieur ou égal à zéro.
            /// </summary>
            [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive,
                    MessageTemplate = "Nombre d'années d'obtention après la 5ème année : argument invalide. Valeur positive attendue.")]
            public int Valeur
            {
                // Any int is accepted at assignment. The range 0 to int.MaxValue is enforced only
                // through Valider.
                get;
                set;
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
            public static void Valider(Arguments.NombreAnneesDetentionApresLa5emeAnnee instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // int.MinValue serves as the "undefined" sentinel for this integer argument.
                if (instance == null || instance.Valeur == int.MinValue)
                {
                    erreurs.Add("Nombre d'années de détention après la 5ème année : indéfini.");
                }
                else
                {
                    // A negative value other than int.MinValue ends up here and fails the
                    // inclusive 0 to int.MaxValue range.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }
            }

            #endregion
        }

        /// <summary>
        /// Argument 43: Nombre d'années de détention après la 5ème année PS.
        /// </summary>
        public class NombreAnneesDetentionApresLa5emeAnneePS : IArgument<int>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            ///  Nombre d'années de détention après la 5ème année PS, montant supérieur ou égal à zéro.
            /// </param>
            public NombreAnneesDetentionApresLa5emeAnneePS(int value)
            {
                // Integer count stored directly, with no rounding step.
                this.Valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Nombre d'années de détention après la 5ème année PS, montant supérieur ou égal à zéro.
            /// </summary>
            [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Inclusive,
                    MessageTemplate = "Nombre d'années d'obtention après la 5ème année PS : argument invalide. Valeur positive attendue.")]
            public int Valeur
            {
                // Any int is accepted at assignment; the range is checked in Valider.
                get;
                set;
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
            public static void Valider(Arguments.NombreAnneesDetentionApresLa5emeAnneePS instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // int.MinValue is the undefined sentinel, and the range check is then skipped.
                if (instance == null || instance.Valeur == int.MinValue)
                {
                    erreurs.Add("Nombre d'années de détention après la 5ème année PS : indéfini.");
                }
                else
                {
                    // Rejects negative values through the inclusive 0 to int.MaxValue range
                    // validator.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }
            }

            #endregion
        }
        #endregion
    }
}
