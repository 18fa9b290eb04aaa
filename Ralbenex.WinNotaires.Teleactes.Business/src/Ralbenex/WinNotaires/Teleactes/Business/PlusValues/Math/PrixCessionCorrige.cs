/*
 * Computes the corrected sale price of a foreign company's property as sale price plus earlier
 * buyer costs minus seller costs. PlusValueImposable subtracts PrixAcquisitionCorrige from this
 * value.
 */
using System;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  public partial class Resultats
  {
    public partial class SocieteEtrangere
    {
      public partial class PrixCessionCorrige : IResultat<decimal>
      {
        /// <summary>
        /// Calcul du prix de cession corrigé comme suit:
        /// Prix de cession + Frais acquéreur antérieurs - Frais vendeur
        /// </summary>
        public void Compute()
        {
          try
          {
            if (IsArgumentsValid)
            {
              // With no input at all the price is zero rather than Erreur.
              if (_prixCession == null && _fraisAcquereur == null && _fraisVendeur == null)
                _valeur = decimal.Zero;
              else
              {
                var prixCession = _prixCession != null ? _prixCession.Valeur : decimal.Zero;
                var fraisAcquereur = _fraisAcquereur != null ? _fraisAcquereur.Valeur : decimal.Zero;
                var fraisVendeur = _fraisVendeur != null ? _fraisVendeur.Valeur : decimal.Zero;
                // Missing inputs count as zero, and a negative result is not clamped; for example
                // 300000 + 10000 - 12000 = 298000.
                _valeur = prixCession + fraisAcquereur - fraisVendeur;
              }
              Valider(this, _erreurs);
            }
            else
            {
              _valeur = Resultats.Erreur;
            }
          }
          catch (System.Exception ex)
          {
            _erreurs.Add(ex.Message);
            _valeur = Resultats.Erreur;
          }
        }
      }
    }
  }
}
