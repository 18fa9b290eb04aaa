/*
 * Computes a taxable base in one of two modes, fixed by which constructor is used. Without
 * _isFormuleOct2009 it is two thirds of a corrected sale price, with negative prices giving 0.
 * With _isFormuleOct2009 it is the base on acquisition price when that base is positive, and
 * otherwise the base on the updated acquisition price. Each constructor stores its inputs and
 * calls Compute at once, so the result exists as soon as the object does. Compute rebuilds the
 * error list through IsArgumentsValid, computes only when that list is empty, then appends its own
 * result check through Valider, and any error or exception leaves DefinedValues.BadResultValue.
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
            public class BaseImposable : IResultat<decimal>
            {
                #region champs
                /// <summary>
                /// Starts as the failure marker, so an object whose computation never succeeds
                /// still reads as not computed.
                /// </summary>
                private decimal _valeur = DefinedValues.BadResultValue;
                /// <summary>
                /// Picks the branch in both IsArgumentsValid and Compute; only the constructor sets
                /// it, so the inputs of the other mode stay null and are never read.
                /// </summary>
                private readonly bool _isFormuleOct2009;
                private readonly Resultats.TFCTC.PrixCessionCorrige _prixCessionCorrige;
                private readonly Resultats.TFCTC.BaseImposableSurPrixAcquisition _baseImposableSurPrixAcquisition;
                private readonly Resultats.TFCTC.BaseImposableSurPrixAcquisitionActualise _baseImposableSurPrixActualise;
                private readonly List<string> _erreurs = new List<string>();
                #endregion

                #region IsValid
                public override string ToString()
                {
                    return this.Valeur.ToString();
                }

                /// <summary>
                /// Appends at most one message. A null instance, or a Valeur equal to the marker
                /// with no errors listed, is reported as not computed, while a marker value with
                /// errors already listed is reported as incorrect. A real value goes to
                /// ValidItem.IsValidMember, and on failure the text it put into sPropName is added.
                /// The first else belongs to the inner if, and the else if belongs to the outer
                /// test.
                /// </summary>
                public static void Valider(Resultats.TFCTC.BaseImposable instance, List<string> erreurs)
                {
                    string sPropName = string.Empty;
                    if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Base imposable (TFCTC) : non calculée.");
                        else
                            erreurs.Add("Base imposable (TFCTC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                        erreurs.Add(sPropName);
                }

                /// <summary>
                /// Constructeur.
                /// </summary>
                public BaseImposable(
                    Resultats.TFCTC.PrixCessionCorrige prixCessionCorrige)
                {
                    // Selects the corrected-sale-price branch; the two _isFormuleOct2009 inputs
                    // stay null in this mode.
                    _isFormuleOct2009 = false;

                    _prixCessionCorrige = prixCessionCorrige;
                    Compute();
                }

                /// <summary>
                /// Constructeur.
                /// </summary>
                public BaseImposable(
                    Resultats.TFCTC.BaseImposableSurPrixAcquisition baseImposableSurPrixAcquisition,
                    Resultats.TFCTC.BaseImposableSurPrixAcquisitionActualise baseImposableSurPrixActualise)
                {
                    _isFormuleOct2009 = true;
                    _baseImposableSurPrixAcquisition = baseImposableSurPrixAcquisition;
                    _baseImposableSurPrixActualise = baseImposableSurPrixActualise;

                    Compute();
                }
                #endregion

                #region Validation
                /// <summary>
                /// Reading this property clears _erreurs and refills it with the argument checks,
                /// so a result message added by an earlier Compute is dropped until Compute runs
                /// again; it returns true only when no check added a message.
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        // initialiser les erreurs.
                        _erreurs.Clear();
                        // valider les arguments.
                        if (_isFormuleOct2009)
                        {
                            // Both inputs are checked even if the first fails, so the list gathers
                            // every message at once.
                            Resultats.TFCTC.BaseImposableSurPrixAcquisition.Valider(_baseImposableSurPrixAcquisition, _erreurs);
                            Resultats.TFCTC.BaseImposableSurPrixAcquisitionActualise.Valider(_baseImposableSurPrixActualise, _erreurs);
                        }
                        else
                        {
                            Resultats.TFCTC.PrixCessionCorrige.Valider(_prixCessionCorrige, _erreurs);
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
                        // Rounds on every read, while _valeur keeps the unrounded result.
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
                            if (_isFormuleOct2009)
                            {
                                // Only a strictly positive acquisition-price base is used, and
                                // zero or a negative value falls back to the updated base: 0 and
                                // 12000 give 12000, while 5000 and 12000 give 5000.
                                if (_baseImposableSurPrixAcquisition.Valeur > 0)
                                {
                                    _valeur = _baseImposableSurPrixAcquisition.Valeur;
                                }
                                else
                                {
                                    _valeur = _baseImposableSurPrixActualise.Valeur;
                                }
                            }
                            else
                            {
                                // A negative corrected price gives 0; otherwise two thirds are
                                // kept, so 90000 gives 60000.
                                if (_prixCessionCorrige.Valeur < 0)
                                    _valeur = 0;
                                else
                                    _valeur = _prixCessionCorrige.Valeur * 2 / 3;
                            }
                        }
                        else
                        {
                            _valeur = DefinedValues.BadResultValue;
                        }


                        // Also runs after the marker was set: because argument errors are already
                        // listed, it adds the incorrect-value message when Valeur reads as the
                        // marker.
                        Valider(this, _erreurs);
                    }
                    catch (Exception ex)
                    {
                        // Appends rather than clears, so argument messages already gathered stay
                        // beside the exception text.
                        _erreurs.Add(ex.Message);
                        _valeur = DefinedValues.BadResultValue;
                    }
                }
                #endregion
            }

            public partial class TaxeDue : IResultat<decimal>
            {
                #region fields
                /// <summary>
                /// Readonly, so it can only be set in its declaration or in a TaxeDue constructor.
                /// </summary>
                private readonly Resultats.TFCTC.BaseImposable _baseImposable;
                #endregion

                #region methods
                public override string ToString()
                {
                    return this.Valeur.ToString();
                }
                #endregion
            }
        }
    }
}
