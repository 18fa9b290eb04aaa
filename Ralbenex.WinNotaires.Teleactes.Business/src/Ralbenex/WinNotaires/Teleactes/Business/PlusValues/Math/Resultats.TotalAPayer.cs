using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public class TotalAPayer : IResultat<decimal>
        {
            #region champs
            private decimal _valeur = DefinedValues.BadResultValue;

            private readonly MontantImpotsApresAbattement _impotApresAbattement;
            private readonly PrelevementsSociaux.MontantCSG _csg;
            private readonly PrelevementsSociaux.MontantCRDS _crds;
            private readonly PrelevementsSociaux.PrelevementSocial _prelevement;
            private readonly PrelevementsSociaux.ContributionAdditionnelleL73 _contributionAdditionnelleL73;
            private readonly PrelevementsSociaux.ContributionAdditionnelleL74 _contributionAdditionnelleL74;
            /// <summary>
            /// Optional: when null it is neither checked nor added.
            /// </summary>
            private readonly SurtaxeL80 _surtaxeL80;

            /// <summary>
            /// The only input taken from Arguments rather than from a computed result; Compute
            /// subtracts it only when it is non-null.
            /// </summary>
            private readonly Arguments.CreditImpot _creditImpot;

            private readonly List<string> _erreurs = new List<string>();
            #endregion

            #region IsVali
            public override string ToString()
            {
                return this.Valeur.ToString();
            }

            /// <summary>
            /// Same reporting rules as the other results; for a real value ValidItem.IsValidMember
            /// checks Valeur, whose attribute declares a lower bound of 0 with its own message.
            /// </summary>
            public static void Valider(TotalAPayer instance, List<string> erreurs)
            {
                string sPropName = string.Empty;
                if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                    if (instance == null || instance.Erreurs.Count == 0)
                        erreurs.Add("Total à payer : non calculé.");
                    else
                        erreurs.Add("Total à payer : valeur incorrecte.");
                else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                    erreurs.Add(sPropName);
            }

            /// <summary>
            /// Constructeur.
            /// </summary>
            public TotalAPayer(MontantImpotsApresAbattement ImpotApresAbattement,
                                PrelevementsSociaux.MontantCSG csg,
                                PrelevementsSociaux.MontantCRDS crds,
                                PrelevementsSociaux.PrelevementSocial prelevement,
                                PrelevementsSociaux.ContributionAdditionnelleL73 contributionAdditionnelleL73,
                                PrelevementsSociaux.ContributionAdditionnelleL74 contributionAdditionnelleL74,
                                SurtaxeL80 surtaxeL80,
                                Arguments.CreditImpot creditImpot)
            {
                _impotApresAbattement = ImpotApresAbattement;
                _csg = csg;
                _crds = crds;
                _prelevement = prelevement;
                _contributionAdditionnelleL73 = contributionAdditionnelleL73;
                _contributionAdditionnelleL74 = contributionAdditionnelleL74;
                _surtaxeL80 = surtaxeL80;
                _creditImpot = creditImpot;

                Compute();
            }
            #endregion

            #region Validation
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
                    Resultats.MontantImpotsApresAbattement.Valider(_impotApresAbattement, _erreurs);
                    // Every input is checked in turn, even after a failure, so the list holds all
                    // their messages together.
                    Resultats.PrelevementsSociaux.MontantCSG.Valider(_csg, _erreurs);
                    Resultats.PrelevementsSociaux.MontantCRDS.Valider(_crds, _erreurs);
                    Resultats.PrelevementsSociaux.PrelevementSocial.Valider(_prelevement, _erreurs);
                    Resultats.PrelevementsSociaux.ContributionAdditionnelleL73.Valider(_contributionAdditionnelleL73, _erreurs);
                    Resultats.PrelevementsSociaux.ContributionAdditionnelleL74.Valider(_contributionAdditionnelleL74, _erreurs);
                    // Passed to its check even when null; only Compute tests it for null.
                    Arguments.CreditImpot.Valider(_creditImpot, _erreurs);
                    if (_surtaxeL80 != null)
                        Resultats.SurtaxeL80.Valider(_surtaxeL80, _erreurs);
                    return IsValid;
                }
            }
            #endregion

            #region Propriétés
            /// <summary>
            /// Obtient la valeur du résultat.
            /// </summary>
            [RangeValidatorDecimal(0, MessageTemplate = "Total à payer : résultat invalide. Valeur positive attendue.")]
            public decimal Valeur
            {
                get
                {
                    // A negative total, such as a credit larger than the sum, reads as 0: 1000 of
                    // tax against a 1500 credit gives -500, shown as 0. Only values that are not
                    // negative are rounded.
                    if (_valeur < 0)
                        return 0;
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
                        // Each term is the rounded Valeur of its result, so the total adds rounded
                        // amounts: 1000 + 400 + 50 + 150 + 0 + 0 = 1600, plus a 300 surtax gives
                        // 1900, minus a 100 credit gives 1800.
                        _valeur = _impotApresAbattement.Valeur + _csg.Valeur + _crds.Valeur + _prelevement.Valeur + _contributionAdditionnelleL73.Valeur + _contributionAdditionnelleL74.Valeur;
                        if (_surtaxeL80 != null)
                            _valeur += _surtaxeL80.Valeur;
                        if (_creditImpot != null)
                            _valeur -= _creditImpot.Valeur;

                        // Runs only after a successful sum; the invalid branch sets the marker
                        // without this check.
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
