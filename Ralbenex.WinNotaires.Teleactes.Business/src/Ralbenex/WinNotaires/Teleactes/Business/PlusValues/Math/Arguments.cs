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
    [HasSelfValidation()]
    public partial class Arguments
    {
        #region Prix de cession


        /// <summary>
        /// Argument 1: Prix de cession ou indemnités d'expropriation
        /// </summary>
        public class PrixCession : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant du prix de cession ou indemnités d'expropriation.
            /// </param>
            public PrixCession(decimal value)
            {
                // The raw amount is stored unrounded. Rounding happens on every read of Valeur, so
                // a later change to the rounding rule affects values that were already stored.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant du prix de cession ou indemnités d'expropriation.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Prix de cession (ou indemnité d'expropriation) : argument invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                // Every read goes through ArrondiPVI.Round. Callers, ToString and the validators
                // therefore all see the rounded amount, never the raw input.
                get { return ArrondiPVI.Round(this._valeur); }
                // The setter stores the value as given, with no rounding or range check. Range
                // problems only show up when Valider is called.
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
                // This prints the rounded amount with the current culture's default decimal
                // format. The output can differ between machines with different regional settings.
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
            public static void Valider(Arguments.PrixCession instance, List<string> erreurs)
            {
                // ValidItem.IsValidMember fills this buffer through the ref parameter. It is added
                // to the list only when validation fails.
                string errors = string.Empty;

                // A null instance or decimal.MinValue both mean the argument is undefined. In that
                // case only the "indéfini" message is added and the range check is skipped, so
                // each argument yields at most one error.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    // Errors are appended to the caller's list, never thrown. The same list can
                    // collect messages from many arguments in one pass.
                    erreurs.Add("Prix de cession ou indemnités d'expropriation : indéfini.");
                }
                else
                {
                    // This runs the attribute validators declared on Valeur against the rounded
                    // value. Any message they produce is taken from their MessageTemplate.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }
            }

            #endregion

            #region Membres Privés

            /// <summary>
            /// Defaults to zero when the object is built without going through the constructor.
            /// </summary>
            private decimal _valeur;

            #endregion
        }

        /// <summary>
        /// Argument additionnel: Charges et indemnités supportées par l'acquéreur
        /// </summary>
        public class ChargesCessionAcquereur : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant des charges et indemnités supportées par l'acquéreur.
            /// </param>
            public ChargesCessionAcquereur(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant des charges et indemnités supportées par l'acquéreur.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Charges et indemnités supportées par l'acquéreur : argument invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                // The rounded value is what the range validator checks, so an input that rounds to
                // an in-range value passes.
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
            public static void Valider(Arguments.ChargesCessionAcquereur instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // A null instance or the decimal.MinValue sentinel count as undefined, and the
                // range check is then skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Charges et indemnités supportées par l'acquéreur : indéfinies.");
                }
                else
                {
                    // Only reached for a defined instance. Failures are reported through the
                    // attribute's MessageTemplate.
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
        /// Argument €: Frais et taxes supportés par le vendeur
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
            [RangeValidatorDecimal(0, MessageTemplate = "Frais et taxes supportés par le vendeur : argument invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                // Reads return the rounded amount; writes keep the raw one.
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
            public static void Valider(Arguments.FraisCessionVendeur instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // An undefined value (null or decimal.MinValue) produces a single message and no
                // range check.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Frais et taxes supportés par le vendeur : indéfinis.");
                }
                else
                {
                    // Checks the RangeValidatorDecimal lower bound of 0 declared on Valeur.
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
            [RangeValidatorDecimal(0, MessageTemplate = "Prix acquisition (ou valeur vénale) : argument invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                // Reads return the rounded amount, which is what calculations and validation both
                // use.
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
            public static void Valider(Arguments.PrixAcquisition instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Prix d'acquisition ou valeur vénale : indéfini(e).");
                }
                else
                {
                    // Only reached for a defined instance. This runs the declared range validator.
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
        /// Argument 3: Charges et indemnités supportées par l'acquéreur (coût réel).
        /// </summary>
        public class ChargesAcquisition : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Total des indemnités supportées par l'acquéreur et des charges acquittées par lui l'occasion de l'acquisition.
            /// </param>
            public ChargesAcquisition(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Total des indemnités supportées par l'acquéreur et des charges acquittées par lui l'occasion de l'acquisition.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Charges et indemnités : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.ChargesAcquisition instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Charges et indemnités (montant réel) : indéfinies.");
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
        /// Argument 4: Frais d'acquisition à titre gratuit
        /// </summary>
        public class FraisAcquisitionATitreGratuit : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Frais d'acquisition à titre gratuit, montant supérieur ou égal à zéro.
            /// </param>
            public FraisAcquisitionATitreGratuit(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Frais d'acquisition à titre gratuit, montant supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Frais d'acquisition à titre gratuit : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.FraisAcquisitionATitreGratuit instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Frais d'acquisition à titre gratuit : indéfinis.");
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
        /// Argument 5: Frais d'acquisition à titre onéreux
        /// </summary>
        public class FraisAcquisitionATitreOnereux : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Frais d'acquisition à titre onéreux (acte de partage) supérieur ou égal à zéro.
            /// </param>
            public FraisAcquisitionATitreOnereux(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Frais d'acquisition à titre onéreux (acte de partage) supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Frais d'acquisition à titre onéreux : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.FraisAcquisitionATitreOnereux instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Frais d'acquisition à titre onéreux : indéfinis.");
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
        /// Argument 6: Dépenses de construction et d'agrandissement ((€, 5,16%).
        /// </summary>
        public class DepensesConstruction : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Dépenses de construction et d'agrandissement ((€, 5,16%) supérieur ou égal à zéro.
            /// </param>
            public DepensesConstruction(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Dépenses de construction et d'agrandissement ((€, 5,16%) supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Dépenses de construction et d'agrandissement : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.DepensesConstruction instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Dépenses de construction et d'agrandissement : indéfinies.");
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
        /// Argument 7: Frais de voirie, réseau de distribution
        /// </summary>
        public class FraisVoirie : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Frais de voirie, réseau de distribution supérieur ou égal à zéro.
            /// </param>
            public FraisVoirie(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Frais de voirie, réseau de distribution supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Frais de voirie : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.FraisVoirie instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Frais de voirie, réseau de distribution : indéfinis.");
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

        #region Abattement

        /// <summary>
        /// Argument OPTIONNEL 8: Abattement fixe
        /// </summary>
        public class AbattementFixe : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant d'un Abattement fixe optionnel (par défaut 1000€ pour les cessions de personnes physiques) supérieur ou égal à zéro.
            /// </param>
            public AbattementFixe(decimal value)
            {
                // The optional fixed allowance is stored raw. Cedant.DefaultAbattementFixe
                // supplies 1000 or 2000 when a default is wanted.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant d'un Abattement fixe optionnel (par défaut 1000€ pour les cessions de personnes physiques) supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, true, MessageTemplate = "Abattement fixe : argument optionnel invalide. Valeur positive ou nulle attendue.")]
            public decimal Valeur
            {
                // Reads return the rounded amount. The attribute's second argument (true) sets
                // this field apart from the required amounts, which pass only 0.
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
            public static void Valider(Arguments.AbattementFixe instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // This class has no null or sentinel test, unlike the others. The outcome for a
                // missing instance depends entirely on ValidItem.IsValidMember, and no "indéfini"
                // message is ever added here.
                if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                    erreurs.Add(errors);
            }

            #endregion

            #region Membres Privés

            private decimal _valeur;

            #endregion
        }
        #endregion

        #region Exonérations de plus-value

        /// <summary>
        /// Argument 11: Exonération de plus-value
        /// </summary>
        public class ExonerationPlusValue : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValue(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Exonération de plus-value : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.ExonerationPlusValue instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value : indéfinie.");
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
        /// Argument 44: Exonération de plus-value globale (L45)
        /// </summary>
        public class ExonerationPlusValueL45Globale : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValueL45Globale(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Exonération de plus-value globale (L45) : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.ExonerationPlusValueL45Globale instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value globale (L45) : indéfinie.");
                }
                else
                {
                    // Only the lower bound of 0 is declared for this value.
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
        /// Argument 44: Exonération de plus-value globale (L49)
        /// </summary>
        public class ExonerationPlusValueL49Globale : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValueL49Globale(decimal value)
            {
                // Stored unrounded; the range check applies to the rounded value returned by the
                // getter.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, 150000, MessageTemplate = "Exonération de plus-value globale (L49) : argument invalide. L'intervalle autorisé est [0, 150 000].")]
            public decimal Valeur
            {
                // The declared interval is 0 to 150000. The rounded amount is tested, so a raw
                // value just above 150000 that rounds down to 150000 passes.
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
            public static void Valider(Arguments.ExonerationPlusValueL49Globale instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the interval check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value globale (L49) : indéfinie.");
                }
                else
                {
                    // Adds the "[0, 150 000]" message when the rounded value falls outside that
                    // interval.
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
        /// Argument 44: Exonération de plus-value globale (L99 PS)
        /// </summary>
        public class ExonerationPlusValueL99GlobalePS : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValueL99GlobalePS(decimal value)
            {
                // Stored unrounded; the range check applies to the rounded value.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, 150000, MessageTemplate = "Exonération de plus-value globale PS (L99) : argument invalide. L'intervalle autorisé est [0, 150 000].")]
            public decimal Valeur
            {
                // Bounded to 0 to 150000, like ExonerationPlusValueL49Globale, but with its own
                // message.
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
            public static void Valider(Arguments.ExonerationPlusValueL99GlobalePS instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the interval check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value globale PS (L99) : indéfinie.");
                }
                else
                {
                    // Adds the interval message when the rounded value is out of bounds.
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
        /// Argument 11: Exonération de plus-value PS
        /// </summary>
        public class ExonerationPlusValuePS : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value PS supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValuePS(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value PS supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Exonération de plus-value PS : argument invalide. Valeur positive attendue.")]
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
            public static void Valider(Arguments.ExonerationPlusValuePS instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value PS : indéfinie.");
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
        /// Argument 42: Exonération de plus-value globale PS (L95)
        /// </summary>
        public class ExonerationPlusValueL95GlobalePS : IArgument<decimal>
        {
            #region Constructeur

            /// <summary>
            /// Constructeur de la classe.
            /// </summary>
            /// <param name="value">
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </param>
            public ExonerationPlusValueL95GlobalePS(decimal value)
            {
                // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                this._valeur = value;
            }

            #endregion

            #region Propriétés

            /// <summary>
            /// Montant de l'Exonération de plus-value supérieur ou égal à zéro.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Exonération de plus-value PS globale (L95) : argument invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                // Only the lower bound of 0 is declared; there is no upper limit of 150000 here.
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
            public static void Valider(Arguments.ExonerationPlusValueL95GlobalePS instance, List<string> erreurs)
            {
                string errors = string.Empty;

                // Null or decimal.MinValue is reported as undefined, and the range check is
                // skipped.
                if (instance == null || instance.Valeur == decimal.MinValue)
                {
                    erreurs.Add("Exonération de plus-value PS globale (L95) : indéfinie.");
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
