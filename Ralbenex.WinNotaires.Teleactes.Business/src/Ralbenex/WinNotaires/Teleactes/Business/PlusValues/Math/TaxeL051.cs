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
            /// Taxe L051
            /// </summary>
            public class TaxeL051 : IResultat<decimal>
            {
                /// <summary>
                /// Base imposable L050
                /// </summary>
                private readonly BaseImposableL050 _baseImposableL050;

                /// <summary>
                /// Taux
                /// </summary>
                private readonly decimal _taux;

                /// <summary>
                /// Valeur
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructor
                /// </summary>
                /// <param name="baseImposableL050">Base imposable L050</param>
                /// <param name="taux">Taux</param>
                public TaxeL051(BaseImposableL050 baseImposableL050, decimal taux)
                {
                    _baseImposableL050 = baseImposableL050;
                    _taux = taux;
                    // Comes after both assignments, because Compute reads the base and the rate
                    // straight away.
                    Compute();
                }
                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Has no arguments to check. It only empties _erreurs, so the validity test
                    // that follows starts from an empty list.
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

                [RangeValidatorDecimal(0, MessageTemplate = "051 Taxe au taux de 5% : résultat invalide. Valeur positive attendue.")]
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
                            if (_baseImposableL050.IsValid)
                            {
                                // BIS Opération
                                _valeur = _baseImposableL050.Valeur * _taux / 100;

                                // Validation du résultat
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Arguments invalides
                                _erreurs.Add("051 Taxe au taux de 5% : ");
                                // Invalide argument 1
                                _erreurs.AddRange(_baseImposableL050.Erreurs);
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
                        // The exception message joins the list, and -1 marks the tax as not
                        // computed.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// When the rounded Valeur is -1, the message is "non calculé" if no errors exist
                /// yet, or "valeur incorrecte" if some do. Otherwise IsValidMember checks Valeur,
                /// and its message is appended on failure.
                /// </summary>
                public static void Valider(TaxeL051 instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("051 Taxe au taux de 5% (Ligne 050 * 5%)  : non calculé.");
                        else
                            erreurs.Add("051 Taxe au taux de 5% (Ligne 050 * 5%) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }


        }
    }
}
