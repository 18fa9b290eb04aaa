using System;
using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  public partial class Resultats
  {
    /// <summary>
    /// Arguments :
    ///  cedant: Math.Arguments.Cedant
    ///  quotePartCaseA: optionel... peut ne pas avoir de valeur... null FORCEMENT pour les Personnes Physiques
    ///  quotePartCaseB: optionel... peut ne pas avoir de valeur... null FORCEMENT pour les Personnes Physiques
    ///  pvi: PVI calculé pour l'imposition : commune, nette ou nette forfaitaire, dans le pays de résidence
    ///  taux: taux applicable, par défaut celui du pays de résidence et presque par défaut celui pour les personnes de résidence SA non coopérative
    /// </summary>
    public class MontantImpotsL61 : IResultat<decimal>
    {
      /// <summary>
      /// Contrôle des erreurs sur la classe spécifiée.
      /// </summary>
      /// <param name="instance">La classe à contrôler.</param>
      /// <param name="erreurs">Les erreurs.</param>
      public new static void Valider(Resultats.MontantImpotsL61 instance, List<string> erreurs)
      {
        string messageError = string.Empty;
        // "incorrect" when the instance logged errors, otherwise "not computed".
        if (instance == null || instance.Valeur == Erreur)
          if (instance != null && instance.Erreurs.Count > 0)
            erreurs.Add("Montant dû L61-1 : valeur incorrecte.");
          else
            erreurs.Add("Montant dû L61-1 : non calculé.");
        else
          if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
          erreurs.Add(messageError);
      }

      #region members
      private readonly Arguments.Cedant _cedant;
      private readonly Resultats.PviGlobaleNette _pviNette;
      private readonly Resultats.QuotePartAssociesCaseA _quotePartCaseA;
      private readonly Resultats.QuotePartAssociesCaseB _quotePartCaseB;
      /// <summary>
      /// Supplies the tax rate, the forced-line setting and the surcharge flags used by
      /// ShouldCompute.
      /// </summary>
      private readonly IConstantes2048 _constantes;

      private decimal _valeur = Erreur;
      private readonly List<string> _erreurs = new List<string>();
      #endregion

      #region Cst/Dest
      /// <summary>
      /// Constructeur.
      /// </summary>
      /// <param name="cedant">Le cédant calculé.</param>
      /// <param name="pviNette">La PVI nette calculée.</param>
      /// <param name="quotePartCaseA">La quote-part associée Case A.</param>
      /// <param name="quotePartCaseB">La quote-part associée Case B.</param>
      /// <param name="constantes">Les constantes et le résultat.</param>
      public MontantImpotsL61(Arguments.Cedant cedant,
                              Resultats.PviGlobaleNette pviNette,
                              Resultats.QuotePartAssociesCaseA quotePartCaseA, 
                              Resultats.QuotePartAssociesCaseB quotePartCaseB,
                              IConstantes2048 constantes)
      {
        _cedant = cedant;
        _pviNette = pviNette;
        _quotePartCaseA = quotePartCaseA;
        _quotePartCaseB = quotePartCaseB;
        _constantes = constantes;
        // Computed once; the result is fixed for the life of the object.
        Compute();
      }
      #endregion

      #region methodes privees

      /// <summary>
      /// Decides whether line 61-1 applies. For an individual, an explicit force setting wins
      /// first: L61 forces true and any other non-default value forces false. For a company, it
      /// applies when case A or case B holds a usable non-zero share.
      /// </summary>
      private bool ShouldCompute()
      {
        if (_cedant.Nature == CedantNature.PersonnePhysique)
        {
          if (_constantes.PersonnePhysique_ForceL61L62 == LiquidationDroitsType.ForcePersonnePhysiqueL61L62.L61)
            return true;
          else if (_constantes.PersonnePhysique_ForceL61L62 != default(LiquidationDroitsType.ForcePersonnePhysiqueL61L62))
            return false;
          else if (_constantes.PersonnesPhysiquesNonSurtaxees)
            return true;
          else if (_cedant.IsEtatsNonCooperatifs(_constantes))
            return false;
          else
            return (_cedant.Residence == CedantResidence.France || _cedant.Residence == CedantResidence.CEelargie) && !_cedant.IsEtatEEESurtaxe(_constantes);
        }
        else if (
                 (_quotePartCaseA != null && _quotePartCaseA.Valeur != Resultats.Erreur && _quotePartCaseA.Valeur != decimal.Zero)
                 || 
                 (_quotePartCaseB != null && _quotePartCaseB.Valeur != Resultats.Erreur && _quotePartCaseB.Valeur != decimal.Zero)
                )
          return true;
        else
          return false;
      }
      #endregion

      #region IResultat<decimal> Members

      public override string ToString()
      {
        return Valeur.ToString();
      }

      /// <summary>
      /// La classe possède-t-elle les arguments obligatoires ?
      /// </summary>
      public bool IsArgumentsValid
      {
        get
        {
          _erreurs.Clear();
          Arguments.Cedant.Valider(_cedant, _erreurs);
          // The other inputs are checked only once the seller is valid, because ShouldCompute
          // reads its nature and residence.
          if (IsValid)
          {
            if (ShouldCompute())
            {
              // A company needs both shares A and B, since Compute adds them; an individual needs
              // the net gain instead.
              if (_cedant.Nature == CedantNature.Societe)
              {
                Resultats.QuotePartAssociesCaseA.Valider(_quotePartCaseA, _erreurs);
                Resultats.QuotePartAssociesCaseB.Valider(_quotePartCaseB, _erreurs);
              }
              else
              {
                Resultats.PviGlobaleNette.Valider(_pviNette, _erreurs);
              }
              // Rate is a percentage, so 0 to 100 inclusive.
              if (_constantes.TauxImpositionResidentFranceEtCEExtended < decimal.Zero || _constantes.TauxImpositionResidentFranceEtCEExtended > 100)
                _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
            }
          }
          return IsValid;
        }
      }

      /// <summary>
      /// Valeur du résultat.
      /// </summary>
      public decimal Valeur { get { return (ArrondiPVI.Round(_valeur)); } }

      /// <summary>
      /// Est-ce que l'argument est valide ?
      /// </summary>
      public bool IsValid
      {
        get
        {
          return Erreurs.Count == 0;
        }
      }

      /// <summary>
      /// Erreurs détectées de l'argument.
      /// </summary>
      public List<string> Erreurs { get { return _erreurs; } }

      /// <summary>
      /// Calcul du montant du résultat.
      /// </summary>
      public void Compute()
      {
        try
        {
          if (IsArgumentsValid)
          {
            if (ShouldCompute())
            {
              if (_cedant.Nature == CedantNature.Societe)
                _valeur = (_quotePartCaseA.Valeur + _quotePartCaseB.Valeur) * _constantes.TauxImpositionResidentFranceEtCEExtended / 100;
              else
                _valeur = _pviNette.Valeur * _constantes.TauxImpositionResidentFranceEtCEExtended / 100;
            }
            else
              _valeur = decimal.Zero;
            // A negative gain is never taxed here, so the amount is clamped at zero.
            if (_valeur < decimal.Zero)
              _valeur = decimal.Zero;
            Valider(this, _erreurs);
          }
          else
          {
            _valeur = Erreur;
          }
        }
        catch (System.Exception ex)
        {
          _erreurs.Add(ex.Message);
          _valeur = Erreur;
        }
      }
      #endregion
    }
  }
}
