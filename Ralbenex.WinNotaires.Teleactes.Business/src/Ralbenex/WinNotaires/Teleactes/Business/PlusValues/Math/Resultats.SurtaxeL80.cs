/*
 * Computes a surtax on a net capital gain from a bracketed schedule. The base is the global net
 * gain for a PersonnePhysique cedant and the partners' total share otherwise. ModalitesCalcul
 * picks the method, and the constructor forces it to None, giving 0, when told the surtax is
 * exempt. With TableauSeptembre2013 and a positive first spouse base, the schedule is applied
 * separately to the two spouse bases, the rounded parts are summed, and each part is also exposed
 * per spouse. The constructor stores its inputs and calls Compute, and validation, error listing
 * and the BadResultValue marker follow the same pattern as the other results.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public class SurtaxeL80 : IResultat<decimal>
        {
            /// <summary>
            /// Numbers are explicit, and any other value cast to this type reaches the default
            /// branch of Compute.
            /// </summary>
            public enum ModalitesCalcul
            {
                None = 0,
                TableauJanvier2013 = 1,
                TableauSeptembre2013 = 2
            }

            /// <summary>
            /// Per-spouse amounts set only by the TableauSeptembre2013 split; in every other case
            /// they stay at or are reset to 0.
            /// </summary>
            private decimal _surtaxeL116Epoux1 = 0,
                            _surtaxeL117Epoux2 = 0;

            #region champs
            private decimal _valeur = DefinedValues.BadResultValue;
            private readonly PviGlobaleNette _pviGlobaleNette;
            private readonly QuotePartAssociesTotale _quotePartAssociesTotale;

            /// <summary>
            /// Assigned twice in the constructor, because the exemption test can overwrite the
            /// value passed in.
            /// </summary>
            private readonly ModalitesCalcul _modaliteCalcul;

            private readonly Arguments.Cedant _cedant;
            private readonly Arguments.SurtaxeL80BaseCalcul1 _baseCalcul1;
            /// <summary>
            /// Second spouse base. In the split it is read with _baseCalcul1, which
            /// SurtaxeL80BaseCalcul2.Compute writes when it was given the same object, so that
            /// result must be built before this one.
            /// </summary>
            private readonly Resultats.SurtaxeL80BaseCalcul2 _baseCalcul2;

            private readonly List<string> _erreurs = new List<string>();
            #endregion

            #region IsValid
            public override string ToString()
            {
                return this.Valeur.ToString();
            }

            /// <summary>
            /// Same reporting rules as the other results: one message for a null or marker value,
            /// otherwise the ValidItem.IsValidMember message if the Valeur check fails.
            /// </summary>
            public static void Valider(SurtaxeL80 instance, List<string> erreurs)
            {
                string sPropName = string.Empty;
                if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Taxe L80 : non calculée.");
                    else
                        erreurs.Add("Taxe L80 : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                    erreurs.Add(sPropName);
            }

            /// <summary>
            /// Constructeur.
            /// </summary>
            public SurtaxeL80(bool isSurtaxeL80Exoneree,
                              Arguments.Cedant cedant,
                              ModalitesCalcul modaliteCalcul,
                              PviGlobaleNette pviGlobaleNette,
                              QuotePartAssociesTotale quotePartAssociesTotale,
                              Arguments.SurtaxeL80BaseCalcul1 baseCalcul1,
                              SurtaxeL80BaseCalcul2 baseCalcul2)
            {
                _pviGlobaleNette = pviGlobaleNette;
                _quotePartAssociesTotale = quotePartAssociesTotale;

                _modaliteCalcul = modaliteCalcul;

                _cedant = cedant;
                _baseCalcul1 = baseCalcul1;
                _baseCalcul2 = baseCalcul2;

                // Exemption overrides any method passed in, so Compute yields 0 through the None
                // case.
                if (isSurtaxeL80Exoneree)
                    _modaliteCalcul = ModalitesCalcul.None;

                Compute();
            }

            /// <summary>
            /// Propriété permettant de connaitre l'impot a payer par l'epoux 1
            /// (Uniquement avec la répartition Septembre 2013). Pour les autres 0.
            /// </summary>
            public decimal SurtaxeL116Epoux1
            {
                get
                {
                    return ArrondiPVI.Round(_surtaxeL116Epoux1);
                }
            }

            /// <summary>
            /// Propriété permettant de connaitre l'impot a payer par l'epoux 2
            /// (Uniquement avec la répartition Septembre 2013). Pour les autres 0.
            /// </summary>
            public decimal SurtaxeL117Epoux2
            {
                get
                {
                    return ArrondiPVI.Round(_surtaxeL117Epoux2);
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
                    Arguments.Cedant.Valider(_cedant, _erreurs);
                    // Nature is read only when the cedant check added no message; the spouse bases
                    // are not checked here.
                    if (IsValid)
                    {
                        if (_cedant.Nature == CedantNature.PersonnePhysique)
                            Resultats.PviGlobaleNette.Valider(_pviGlobaleNette, _erreurs);
                        else
                            Resultats.QuotePartAssociesTotale.Valider(_quotePartAssociesTotale, _erreurs);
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
                        switch (_modaliteCalcul)
                        {
                            case ModalitesCalcul.None:
                                _valeur = 0;
                                break;

                            case ModalitesCalcul.TableauJanvier2013:
                                // The base follows the cedant's nature, the same choice
                                // IsArgumentsValid made, so only the validated input is read.
                                _valeur =  Compute_Modalites_Janvier2013(_cedant.Nature == CedantNature.PersonnePhysique ? _pviGlobaleNette.Valeur : _quotePartAssociesTotale.Valeur);
                                break;

                            case ModalitesCalcul.TableauSeptembre2013:
                                // A positive first spouse base switches to the split, taxing each
                                // spouse on their own base: a 240000 gain split 120000/120000
                                // gives 3600 each, 7200 in total, whereas 240000 taxed at once
                                // gives 12000.
                                if(_baseCalcul1.Valeur > 0)
                                {
                                    _surtaxeL116Epoux1 = Compute_Modalites_Septembre2013(_baseCalcul1.Valeur);
                                    _surtaxeL117Epoux2 = Compute_Modalites_Septembre2013(_baseCalcul2.Valeur);
                                    // Each part is rounded before adding, so Valeur equals the sum
                                    // of SurtaxeL116Epoux1 and SurtaxeL117Epoux2.
                                    _valeur = ArrondiPVI.Round(_surtaxeL116Epoux1) + ArrondiPVI.Round(_surtaxeL117Epoux2);
                                }
                                else
                                {
                                    // Reset so that a previous split run of Compute leaves no
                                    // spouse amounts behind.
                                    _surtaxeL116Epoux1 = 0;
                                    _surtaxeL117Epoux2 = 0;
                                    _valeur = Compute_Modalites_Septembre2013(_cedant.Nature == CedantNature.PersonnePhysique ? _pviGlobaleNette.Valeur : _quotePartAssociesTotale.Valeur);
                                }
                                break;
                            default:
                                // With no argument errors listed, Valider then reports the surtax
                                // as not computed when Valeur reads as the marker.
                                _valeur = DefinedValues.BadResultValue;
                                break;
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

            /// <summary>
            /// Computes the modalites janvier2013.
            /// </summary>
            /// <param name="baseTaxable">The base taxable.</param>
            /// <returns></returns>
            private static decimal Compute_Modalites_Janvier2013(decimal baseTaxable)
            {
                // Nothing is due up to 50000. Above that, rates rise by one point per band from 2%
                // to 6%, and in each 10000-wide band after a threshold a deduction eases the step.
                // For example 55000 gives 1100 - 5000/20 = 850. At 100000 both the 2% line and the
                // next band's 3000 - 1000 give 2000, and likewise 4500 at 150000, 8000 at 200000
                // and 12500 at 250000. Decimal arithmetic keeps 1/20 and 15/100 exact.
                if (baseTaxable <= 50000)
                    return 0;
                else if (baseTaxable <= 60000)
                    return baseTaxable * 2 / 100 - ((60000 - baseTaxable) * 1 / 20);
                else if (baseTaxable <= 100000)
                    return baseTaxable * 2 / 100;
                else if (baseTaxable <= 110000)
                    return baseTaxable * 3 / 100 - ((110000 - baseTaxable) * 1 / 10);
                else if (baseTaxable <= 150000)
                    return baseTaxable * 3 / 100;
                else if (baseTaxable <= 160000)
                    return baseTaxable * 4 / 100 - ((160000 - baseTaxable) * 15 / 100);
                else if (baseTaxable <= 200000)
                    return baseTaxable * 4 / 100;
                else if (baseTaxable <= 210000)
                    return baseTaxable * 5 / 100 - ((210000 - baseTaxable) * 20 / 100);
                else if (baseTaxable <= 250000)
                    return baseTaxable * 5 / 100;
                else if (baseTaxable <= 260000)
                    return baseTaxable * 6 / 100 - ((260000 - baseTaxable) * 25 / 100);
                else
                    return baseTaxable * 6 / 100;
            }

            /// <summary>
            /// Computes the modalites september2013.
            /// </summary>
            /// <param name="baseTaxable">The base taxable.</param>
            /// <returns></returns>
            private static decimal Compute_Modalites_Septembre2013(decimal baseTaxable)
            {
                // Same thresholds, rates and deductions as Compute_Modalites_Janvier2013, so both
                // return equal amounts for equal bases; in Compute the two methods differ only by
                // the per-spouse split.
                if (baseTaxable <= 50000)
                    return 0;
                else if (baseTaxable <= 60000)
                    return baseTaxable * 2 / 100 - ((60000 - baseTaxable) * 1 / 20);
                else if (baseTaxable <= 100000)
                    return baseTaxable * 2 / 100;
                else if (baseTaxable <= 110000)
                    return baseTaxable * 3 / 100 - ((110000 - baseTaxable) * 1 / 10);
                else if (baseTaxable <= 150000)
                    return baseTaxable * 3 / 100;
                else if (baseTaxable <= 160000)
                    return baseTaxable * 4 / 100 - ((160000 - baseTaxable) * 15 / 100);
                else if (baseTaxable <= 200000)
                    return baseTaxable * 4 / 100;
                else if (baseTaxable <= 210000)
                    return baseTaxable * 5 / 100 - ((210000 - baseTaxable) * 20 / 100);
                else if (baseTaxable <= 250000)
                    return baseTaxable * 5 / 100;
                else if (baseTaxable <= 260000)
                    return baseTaxable * 6 / 100 - ((260000 - baseTaxable) * 25 / 100);
                else
                    return baseTaxable * 6 / 100;
            }
            #endregion
        }
    }
}
