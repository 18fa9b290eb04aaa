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
            /// Taux de réduction
            /// </summary>
            public class TauxReduction : IResultat<decimal>
            {
                /// <summary>
                /// Nombre d'années entières écoulées entre la date d’acquisition du terrain et la date de cession.
                /// </summary>
                private readonly Arguments.TCTNRC.NombreAnneesEcoulees _nombreAnneesEcoulees;

                /// <summary>
                /// Taux multiplicateur
                /// </summary>
                private readonly decimal _tauxMultiplicateur;

                /// <summary>
                /// Valeur du taux de réduction
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="nombreAnneesEcoulees">Nombre d'années entières écoulées entre la date d’acquisition du terrain et la date de cession</param>
                /// <param name="tauxMultiplicateur">Taux multiplicateur</param>
                public TauxReduction( Arguments.TCTNRC.NombreAnneesEcoulees nombreAnneesEcoulees, decimal tauxMultiplicateur)
                {
                    _nombreAnneesEcoulees = nombreAnneesEcoulees;
                    _tauxMultiplicateur = tauxMultiplicateur;
                    // Must follow both assignments, because Compute reads the years argument and
                    // the multiplier immediately.
                    Compute();
                }

                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Empties _erreurs, then lets the years argument add its own messages to the
                    // list. The rate is computed only if that list stays empty.
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        Arguments.TCTNRC.NombreAnneesEcoulees.Valider(_nombreAnneesEcoulees, _erreurs);

                        // Bilan de la validation
                        return IsValid;
                    }
                }

                [RangeValidatorTaux(MessageTemplate = "0303 Taux de réduction : résultat invalide. Valeur comprise entre 0 et 100 attendue.")]
                public decimal  Valeur
                {
                    get
                    {
                        // No ArrondiPVI rounding here. A rate such as 12.5 reaches
                        // MontantReduction as it is, and rounding it would change every reduction
                        // amount built on it.
                        return _valeur;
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
                    // "N2" formats with two decimals using the current culture, so a rate of 30 is
                    // shown with two decimal places.
                    return Valeur.ToString("N2");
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
                            // BIS Opération
                            decimal operation = _nombreAnneesEcoulees.Valeur * _tauxMultiplicateur;
                            // Example: 12 years × 2.5 gives 30. 50 years × 2.5 gives 125, which is
                            // capped at 100, so MontantReduction never takes more than the whole
                            // positive gross base. Only the upper bound is capped here. Valider
                            // then checks the result through the attribute-bearing Valeur member.
                            _valeur = operation >= 100 ? 100 : operation;

                            // Validation du résultat
                            Valider(this, _erreurs);
                        }
                        else
                        {
                            // Arguments invalides
                            _valeur = -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message becomes an error, and -1 marks the rate as not
                        // computed.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// The -1 comparison uses the unrounded rate. With no errors the message is "non
                /// calculé", and with errors it is "valeur incorrecte". Any other rate goes to
                /// IsValidMember for Valeur, and its message is appended on failure.
                /// </summary>
                public static void Valider(TauxReduction instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("0303 Taux de la réduction : non calculé.");
                        else
                            erreurs.Add("0303 Taux de la réduction : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }


        }
    }
}
