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
            /// Taxe totale due
            /// </summary>
            public class TaxeTotaleDue : IResultat<decimal>
            {
                /// <summary>
                /// Taxe L051
                /// </summary>
                readonly Resultats.TCTNRC.TaxeL051 _taxeL051;

                /// <summary>
                /// Taxe L053
                /// </summary>
                readonly Resultats.TCTNRC.TaxeL053 _taxeL053;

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
                /// <param name="taxeL051">Taxe L051</param>
                /// <param name="taxeL053">Taxe L053</param>
                public TaxeTotaleDue(Resultats.TCTNRC.TaxeL051 taxeL051, Resultats.TCTNRC.TaxeL053 taxeL053)
                {
                    _taxeL051 = taxeL051;
                    _taxeL053 = taxeL053;
                    // Runs after both taxes are stored, since Compute reads their validity and
                    // values right away.
                    Compute();
                }


                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Only empties _erreurs, since the inputs are checked through their IsValid in
                    // Compute. Reading this property discards earlier errors.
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

                [RangeValidatorDecimal(0, MessageTemplate = "054 Montant de la taxe due : résultat invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // The sum is rounded again when read. It is made of two already-rounded taxes,
                    // so this rounding normally leaves it unchanged.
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
                            if (_taxeL051.IsValid && _taxeL053.IsValid)
                            {
                                // BIS Opération
                                _valeur = _taxeL051.Valeur + _taxeL053.Valeur;
                                // Validation du résultat
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // Arguments invalides
                                _erreurs.Add("054 Montant de la taxe due : ");
                                // Invalide argument 1
                                if (!_taxeL051.IsValid) _erreurs.AddRange(_taxeL051.Erreurs);
                                // Invalide argument 2
                                if (!_taxeL053.IsValid) _erreurs.AddRange(_taxeL053.Erreurs);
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
                        // The exception message is kept as an error, and -1 marks the total as not
                        // computed.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }
 
                /// <summary>
                /// A null instance or a rounded -1 adds "non calculé" if the list is empty, or
                /// "valeur incorrecte" otherwise. Other values go to IsValidMember for the Valeur
                /// member, and its message is appended on failure.
                /// </summary>
                public static void Valider(TaxeTotaleDue instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("054 Montant de la taxe due (Ligne 051 + Ligne 053)  : non calculé.");
                        else
                            erreurs.Add("054 Montant de la taxe due (Ligne 051 + Ligne 053) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }

            

            

        }
    }
}
