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
            /// Base imposable L052
            /// </summary>
            public class BaseImposableL052 : IResultat<decimal>
            {
                /// <summary>
                /// Base imposable L050
                /// </summary>
                private readonly BaseImposableL050 _baseImposableL050;

                /// <summary>
                /// Base imposable nette
                /// </summary>
                private readonly BaseImposableNette _baseImposableNette;

                /// <summary>
                /// Valeur
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="baseImposableNette">Base imposable nette</param>
                /// <param name="baseImposableL050">Base imposable L050</param>
                public BaseImposableL052(BaseImposableNette baseImposableNette, BaseImposableL050 baseImposableL050)
                {
                    _baseImposableNette = baseImposableNette;
                    _baseImposableL050 = baseImposableL050;
                    // Both inputs must be fully built before this call: Compute reads their
                    // IsValid and Valeur straight away, and nothing here recomputes them.
                    Compute();
                }
                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // There are no raw arguments to check, so this only empties _erreurs and
                    // returns true. The emptying still matters, because IsValid and the later
                    // checks count that list.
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

                [RangeValidatorDecimal(0, MessageTemplate = "052 Base imposable au taux de 10% : résultat invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // Each read rounds _valeur, so a value used by TaxeL053 is the rounded base,
                    // not the raw difference.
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
                            if (_baseImposableNette.IsValid && _baseImposableL050.IsValid)
                            {
                                // BIS Opération
                                if (_baseImposableL050.Valeur == 0)
                                    _valeur = 0;
                                else
                                {
                                    decimal result = _baseImposableNette.Valeur - _baseImposableL050.Valeur;
                                    if (result > 0)
                                        _valeur = result;
                                    else
                                        _valeur = 0;
                                }

                                // Validation du résultat
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Arguments invalides
                                _erreurs.Add("052 Base imposable au taux de 10% : ");
                                // Invalide argument 1
                                if (!_baseImposableNette.IsValid) _erreurs.AddRange(_baseImposableNette.Erreurs);
                                // Invalide argument 2
                                if (!_baseImposableL050.IsValid) _erreurs.AddRange(_baseImposableL050.Erreurs);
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
                        // An exception message is kept as an error, and -1 marks the value as not
                        // computed, so the constructor call does not throw.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// When the rounded Valeur is -1, the message depends on whether errors already
                /// exist: none gives "non calculé", some give "valeur incorrecte". Otherwise
                /// IsValidMember checks the Valeur member by name and appends its message when it
                /// fails.
                /// </summary>
                public static void Valider(BaseImposableL052 instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("052 Base imposable au taux de 10% : non calculé.");
                        else
                            erreurs.Add("052 Base imposable au taux de 10%  : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }


        }
    }
}
