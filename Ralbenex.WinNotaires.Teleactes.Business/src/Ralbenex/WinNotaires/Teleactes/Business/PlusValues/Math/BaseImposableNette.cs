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
            /// Base imposable nette
            /// </summary>
            public class BaseImposableNette : IResultat<decimal>
            {
                /// <summary>
                /// Base taxable brute
                /// </summary>
                private readonly BaseTaxableBrute _baseTaxableBrute;

                /// <summary>
                /// Montant de la reduction
                /// </summary>
                private readonly MontantReduction _montantReduction;

                /// <summary>
                /// Valeur de la base imposable nette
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
                /// <param name="montantReduction">Montant de la réduction</param>
                public BaseImposableNette(BaseTaxableBrute baseTaxableBrute, MontantReduction montantReduction)
                {
                    _baseTaxableBrute = baseTaxableBrute;
                    _montantReduction = montantReduction;
                    // Runs last so that both inputs are assigned before Compute reads them.
                    Compute();
                }

                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Only empties _erreurs and returns true, since there are no raw arguments.
                    // Any caller that reads this property loses the errors of the previous
                    // Compute.
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        // Il n'y a pas d'arguments

                        // Bilan de la validation
                        return IsValid;
                    }
                }

                [RangeValidatorDecimal(0, MessageTemplate = "040 Base imposable nette : résultat invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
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
                    try
                    {
                        // Opération métier
                        if (IsArgumentsValid)
                        {
                            // Résultats valides ?
                            if (_baseTaxableBrute.IsValid && _montantReduction.IsValid)
                            {
                                // BIS Opération
                                _valeur = _baseTaxableBrute.Valeur - _montantReduction.Valeur;
                                // Example: a gross base of 100000 minus a reduction of 5000 gives
                                // 95000. A gross base of -2000 gets a reduction of 0 from
                                // MontantReduction, so the difference of -2000 becomes 0 here. A
                                // negative difference therefore never reaches Valider as -1 or
                                // below.
                                if (_valeur < 0) _valeur = 0;

                                // Validation du résultat
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // The header comes first, followed only by the messages of the
                                // input that failed. _valeur is left as it was, which is -1 after
                                // construction.
                                _erreurs.Add("040 Base imposable nette : ");
                                // Invalide argument 1
                                if (!_baseTaxableBrute.IsValid) _erreurs.AddRange(_baseTaxableBrute.Erreurs);
                                // Invalide argument 2
                                if (!_montantReduction.IsValid) _erreurs.AddRange(_montantReduction.Erreurs);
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
                        // The exception message joins the error list, and -1 marks the value as
                        // not computed.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// A null instance or a rounded -1 adds "non calculé" when no errors exist yet, or
                /// "valeur incorrecte" when some do. Other values go to IsValidMember for the
                /// Valeur member, and its message is appended on failure.
                /// </summary>
                public static void Valider(BaseImposableNette instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("040 Base imposable nette : non calculé.");
                        else
                            erreurs.Add("040 Base imposable nette : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }

        }
    }
}
