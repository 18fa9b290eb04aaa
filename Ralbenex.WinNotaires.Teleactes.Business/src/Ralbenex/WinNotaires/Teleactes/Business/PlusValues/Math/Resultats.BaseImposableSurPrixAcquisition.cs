/*
 * Computes the TFCTC sub-base taken from the corrected sale price. When the updated land
 * acquisition price is zero or less, it is two thirds of that price minus the partial exemption
 * amount; otherwise it is zero. The constructor stores the three inputs and calls Compute at once,
 * so the value is ready as soon as the object exists. Compute checks the inputs through
 * IsArgumentsValid, which fills the shared errors list. It then sets either the value or the
 * bad-value marker, and ends with Valider, which adds its own result check to the same list.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class TFCTC
        {
            /// <summary>
            /// This is the flat two-thirds base used when no updated acquisition price is known. It
            /// is the opposite of the case handled in BaseImposableSurPrixAcquisitionActualise, so
            /// at most one of the two is non-zero.
            /// </summary>
            public class BaseImposableSurPrixAcquisition : IResultat<decimal>
            {
                #region champs
                /// <summary>
                /// Starts at the bad-value marker, so the value reads as not computed until Compute
                /// assigns it.
                /// </summary>
                private decimal _valeur = DefinedValues.BadResultValue;
                private readonly Arguments.TFCTC.PrixAcquisitionTerrainActualise _prixAcquisitionTerrainActualise;
                private readonly Resultats.TFCTC.PrixCessionCorrige _prixCessionCorrige;
                private readonly Arguments.TFCTC.MontantExoPartielle _montantExoPartielle;

                /// <summary>
                /// One list collects argument errors, the result check and any exception message;
                /// IsValid is true only while it is empty.
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();
                #endregion

                #region IsValid
                public override string ToString()
                {
                    return this.Valeur.ToString();
                }

                /// <summary>
                /// A null instance, or a marker value with no errors yet, is reported as not
                /// computed. A marker with errors already present is reported as an incorrect
                /// value. Any other value goes through ValidItem.IsValidMember on Valeur, and the
                /// property message is added when that check fails.
                /// </summary>
                public static void Valider(Resultats.TFCTC.BaseImposableSurPrixAcquisition instance, List<string> erreurs)
                {
                    string sPropName = string.Empty;
                    if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Base imposable sur prix acquisition (TFCTC) : non calculé.");
                        else
                            erreurs.Add("Base imposable sur prix acquisition (TFCTC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                        erreurs.Add(sPropName);
                }

                /// <summary>
                /// Constructeur.
                /// </summary>
                public BaseImposableSurPrixAcquisition(Arguments.TFCTC.PrixAcquisitionTerrainActualise prixAcquisitionTerrainActualise,
                    PrixCessionCorrige prixCessionCorrige,
                                                     Arguments.TFCTC.MontantExoPartielle montantExoPartielle

                    )
                {
                    _prixAcquisitionTerrainActualise = prixAcquisitionTerrainActualise;
                    _prixCessionCorrige = prixCessionCorrige;
                    _montantExoPartielle = montantExoPartielle;

                    // Compute runs last, after every field is assigned, because it reads all three
                    // inputs.
                    Compute();
                }
                #endregion

                #region Validation
                /// <summary>
                /// Reading this property clears the errors first, so each call to Compute starts
                /// from an empty list.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        // initialiser les erreurs.
                        _erreurs.Clear();
                        // valider les arguments.
                        Arguments.TFCTC.PrixAcquisitionTerrainActualise.Valider(_prixAcquisitionTerrainActualise, _erreurs);
                        // Only the updated price and the corrected sale price are validated;
                        // Compute reads the exemption amount without any validator call.
                        Resultats.TFCTC.PrixCessionCorrige.Valider(_prixCessionCorrige, _erreurs);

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
                        // The value is passed through ArrondiPVI.Round, so Valider and the classes
                        // that read this result see the rounded value rather than _valeur.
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
                            // Any positive updated price, for example 80000, sets the value to
                            // zero whatever the sale price, leaving the base to the updated-price
                            // class.
                            if (_prixAcquisitionTerrainActualise.Valeur > 0)
                            {
                                _valeur = 0;
                            }
                            else
                            {
                                // For example, 102000 * 2 / 3 - 5000 gives 63000. The result is
                                // not floored, so the exemption can make it negative.
                                _valeur = _prixCessionCorrige.Valeur * 2 / 3 - _montantExoPartielle.Valeur;
                            }
                        }
                        else
                            _valeur = DefinedValues.BadResultValue;
                        // This runs on both paths. With invalid arguments it sees the marker with
                        // errors already present and adds the incorrect-value message after them.
                        Valider(this, _erreurs);

                    }
                    catch (Exception ex)
                    {
                        // An exception, including one raised while validating, keeps its message
                        // in the list and leaves the marker in place, so Compute does not throw.
                        _erreurs.Add(ex.Message);
                        _valeur = DefinedValues.BadResultValue;
                    }
                }
                #endregion
            }
        }
    }
}
