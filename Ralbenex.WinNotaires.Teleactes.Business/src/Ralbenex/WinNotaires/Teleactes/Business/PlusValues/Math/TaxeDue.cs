/*
 * Computes the TFCTC tax due as a fixed 10% of a BaseImposable result. The constructor stores that
 * base and runs Compute once. Compute validates the base into a freshly emptied error list through
 * BaseImposable.Valider and takes 10% of its rounded Valeur when no error was added. It then
 * clamps the outcome at zero and runs its own Valider, so an invalid base is reported through the
 * errors already in the list rather than through the -1 marker.
 */
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public partial class Resultats
    {
        public partial class TFCTC
        {
            public partial class TaxeDue : IResultat<decimal>
            {
                /// <summary>
                /// Valeur de la taxe
                /// </summary>
                private decimal _valeur = -1;

                /// <summary>
                /// Erreurs
                /// </summary>
                private readonly List<string> _erreurs = new List<string>();

                /// <summary>
                /// Constructeur
                /// </summary>
                /// <param name="baseImposable">Base imposable TFCTC</param>
                public TaxeDue(BaseImposable baseImposable)
                {
                    _baseImposable = baseImposable;
                    // Runs after the base is stored, because Compute validates and reads it at
                    // once.
                    Compute();
                }

                /// <summary>
                /// Arguments valides ?
                /// </summary>
                public bool IsArgumentsValid
                {
                    // Empties _erreurs, then lets BaseImposable.Valider add any messages about the
                    // base. Calling this property again discards errors from an earlier Compute.
                    get
                    {
                        // Suppression des erreurs existantes
                        _erreurs.Clear();

                        // Validation du résultat
                        BaseImposable.Valider(_baseImposable, _erreurs);

                        // Bilan de la validation
                        return IsValid;
                    }
                }

                /// <summary>
                /// Reads always go through ArrondiPVI.Round, so the 10% figure is rounded here and
                /// not in Compute.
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
                /// Opération métier
                /// </summary>
                public void Compute()
                {
                    // Example: a base of 48000 gives 48000 × 10 / 100 = 4800.
                    try
                    {
                        // Opération métier
                        if (IsArgumentsValid)
                        {
                            // BIS Opération
                            _valeur = _baseImposable.Valeur * 10 / 100;
                        }
                        else
                        {
                            // This -1 marker does not survive: the clamp below turns it into 0
                            // before Valider runs.
                            _valeur = -1;
                        }

                        // The clamp applies on both paths, so after a run with no exception
                        // _valeur is never -1. A negative result from a negative base also becomes
                        // 0.
                        if (_valeur < 0) _valeur = 0;

                        // Validation du résultat
                        Valider(this, _erreurs);
                    }
                    catch (System.Exception ex)
                    {
                        // An exception is the only path that leaves _valeur at -1. Its message is
                        // added to the error list.
                        _erreurs.Add(ex.Message);
                        _valeur = -1;
                    }
                }

                /// <summary>
                /// A null instance or a rounded -1 adds "non calculé" when the list is empty, or
                /// "valeur incorrecte" otherwise. Other values go to IsValidMember for the Valeur
                /// member, and its message is appended on failure.
                /// </summary>
                public static void Valider(TaxeDue instance, List<string> erreurs)
                {
                    string erreur = string.Empty;

                    if (instance == null || instance.Valeur == -1)
                        if (instance == null || instance.Erreurs.Count == 0)
                            erreurs.Add("Montant de la taxe due (TFCTC) : non calculé.");
                        else
                            erreurs.Add("Montant de la taxe due (TFCTC) : valeur incorrecte.");
                    else if (!ValidItem.IsValidMember(instance, "Valeur", string.Empty, ref erreur))
                        erreurs.Add(erreur);
                }
            }



        }
    }
}
