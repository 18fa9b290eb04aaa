using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class TCTNRC
        {

            
            /// <summary>
            /// Montant de la réduction
            /// </summary>
            public class MontantReduction : IResultat<decimal>
            {
                /// <summary>
                /// Base taxable brute
                /// </summary>
                private readonly BaseTaxableBrute _baseTaxableBrute;

                /// <summary>
                /// Taux de réduction
                /// </summary>
                private readonly Resultats.TCTNRC.TauxReduction _tauxReduction;

                /// <summary>
                /// Valeur du montant de la réduction
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="baseTaxableBrute">Base taxable brute</param>
                /// <param name="tauxReduction">Taux de réduction</param>
                public MontantReduction(BaseTaxableBrute baseTaxableBrute, TauxReduction tauxReduction)
                {
                    _baseTaxableBrute = baseTaxableBrute;
                    _tauxReduction = tauxReduction;
                    // Runs after both fields are set, because Compute reads their validity and
                    // values at once.
                    Compute();
                }

                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Clears _erreurs and returns true, since this result has no raw arguments of
                    // its own. The clearing is what lets a fresh Compute start from an empty list.
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        // Pas d'arguments

                        // Bilan de la validation
                        return IsValid;
                    }
                }

                [RangeValidatorDecimal(0, MessageTemplate = "0304 Montant de la réduction : résultat invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // The product is rounded only here, on read. _valeur keeps the exact result of
                    // the multiplication and division.
                    get
                    {
                        // Arrondi au Euro inférieur si la partie décimale est inférieure à 0,5 ou supérieur
                        return ArrondiPVI.Round(_valeur);
                    }
                }

                /// <summary>
                /// Résultat valide ?
                /// </summary>
                public bool IsValid
                {
                    get { return Erreurs.Count == 0; }
                }

                /// <summary>
                /// Erreurs
                /// </summary>
                public List<string> Erreurs
                {
                    get
                    {
                        return _erreurs;
                    }
                }

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Opération métier
                /// </summary>
                public void Compute()
                {
                    // Only two outcomes set a value: a computed, non-negative amount, or -1 after
                    // an exception. With an invalid input, _valeur stays at its -1 starting value.
                    try
                    {
                        // Opération métier
                        if (IsArgumentsValid)
                        {
                            // Résultats valides ?
                            if (_baseTaxableBrute.IsValid && _tauxReduction.IsValid)
                            {
                                // BIS Opération
                                _valeur = _baseTaxableBrute.Valeur * _tauxReduction.Valeur / 100;
                                // Example: a gross base of 100000 at a rate of 30 gives 100000 ×
                                // 30 / 100 = 30000. The gross base arrives rounded, but the rate
                                // arrives unrounded from TauxReduction. A negative gross base
                                // gives a negative product, which is set to 0 here.
                                if (_valeur < 0) _valeur = 0;

                                // Validation du résultat
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // The header text here differs from the ones in Valider, so the
                                // origin of a message can be told apart. Only the inputs whose
                                // IsValid is false add their errors.
                                _erreurs.Add("0304 Montant de la réduction non calculé : ");
                                // Invalide argument 1
                                if (!_baseTaxableBrute.IsValid) _erreurs.AddRange(_baseTaxableBrute.Erreurs);
                                // Invalide argument 2
                                if (!_tauxReduction.IsValid) _erreurs.AddRange(_tauxReduction.Erreurs);
                            }
                        }
                        else
                        {
                            // Arguments invalides
                            _valeur = -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Keeps the exception message as an error, and -1 marks the value as not
                        // computed.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// A null instance or a rounded -1 adds "non calculé" when the list is still empty,
                /// or "valeur incorrecte" otherwise. Any other value is checked by IsValidMember on
                /// Valeur, and its message is appended on failure.
                /// </summary>
                public static void Valider(MontantReduction instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("0304 Montant de la réduction : non calculé.");
                        else
                            erreurs.Add("0304 Montant de la réduction : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }


        }
    }
}
