using System;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class PrelevementsSociaux
        {
            public partial class ContributionAdditionnelleL74 : IResultat<decimal>
            {
                #region Calculs
                /// <summary>
                /// Calculer le résultat.
                /// </summary>
                public void Compute()
                {
                    try
                    {
                        // A missing line or an exemption short-circuits to 0 without checking
                        // arguments or touching the error list.
                        if (_hasLigne74
                            && !_isExonere)
                        {
                            if (IsArgumentsValid)
                            {
                                // When ShouldCompute is false the value is 0, but the result check
                                // below still runs.
                                if (ShouldCompute())
                                {
                                    if (_cedant.Nature == CedantNature.PersonnePhysique)
                                    {
                                        // The rate is a percentage: a base of 10000 at _taux 3
                                        // gives 300.
                                        _valeur = _assietteCalcul.Valeur * _taux / 100;
                                    }
                                    else
                                    {
                                        // With the flag set, shares A, B, C and CA are summed
                                        // before the rate is applied; otherwise only share A is
                                        // taxed.
                                        if (_everyBody_paye_Ligne70_74)
                                        {
                                            _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur + _quotePartCaseC.Valeur + _quotePartCaseCA.Valeur) * _taux / 100;
                                        }
                                        else
                                        {
                                            _valeur = _quotePartCaseA.Valeur * _taux / 100;
                                        }
                                    }

                                }
                                else
                                    _valeur = 0;
                                // Si le résultat est négatif, on remplace par 0.
                                if (_valeur < 0)
                                    _valeur = 0;

                                // Valider le résultat.
                                Valider(this, _erreurs);
                            }
                            else
                            {
                                // No result check runs here, so the list holds only the messages
                                // from IsArgumentsValid.
                                _valeur = DefinedValues.BadResultValue;
                            }

                        }
                        else
                        {
                            _valeur = 0;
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
}
