/*
 * Computes a corrected sale price as the land sale price plus charges borne by the buyer minus the
 * seller's costs, for example 100000 + 5000 - 3000 = 102000. The constructor stores the three
 * inputs and calls Compute right away. Compute rebuilds the error list from the three argument
 * checks, computes only when none failed, then appends a check of its own result through Valider.
 * Errors or exceptions leave DefinedValues.BadResultValue, which BaseImposable in this namespace
 * detects through Valider before using the value.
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
            public class PrixCessionCorrige : IResultat<decimal>
            {
                #region champs
                /// <summary>
                /// Initial failure marker, kept until a computation succeeds.
                /// </summary>
                private decimal _valeur = DefinedValues.BadResultValue;
                private readonly Arguments.TFCTC.PrixCessionTerrain _prixCessionTerrain;
                private readonly Arguments.TFCTC.ChargesAcquereur _chargesAcquereur;
                private readonly Arguments.TFCTC.FraisVendeur _fraisVendeur;
                private readonly List<string> _erreurs = new List<string>();
                #endregion

                #region IsValid
                public override string ToString()
                {
                    return this.Valeur.ToString();
                }

                /// <summary>
                /// A null instance or a marker value yields one message, not computed when no
                /// errors are listed and incorrect value otherwise; a real value is passed to
                /// ValidItem.IsValidMember, and on failure its sPropName text is added.
                /// </summary>
                public static void Valider(Resultats.TFCTC.PrixCessionCorrige instance, List<string> erreurs)
                {
                    string sPropName = string.Empty;
                    if (instance == null || instance.Valeur == DefinedValues.BadResultValue)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Prix de cession corrigé (TFCTC) : non calculé.");
                        else
                            erreurs.Add("Prix de cession corrigé (TFCTC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", "", ref sPropName, false))
                        erreurs.Add(sPropName);
                }

                /// <summary>
                /// Constructeur.
                /// </summary>
                public PrixCessionCorrige(Arguments.TFCTC.PrixCessionTerrain prixCessionTerrain,
                                               Arguments.TFCTC.ChargesAcquereur chargesAcquereur,
                                               Arguments.TFCTC.FraisVendeur fraisVendeur

                    )
                {
                    _prixCessionTerrain = prixCessionTerrain;
                    _chargesAcquereur = chargesAcquereur;
                    _fraisVendeur = fraisVendeur;

                    // Called last, so all three fields are set before Compute reads them.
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
                    // Clears _erreurs first, so reading this property discards any message added
                    // by an earlier Compute.
                    get
                    {
                        // initialiser les erreurs.
                        _erreurs.Clear();
                        // valider les arguments.
                        Arguments.TFCTC.PrixCessionTerrain.Valider(_prixCessionTerrain, _erreurs);
                        // Each check runs even after an earlier one fails, so all argument
                        // messages are gathered together.
                        Arguments.TFCTC.ChargesAcquereur.Valider(_chargesAcquereur, _erreurs);
                        Arguments.TFCTC.FraisVendeur.Valider(_fraisVendeur, _erreurs);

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
                        // The sum is not clamped here: costs larger than the other two give a
                        // negative value, such as 1000 + 0 - 3000 = -2000, which BaseImposable
                        // turns into 0.
                        if (IsArgumentsValid)
                            _valeur = _prixCessionTerrain.Valeur + _chargesAcquereur.Valeur - _fraisVendeur.Valeur;
                        else
                            _valeur = DefinedValues.BadResultValue;

                        // Also runs after the marker was set, adding the incorrect-value message
                        // beside the argument errors when Valeur reads as the marker.
                        Valider(this, _erreurs);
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
