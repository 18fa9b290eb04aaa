using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Classe acceuillant toutes les arguments utilisés pour le calcul de l'impôt.
    /// </summary>
    public partial class Arguments
    {
        #region Imposition à la charge de la société étrangère

        ///<summary>
        /// sous-classe regroupant les arguments spécifiques aux cessions de droits sociaux de sociétés étrangères composées de biens immobiliers ou de droits sociaux de sociétés immobilières établies en France (taux proportionnel 33,33%)
        ///</summary>
        public partial class SocieteEtrangere
        {
            #region Prix de cession

            /// <summary>
            /// Argument 1: Prix de cession ou indemnité d'expropriation
            /// </summary>
            public class PrixCession : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du prix de cession ou indemnité d'expropriation.
                /// </param>
                public PrixCession(decimal value)
                {
                    // Stored unrounded. This class is separate from Arguments.PrixCession so that
                    // its messages carry the "(société étrangère)" label.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant du prix de cession ou indemnité d'expropriation.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Prix de cession ou indemnité d'expropriation (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.PrixCession instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Prix de cession ou indemnité d'expropriation (société étrangère) : indéfini.");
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

            /// <summary>
            /// Argument additionnel: Frais et indemnités supportées par l'acquéreur
            /// </summary>
            public class FraisCessionAcquereur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant des frais et indemnités supportées par l'acquéreur.
                /// </param>
                public FraisCessionAcquereur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant des frais et indemnités supportées par l'acquéreur.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Frais et indemnités supportés par l'acquéreur (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.FraisCessionAcquereur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Frais et indemnités supportés par l'acquéreur (société étrangère) : indéfinis.");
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

            /// <summary>
            /// Argument additionnel: Frais et taxes supportés par le vendeur
            /// </summary>
            public class FraisCessionVendeur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant des frais et taxes supportés par le vendeur.
                /// </param>
                public FraisCessionVendeur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant des frais et taxes supportés par le vendeur.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Frais et taxes supportés par le vendeur (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.FraisCessionVendeur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Frais et taxes supportés par le vendeur (société étrangère) : indéfinis.");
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

            #region Prix d'acquisition

            /// <summary>
            /// Argument 2: Prix d'acquisition ou valeur vénale
            /// </summary>
            public class PrixAcquisition : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du prix d'acquisition ou valeur vénale.
                /// </param>
                public PrixAcquisition(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du prix d'acquisition ou valeur vénale.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Prix d'acquisition ou valeur vénale (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.PrixAcquisition instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Prix d'acquisition ou valeur vénale (société étrangère) : indéfini(e).");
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

            /// <summary>
            /// Argument 3: Frais d'acquisition
            /// </summary>
            public class FraisAcquisition : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant des frais d'acquisition.
                /// </param>
                public FraisAcquisition(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant des frais d'acquisition.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Frais d'acquisition (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.FraisAcquisition instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Frais d'acquisition (société étrangère) : indéfinis.");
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
            /// <summary>
            /// Argument 4: Dépenses de construction
            /// </summary>
            public class DepensesConstruction : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant des dépenses de construction, de reconstruction, d'agrandissement.
                /// </param>
                public DepensesConstruction(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant des dépenses de construction, de reconstruction, d'agrandissement.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Dépenses de construction, reconstruction, d'agrandissement (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Reads return the rounded amount.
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
                public static void Valider(Arguments.SocieteEtrangere.DepensesConstruction instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Dépenses de construction, reconstruction, d'agrandissement (société étrangère) : indéfinies.");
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

            #region Immeubles bâtis

            /// <summary>
            /// Argument 5: Correction applicable aux immeubles bâtis
            /// </summary>
            public class CorrectionPrixAcquisition : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant de la correction applicable aux immeubles bâtis.
                /// </param>
                public CorrectionPrixAcquisition(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant de la correction applicable aux immeubles bâtis.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "Correction applicable aux immeubles bâtis (société étrangère) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // The correction is held as a non-negative amount by the declared range.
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
                public static void Valider(Arguments.SocieteEtrangere.CorrectionPrixAcquisition instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("Correction applicable aux immeubles bâtis (société étrangère) : indéfinie.");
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
        #endregion
    }
}
