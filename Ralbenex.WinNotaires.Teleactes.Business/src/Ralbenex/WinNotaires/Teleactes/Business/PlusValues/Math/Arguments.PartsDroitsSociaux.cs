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
        #region Parts Degagees

        public partial class PartsDroitsSociaux
        {
            /// <summary>
            /// Argument 1: Part degagées Case A
            /// </summary>
            public class PartDegageesCaseA : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartDegageesCaseA(decimal value)
                {
                    // Percentages go through the auto-property as given. Unlike the amounts, they
                    // are never passed through ArrondiPVI.Round.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux, associés résidents de France (Case A) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // "N2" shows two decimals with culture group separators. For example, 12.5
                    // prints as "12.50" in an invariant culture, or "12,50" in French.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartDegageesCaseA instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the 0–100 check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux, associés résidents de France (Case A) : indéfinies.");
                    }
                    else
                    {
                        // RangeValidatorTaux provides the 0 to 100 check described in its message.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }

            /// <summary>
            /// Argument 1: Part degagées Case B
            /// </summary>
            public class PartsDegageesCaseB : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseB(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux, associés résidents de la CE + Islande et Norvège (Case B) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
                public decimal Valeur { get; set; }


                /// <summary>
                /// Retourne la valeur de l'argument.
                /// </summary>
                /// <returns>
                /// La valeur de l'argument.
                /// </returns>
                public override string ToString()
                {
                    // Always formatted with two decimals, for example 33.3333 prints as "33.33".
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseB instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux, associés résidents de la CE + Islande et Norvège (Case B) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }
            /// <summary>
            /// Argument 1: Part degagées Case C
            /// </summary>
            public class PartsDegageesCaseC : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseC(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux, associés résidents hors CE (Case C) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // Formatted with two decimals.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseC instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux, associés résidents hors CE (Case C) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }
            /// <summary>
            /// Argument 1: Part degagées Case CA
            /// </summary>
            public class PartsDegageesCaseCA : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseCA(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux, associés résidents hors CE (Case CA) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // Formatted with two decimals.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseCA instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux, associés résidents hors CE (Case CA) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }

            /// <summary>
            /// Argument 1: Part degagées Case D
            /// </summary>
            public class PartsDegageesCaseD : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseD(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux 'sociétés étrangères' (Case D) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // Formatted with two decimals.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseD instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux 'sociétés étrangères' (Case D) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }
            /// <summary>
            /// Argument 1: Part degagées Case DA
            /// </summary>
            public class PartsDegageesCaseDA : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseDA(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux 'sociétés étrangères' (Case DA) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // Formatted with two decimals.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseDA instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux 'sociétés étrangères' (Case DA) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }

            /// <summary>
            /// Argument 1: Part degagées Case E
            /// </summary>
            public class PartsDegageesCaseE : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Pourcentage des parts dégagées.
                /// </param>
                public PartsDegageesCaseE(decimal value)
                {
                    // Stored as given, with no rounding.
                    this.Valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Pourcentage des parts dégagées.
                /// </summary>
                [RangeValidatorTaux(MessageTemplate = "Parts des droits sociaux 'sociétés étrangères' (Case E) : argument invalide. Valeur comprise entre 0 et 100 attendue.")]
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
                    // Formatted with two decimals.
                    return this.Valeur.ToString("N2");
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
                public static void Valider(Arguments.PartsDroitsSociaux.PartsDegageesCaseE instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the percentage check
                    // is skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Parts des droits sociaux 'sociétés étrangères' (Case E) : indéfinies.");
                    }
                    else
                    {
                        // Applies the RangeValidatorTaux check declared on Valeur.
                        if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                            erreurs.Add(errors);
                    }
                }

                #endregion
            }
        }
        #endregion
    }
}
