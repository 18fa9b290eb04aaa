/*
 * Splits the taxable gain between two spouses for the surtax. The gain is the global net gain for
 * a PersonnePhysique cedant and the partners' total share otherwise. When the sale is by spouses
 * and not exempt, Compute writes half the gain, cut to a whole number, into the shared first-base
 * argument and keeps the remainder as its own value. In every other case the first base becomes 0
 * and the value stays 0. The constructor stores its inputs and calls Compute, and SurtaxeL80 reads
 * both bases, so this object must exist before it.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public class SurtaxeL80BaseCalcul2 : IResultat<decimal>
        {
            #region champs
            private decimal _valeur = DefinedValues.BadResultValue;
            private readonly PviGlobaleNette _pviGlobaleNette;
            private readonly QuotePartAssociesTotale _quotePartAssociesTotale;

            private readonly Arguments.Cedant _cedant;
            /// <summary>
            /// Compute overwrites the Valeur of this input, so the same object carries the first
            /// spouse's base on to SurtaxeL80.
            /// </summary>
            private readonly Arguments.SurtaxeL80BaseCalcul1 _baseCalcul1;

            private readonly bool _exoneree;
            private readonly bool _cessionParDesConjoints;

            private readonly List<string> _erreurs = new List<string>();
            #endregion

            #region IsValid
            public override string ToString()
            {
                return this.Valeur.ToString();
            }

            public static void Valider(Resultats.SurtaxeL80BaseCalcul2 instance, List<string> erreurs)
            {
                string sPropName = string.Empty;
                if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Taxe L70 : Base de calcul du conjoint non calculée.");
                    else
                        erreurs.Add("Taxe L70 : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                    erreurs.Add(sPropName);
            }

            /// <summary>
            /// Constructeur.
            /// </summary>
            public SurtaxeL80BaseCalcul2(bool CessionParDesConjoints,
                                         bool isSurtaxeL80Exoneree,
                              Arguments.Cedant cedant,
                              PviGlobaleNette pviGlobaleNette,
                              QuotePartAssociesTotale quotePartAssociesTotale,
                              Arguments.SurtaxeL80BaseCalcul1 baseCalcul1)
            {
                _pviGlobaleNette = pviGlobaleNette;
                _quotePartAssociesTotale = quotePartAssociesTotale;

                _cedant = cedant;
                _baseCalcul1 = baseCalcul1;

                _exoneree = isSurtaxeL80Exoneree;
                _cessionParDesConjoints = CessionParDesConjoints;

                Compute();
            }
            #endregion

            #region Validation
            /// <summary>
            /// True only when not exempt and the first base is positive; it must be read after
            /// Compute has written that base, or it would see the earlier value.
            /// </summary>
            private bool ShoulCompute
            {
                get
                {
                    return ((!_exoneree)
                        && _baseCalcul1.Valeur > 0);
                }
            }
            /// <summary>
            /// Valider les arguments du composant sur le cedant.
            /// </summary>
            /// <returns>True if valid, else false</returns>
            public bool IsArgumentsValid
            {
                get
                {
                    // initialiser les erreurs.
                    _erreurs.Clear();
                    // valider les arguments.


                    // Base cedant.
                    Arguments.Cedant.Valider(_cedant, _erreurs);
                    // Nature is read only when the cedant check added no message.
                    if (IsValid)
                    {
                        if (_cedant.Nature == CedantNature.PersonnePhysique)
                        {
                            Resultats.PviGlobaleNette.Valider(_pviGlobaleNette, _erreurs);
                        }
                        else
                        {
                            Resultats.QuotePartAssociesTotale.Valider(_quotePartAssociesTotale, _erreurs);
                        }
                    }
                    return IsValid;
                }
            }
            #endregion

            #region Propriétés
            /// <summary>
            /// Obtient la valeur du résultat.
            /// </summary>
            public decimal Valeur
            {
                get
                {
                    return ArrondiPVI.Round(_valeur);
                }
            }

            /// <summary>
            /// Obtient un boolean permettant de savoir si le résultat est valide ou non.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    return Erreurs.Count == 0;
                }
            }

            /// <summary>
            /// Obtient les erreurs de validation.
            /// </summary>
            public List<string> Erreurs
            {
                get
                {
                    return _erreurs;
                }
            }
            #endregion

            #region Calculs
            /// <summary>
            /// Calculer le résultat.
            /// </summary>
            public void Compute()
            {
                try
                {
                    if (IsArgumentsValid)
                    {
                        // Default kept when ShoulCompute is false, such as a sale not made by
                        // spouses or an exempt one.
                        _valeur = 0;
                        decimal ValeurAAppliquer = _cedant.Nature == CedantNature.PersonnePhysique ? _pviGlobaleNette.Valeur : _quotePartAssociesTotale.Valeur;

                        // The cast to int truncates toward zero, so 240001.50 halves to 120000.75
                        // and is stored as 120000. A half outside the int range makes the cast
                        // throw OverflowException, which the catch records.
                        if ((!_exoneree) && (_cessionParDesConjoints))
                            _baseCalcul1.Valeur = (int)(ValeurAAppliquer / 2);
                        else
                            _baseCalcul1.Valeur = 0;

                        // The second spouse takes the remainder, so the two bases add up to the
                        // full gain: 240001.50 - 120000 = 120001.50. A gain of 1 or less gives a
                        // first base of at most 0, so the value stays 0.
                        if (ShoulCompute)
                        {
                            _valeur = ValeurAAppliquer - _baseCalcul1.Valeur;
                        }

                        Valider(this, _erreurs);
                    }
                    else
                    {
                        _valeur = DefinedValues.BadResultValue;
                    }
                }
                catch (Exception ex)
                {
                    _erreurs.Add(ex.Message);
                    _valeur = DefinedValues.BadResultValue;
                }
            }
            #endregion
        }
    }
}
