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
        #region TAUX COMMUN TABLEAU AUX TERRAINS NON RURAUX ET CARRIERES (TCTNRC)

        /// <summary>
        /// Toutes les arguments necessaires pour le calcul du taux commun du tableau 
        /// aux terrains non ruraux et carrieres
        /// </summary>
        public partial class TCTNRC
        {
            #region Prix de cession

            /// <summary>
            /// Argument  1: 010 Prix de cession du terrain
            /// </summary>
            public class PrixCessionTerrain : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du 010 Prix de cession du terrain.
                /// </param>
                public PrixCessionTerrain(decimal value)
                {
                    // Stored unrounded. This is a separate type from TFCTC.PrixCessionTerrain so
                    // that messages carry the "010 … (TCTNRC)" label.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du 010 Prix de cession du terrain.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "010 Prix de cession du terrain (TCTNRC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TCTNRC.PrixCessionTerrain instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("010 Prix de cession du terrain (TCTNRC) : indéfini.");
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
            /// Argument additionnel:  0110 Charges et indemnités supportées par l'acquéreur
            /// </summary>
            public class ChargesAcquereur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant de  0110 Charges et indemnités supportées par l'acquéreur.
                /// </param>
                public ChargesAcquereur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant de  0110 Charges et indemnités supportées par l'acquéreur.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "0110 Charges et indemnités supportées par l'acquéreur (TCTNRC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TCTNRC.ChargesAcquereur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("0110 Charges et indemnités supportées par l'acquéreur (TCTNRC) : indéfini.");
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
            /// Argument €:  0120 Frais et taxes supportés par le vendeur 
            /// </summary>
            public class FraisVendeur : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant de  0120 Frais et taxes supportés par le vendeur.
                /// </param>
                public FraisVendeur(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant de  0120 Frais et taxes supportés par le vendeur.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "0120 Frais et taxes supportés par le vendeur (TCTNRC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TCTNRC.FraisVendeur instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("0120 Frais et taxes supportés par le vendeur (TCTNRC) : indéfini.");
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
            /// Argument 2:  020 Prix d'acquisition du terrain
            /// </summary>
            public class PrixAcquisitionTerrain : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du  020 Prix d'acquisition du terrain.
                /// </param>
                public PrixAcquisitionTerrain(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du  020 Prix d'acquisition du terrain.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "020 Prix d'acquisition du terrain (TCTNRC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TCTNRC.PrixAcquisitionTerrain instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("020 Prix d'acquisition du terrain (TCTNRC) : indéfini.");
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
            /// Argument 3:  0220 Prix d'acquisition du terrain actualisé 
            /// </summary>
            public class PrixAcquisitionTerrainActualise : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du  0220 Prix d'acquisition du terrain actualisé .
                /// </param>
                public PrixAcquisitionTerrainActualise(decimal value)
                {
                    // Stored unrounded; the Valeur getter applies ArrondiPVI.Round on read.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Retourne ou définit le montant du  0220 Prix d'acquisition du terrain actualisé .
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "0220 Prix d'acquisition du terrain actualisé (TCTNRC) : argument invalide. Valeur positive attendue.")]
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
                public static void Valider(Arguments.TCTNRC.PrixAcquisitionTerrainActualise instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("0220 Prix d'acquisition du terrain actualisé (TCTNRC) : indéfini.");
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
            /// Argument 4:  0302 Nombre d'années écoulées...
            /// </summary>
            public class NombreAnneesEcoulees : IArgument<decimal>
            {
                #region Constructeur

                /// <summary>
                /// Constructeur de la classe.
                /// </summary>
                /// <param name="value">
                /// Montant du Nombre d'années écoulées....
                /// </param>
                public NombreAnneesEcoulees(decimal value)
                {
                    // A count of years held in a decimal. It is stored raw, like the amounts.
                    this._valeur = value;
                }

                #endregion

                #region Propriétés

                /// <summary>
                /// Montant du Nombre d'années écoulées....
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "0302 Nombre d'années écoulées... (TCTNRC) : argument invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Passes through the same ArrondiPVI.Round as the money amounts. Any
                    // fractional year is therefore subject to that rounding before use.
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
                public static void Valider(Arguments.TCTNRC.NombreAnneesEcoulees instance, List<string> erreurs)
                {
                    string errors = string.Empty;

                    // Null or decimal.MinValue is reported as undefined, and the range check is
                    // skipped.
                    if (instance == null || instance.Valeur == decimal.MinValue)
                    {
                        erreurs.Add("0302 Nombre d'années écoulées... (TCTNRC) : indéfini.");
                    }
                    else
                    {
                        // Only a lower bound of 0 is declared, so there is no upper limit on the
                        // year count.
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
