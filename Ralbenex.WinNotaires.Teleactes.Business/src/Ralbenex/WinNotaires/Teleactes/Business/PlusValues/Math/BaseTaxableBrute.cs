using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class TCTNRC
        {
            /// <summary>
            /// Base taxable brute
            /// </summary>
            public class BaseTaxableBrute : IResultat<decimal>
            {
                /// <summary>
                /// Prix d'acquisition du terrain actualisé
                /// </summary>
                private readonly Arguments.TCTNRC.PrixAcquisitionTerrainActualise _prixAcquisitionTerrainActualise;

                /// <summary>
                /// Prix de cession corrigé
                /// </summary>
                private readonly PrixCessionCorrige _prixCessionCorrige;

                /// <summary>
                /// Valeur de la base taxable brute
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="prixAcquisitionTerrainActualise">Prix d’acquisition du terrain actualisé</param>
                /// <param name="prixCessionCorrige">Prix de cession corrigé</param>
                public BaseTaxableBrute(Arguments.TCTNRC.PrixAcquisitionTerrainActualise prixAcquisitionTerrainActualise, PrixCessionCorrige prixCessionCorrige)
                {
                    // Both inputs must be set before Compute runs.
                    _prixAcquisitionTerrainActualise = prixAcquisitionTerrainActualise;
                    _prixCessionCorrige = prixCessionCorrige;
                    Compute();
                }


                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Only the updated purchase price is checked here; the corrected price is used
                    // as given, whatever its own errors.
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
                /// Base taxable brute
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

                public override string ToString()
                {
                    return Valeur.ToString();
                }

                /// <summary>
                /// Opération métier
                /// </summary>
                public void Compute()
                {
                    // Gross base = corrected price - updated purchase price; e.g. 102000 - 40000 =
                    // 62000. It may be negative and is not clamped.
                    try
                    {
                        // Opération métier
                        if (IsArgumentsValid)
                        {
                            // BIS Opération
                            _valeur = _prixCessionCorrige.Valeur - _prixAcquisitionTerrainActualise.Valeur;
                        }
                        else
                        {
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
                /// A gross base of exactly -1 is taken as not computed.
                /// </summary>
                public static void Valider(BaseTaxableBrute instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("030 Base taxable brute (TCTNRC) : non calculé.");
                        else
                            erreurs.Add("030 Base taxable brute (TCTNRC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }

        }
    }
}
