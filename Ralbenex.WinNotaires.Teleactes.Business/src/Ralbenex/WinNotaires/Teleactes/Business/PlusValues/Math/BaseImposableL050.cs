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
            /// Base imposable L050
            /// </summary>
            public class BaseImposableL050 : IResultat<decimal>
            {
                /// <summary>
                /// Prix de cession corrigé
                /// </summary>
                readonly PrixCessionCorrige _prixCessionCorrige;

                /// <summary>
                /// Prix d'acquisition du terrain actualisé
                /// </summary>
                readonly Arguments.TCTNRC.PrixAcquisitionTerrainActualise _prixAcquisitionTerrainActualise;

                /// <summary>
                /// Base imposable nette
                /// </summary>
                private readonly BaseImposableNette _baseImposableNette;

                /// <summary>
                /// Plancher
                /// </summary>
                readonly int _plancher;

                /// <summary>
                /// Plafond
                /// </summary>
                readonly int _plafond;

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
                /// <param name="prixCessionCorrige">Prix de cession corrigé</param>
                /// <param name="baseImposableNette">Base imposable nette</param>
                /// <param name="prixAcquisitionTerrainActualise">Prix d'acquisition du terrain actualisé</param>
                /// <param name="plancher">Plancher</param>
                /// <param name="plafond">Plafond</param>
                public BaseImposableL050(PrixCessionCorrige prixCessionCorrige, BaseImposableNette baseImposableNette, Arguments.TCTNRC.PrixAcquisitionTerrainActualise prixAcquisitionTerrainActualise, int plancher, int plafond)
                {
                    _baseImposableNette = baseImposableNette;
                    _prixAcquisitionTerrainActualise = prixAcquisitionTerrainActualise;
                    _plancher = plancher;
                    _plafond = plafond;
                    _prixCessionCorrige = prixCessionCorrige;
                    // Must stay after the assignments above, because Compute reads every field,
                    // and a field not yet assigned would be read as null or zero.
                    Compute();
                }
                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Reading this property has a side effect: it empties _erreurs, so any errors
                    // left by an earlier Compute are gone. The purchase-price argument then writes
                    // its own messages into the same list, and the result is true only if nothing
                    // was added.
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        Arguments.TCTNRC.PrixAcquisitionTerrainActualise.Valider(_prixAcquisitionTerrainActualise, _erreurs);

                        // Bilan de la validation
                        return IsValid;
                    }
                }
                /// <summary>
                /// Valider checks this member by name through ValidItem.IsValidMember, so the
                /// string "Valeur" passed there must keep matching this property name.
                /// </summary>
                [RangeValidatorDecimal(0, MessageTemplate = "050 Base imposable au taux de 5% : résultat invalide. Valeur positive attendue.")]
                public decimal Valeur
                {
                    // _valeur keeps the unrounded figure, and rounding is applied on each read.
                    // The -1 comparisons in Valider and the values read by downstream lines all
                    // use this rounded value.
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
                            if (_baseImposableNette.IsValid)
                            {
                                // BIS Opération
                                if (_prixAcquisitionTerrainActualise.Valeur == 0)
                                    _valeur = 0;
                                else
                                {
                                    // The zero test just above keeps this division from running on
                                    // a zero divisor, since decimal division by zero throws.
                                    // Example: a corrected sale price of 120000 over an updated
                                    // purchase price of 10000 gives a ratio of 12. Both operands
                                    // are the rounded Valeur of their results.
                                    decimal test = _prixCessionCorrige.Valeur / _prixAcquisitionTerrainActualise.Valeur;

                                    // With plancher 10 and plafond 30, a ratio of 12 passes the
                                    // floor. The base is then the smaller of the net base and
                                    // 10000 × 30 = 300000, so a net base of 95000 gives 95000. A
                                    // ratio of exactly 10 or below gives 0.
                                    if (test <= _plancher)
                                        _valeur = 0;
                                    else
                                        _valeur = System.Math.Min(_baseImposableNette.Valeur, _prixAcquisitionTerrainActualise.Valeur * _plafond);

                                    // Validation du résultat
                                    Valider(this, _erreurs);
                                }
                            }
                            else
                            {
                                // Arguments invalides
                                _erreurs.Add("050 Base imposable au taux de 5% : ");
                                // Invalide argument 1
                                _erreurs.AddRange(_baseImposableNette.Erreurs);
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
                        // Any exception, such as an overflow in the multiplication by plafond,
                        // becomes an error message, and -1 marks the value as not computed. The
                        // constructor therefore does not throw from Compute.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// Static, so a possibly null instance can be checked into any list. A null
                /// instance, or a rounded Valeur of -1 with no errors yet, adds "non calculé". A -1
                /// with errors already present adds "valeur incorrecte". Any other value is passed
                /// to IsValidMember, and its message is appended on failure. When called from
                /// Compute, erreurs and instance.Erreurs are the same list.
                /// </summary>
                public static void Valider(BaseImposableL050 instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("050 Base imposable au taux de 5%  : non calculé.");
                        else
                            erreurs.Add("050 Base imposable au taux de 5%  : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }


        }
    }
}
