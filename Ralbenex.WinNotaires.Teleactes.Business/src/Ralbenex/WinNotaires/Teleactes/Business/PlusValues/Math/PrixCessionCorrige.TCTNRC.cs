using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class TCTNRC
        {
            #region PrixCessionCorrige
            /// <summary>
            /// Prix de cession corrigé
            /// </summary>
            public class PrixCessionCorrige : IResultat<decimal>
            {
                /// <summary>
                /// Prix de cession du terrain
                /// </summary>
                private readonly Arguments.TCTNRC.PrixCessionTerrain _prixCessionTerrain;

                /// <summary>
                /// Charges acquéreur
                /// </summary>
                private readonly Arguments.TCTNRC.ChargesAcquereur _chargesAcquereur;

                /// <summary>
                /// Frais à la charge du vendeur (frais,honoraires,commission)
                /// </summary>
                private readonly Arguments.TCTNRC.FraisVendeur _fraisVendeur;

                /// <summary>
                /// Valeur du prix de cession corrigé
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="prixCessionTerrain">Prix de cession du terrain</param>
                /// <param name="chargesAcquereur">Charges acquéreur</param>
                /// <param name="fraisVendeur">Frais à la charge du vendeur (frais,honoraires,commission)</param>
                public PrixCessionCorrige(Arguments.TCTNRC.PrixCessionTerrain prixCessionTerrain, Arguments.TCTNRC.ChargesAcquereur chargesAcquereur, Arguments.TCTNRC.FraisVendeur fraisVendeur)
                {
                    // All three inputs must be stored before Compute, which reads them.
                    _prixCessionTerrain = prixCessionTerrain;
                    _chargesAcquereur = chargesAcquereur;
                    _fraisVendeur = fraisVendeur;
                    Compute();
                }

                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        Arguments.TCTNRC.PrixCessionTerrain.Valider(_prixCessionTerrain, _erreurs);
                        // Every input is checked even after one fails, so the user sees all
                        // problems at once.
                        Arguments.TCTNRC.ChargesAcquereur.Valider(_chargesAcquereur, _erreurs);
                        Arguments.TCTNRC.FraisVendeur.Valider(_fraisVendeur, _erreurs);

                        // Bilan de la validation
                        return IsValid;
                    }
                }
                /// <summary>
                /// Prix de cession corrigé
                /// </summary>
                public decimal Valeur
                {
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

                /// <summary>
                /// Shows the rounded value, not the raw one.
                /// </summary>
                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Opération métier
                /// </summary>
                public void Compute()
                {
                    // Corrected price = sale price + buyer charges - seller costs; e.g. 100000 +
                    // 5000 - 3000 = 102000.
                    try
                    {
                        // Opération métier
                        if (IsArgumentsValid)
                        {
                            // BIS Opération
                            _valeur = _prixCessionTerrain.Valeur + _chargesAcquereur.Valeur - _fraisVendeur.Valeur;
                        }
                        else
                        {
                            // Unlike the tiered steps, a negative corrected price is not clamped
                            // to 0 here.
                            _valeur = -1;
                        }

                        // Validation du résultat
                        Valider(this, _erreurs);
                    }
                    catch (System.Exception ex)
                    {
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// Same rule as the other steps: -1 with no errors means not computed, -1 with
                /// errors means a wrong value.
                /// </summary>
                public static void Valider(PrixCessionCorrige instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Prix de cession corrigé (TCTNRC) : non calculé.");
                        else
                            erreurs.Add("Prix de cession corrigé (TCTNRC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }

            }
            #endregion


        }
    }
}
