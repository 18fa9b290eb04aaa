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
        #region TAUX FORFAITAIRE DU BOIS ET DES FORETS (TFCTC)

        /// <summary>
        /// Toutes les arguments necessaires pour le calcul du Taux forfaitaire du bois et des forêts
        /// </summary>
        public partial class TFCTC
        {
            #region Prix de cession

            /// <summary>
            /// Argument 1:  01 Prix de cession du terrain 
            /// </summary>
            public class PrixCessionTerrain : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du Prix de cession du terrain .
                /// </param>
                public PrixCessionTerrain(decimal value)
                {
                    // Stored unrounded. The "01" prefix in the messages matches the form box label
                    // used for TFCTC.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant du Prix de cession du terrain .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "01 Prix de cession du terrain (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.PrixCessionTerrain instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("01 Prix de cession du terrain (TFCTC) : indéfini.");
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
            /// Argument additionnel:   011 Charges et indemnités supportées par l'acquéreur 
            /// </summary>
            public class ChargesAcquereur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant des  011 Charges et indemnités supportées par l'acquéreur .
                /// </param>
                public ChargesAcquereur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant des  011 Charges et indemnités supportées par l'acquéreur .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "011 Charges et indemnités supportées par l'acquéreur (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.ChargesAcquereur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("011 Charges et indemnités supportées par l'acquéreur (TFCTC) : indéfini.");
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
            /// Argument €:   012 Frais et taxes supportés par le vendeur 
            /// </summary>
            public class FraisVendeur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant de   012 Frais et taxes supportés par le vendeur .
                /// </param>
                public FraisVendeur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant de   012 Frais et taxes supportés par le vendeur .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "012 Frais et taxes supportés par le vendeur (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.FraisVendeur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("012 Frais et taxes supportés par le vendeur (TFCTC) : indéfini.");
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
            /// Argument 2:  02 Prix d'acquisition du terrain 
            /// </summary>
            public class PrixAcquisitionTerrain : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du  02 Prix d'acquisition du terrain .
                /// </param>
                public PrixAcquisitionTerrain(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du  02 Prix d'acquisition du terrain .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "02 Prix d'acquisition du terrain (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.PrixAcquisitionTerrain instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("02 Prix d'acquisition du terrain (TFCTC) : indéfini.");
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
            /// Argument 3:  022 Prix d'acquisition du terrain actualisé 
            /// </summary>
            public class PrixAcquisitionTerrainActualise : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du  022 Prix d'acquisition du terrain actualisé .
                /// </param>
                public PrixAcquisitionTerrainActualise(decimal value)
                {
                    // The caller supplies the updated price; nothing here computes it. It is
                    // stored unrounded.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du  022 Prix d'acquisition du terrain actualisé .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "022 Prix d'acquisition du terrain actualisé (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.PrixAcquisitionTerrainActualise instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("022 Prix d'acquisition du terrain actualisé (TFCTC) : indéfini.");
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
            /// Argument 5:  030 Montant de l'exonération partielle 
            /// </summary>
            public class MontantExoPartielle : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du  030 Montant de l'exonération partielle .
                /// </param>
                public MontantExoPartielle(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du  030 Montant de l'exonération partielle .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "030 Montant de l'exonération partielle (TFCTC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TFCTC.MontantExoPartielle instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // There is no null or sentinel test here, so no "indéfini" message is ever
                    // produced for this argument. Only the range validator's outcome is reported.
                    if (!ValidItem.IsValidMember(instance, "Valeur", "", ref errors, false))
                        erreurs.Add(errors);
                }

                #endregion

                #region Membres Privés

                /// <summary>
                /// Defaults to zero when the object is built without going through the constructor.
                /// </summary>
                private decimal _valeur;

                #endregion
            }
            #endregion
        }

        #endregion
    }
}
