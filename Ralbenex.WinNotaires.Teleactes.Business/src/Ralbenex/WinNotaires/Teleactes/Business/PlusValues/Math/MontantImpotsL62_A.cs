/*
 * Computes the L62-1 tax amount with one of two formulas, picked by the constructor flag
 * caseDASurLigne62_1. Compute taxes the base at TauxLigne62A: the case C share for a company, or
 * the net PVI otherwise. ComputeAvecCaseDA adds the case DA foreign-company gain at its own rate,
 * or instead taxes the case C foreign-company gain at TauxLigne62B when ligne61_2Vide is set.
 * MontantImpotsL62_B drops case DA when it gets the same flag as true, so the DA amount is counted
 * on one line only. Each path fills _erreurs, asks whether tax is due, clamps negatives to zero
 * and stores Erreur on failure.
 */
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
    ///  pvi: PVI calculé pour l'imposition : commune, nette ou nette forfaitaire, dans le pays de résidence
    ///  taux: taux applicable, par défaut celui du pays de résidence et presque par défaut celui pour les personnes de résidence SA non coopérative
    /// </summary>
    public class MontantImpotsL62_A : IResultat<decimal>
    {
      /// <summary>
      /// Contrôle des erreurs sur la classe spécifiée.
      /// </summary>
      /// <param name="instance">La classe à contrôler.</param>
      /// <param name="erreurs">Les erreurs.</param>
      public new static void Valider(Resultats.MontantImpotsL62_A instance, List<string> erreurs)
      {
        // ValidItem.IsValidMember fills messageError through ref, and the message is appended only
        // when that member check fails.
        string messageError = string.Empty;
        // A null instance or an Erreur value is reported as "valeur incorrecte" when the instance
        // has collected errors, and as "non calculé" otherwise. Only a computed value goes on to
        // the member check on Valeur.
        if (instance == null || instance.Valeur == Erreur)
          if (instance != null && instance.Erreurs.Count > 0)
            erreurs.Add("Imposition L62-1 : valeur incorrecte.");
          else
            erreurs.Add("Imposition L62-1 : non calculé.");
        else
          if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
          erreurs.Add(messageError);
      }

      #region members
      private readonly Arguments.Cedant _cedant;
      private readonly Resultats.PviGlobaleNette _pviNette;
      private readonly Resultats.QuotePartAssociesCaseC _quotePartCaseC;
      private readonly IConstantes2048 _constantes;
      /// <summary>
      /// Foreign-company gain of case DA. For a company a non-zero value makes the tax due on its
      /// own, and ComputeAvecCaseDA adds it at _tauxImpositionCaseDA.
      /// </summary>
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangereCaseDA;
      /// <summary>
      /// Percentage rate for case DA; only IsArgumentsValidDontCaseDA checks that it lies between 0
      /// and 100.
      /// </summary>
      private readonly decimal _tauxImpositionCaseDA;
      /// <summary>
      /// Foreign-company gain of case C, read only by ComputeAvecCaseDA when
      /// _constantes.ligne61_2Vide is set.
      /// </summary>
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangereCaseC;

      /// <summary>
      /// Starts at the Erreur sentinel, so the result reads as not computed until one of the
      /// Compute methods assigns it.
      /// </summary>
      private decimal _valeur = Erreur;
      private readonly List<string> _erreurs = new List<string>();
      #endregion

      #region Cst/Dest
      /// <summary>
      /// Constructeur.
      /// </summary>
      /// <param name="cedant">Le cédant calculé.</param>
      /// <param name="pviNette">La PVI nette calculée.</param>
      /// <param name="quotePartCaseC">La quote-part associée Case C.</param>
      /// <param name="constantes">Les constantes et le résultat.</param>
      public MontantImpotsL62_A(Arguments.Cedant cedant,
                                Resultats.PviGlobaleNette pviNette,
                                Resultats.QuotePartAssociesCaseC quotePartCaseC,
                                IConstantes2048 constantes,
                                Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangereCaseDA,
                                decimal tauxImpositionCaseDA,
                                bool caseDASurLigne62_1,
                                Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangereCaseC)
      {
        _cedant = cedant;
        _pviNette = pviNette;
        _quotePartCaseC = quotePartCaseC;
        _constantes = constantes;
        _pviSocieteEtrangereCaseDA = pviSocieteEtrangereCaseDA;
        _tauxImpositionCaseDA = tauxImpositionCaseDA;
        _pviSocieteEtrangereCaseC = pviSocieteEtrangereCaseC;
        // Construction runs exactly one of the two computations, and the result stays as computed
        // unless a caller invokes a Compute method again.
        if (!caseDASurLigne62_1)
          Compute();
        else
          ComputeAvecCaseDA();
      }
      #endregion

      #region methodes privees

      /// <summary>
      /// For a personne physique a forced choice wins: L62A forces the tax, and any other
      /// non-default choice suppresses it. Without one, non-surtaxed persons and residents of
      /// non-cooperative states owe nothing here. Residents of France or the extended EC owe it
      /// only when IsEtatEEESurtaxe holds, and every other residence owes it. For an unforced
      /// person these are the cases where MontantImpotsL61 returns false, except non-cooperative
      /// states, which both exclude. A company owes it when the case C share or the case DA gain is
      /// present, not Erreur and non-zero.
      /// </summary>
      private bool ShouldCompute()
      {
        if (_cedant.Nature == CedantNature.PersonnePhysique)
        {
          if (_constantes.PersonnePhysique_ForceL61L62 == LiquidationDroitsType.ForcePersonnePhysiqueL61L62.L62A)
            return true;
          else if (_constantes.PersonnePhysique_ForceL61L62 != default(LiquidationDroitsType.ForcePersonnePhysiqueL61L62))
            return false;
          else if (_constantes.PersonnesPhysiquesNonSurtaxees)
            return false;
          else if (_cedant.IsEtatsNonCooperatifs(_constantes))
            return false;
          else if (_cedant.Residence == CedantResidence.France || _cedant.Residence == CedantResidence.CEelargie)
            return _cedant.IsEtatEEESurtaxe(_constantes);
          else
            return true;
        }
        else if (
                (_quotePartCaseC != null && _quotePartCaseC.Valeur != Resultats.Erreur && _quotePartCaseC.Valeur != decimal.Zero)
                ||
                (_pviSocieteEtrangereCaseDA != null && _pviSocieteEtrangereCaseDA.Valeur != Resultats.Erreur && _pviSocieteEtrangereCaseDA.Valeur != decimal.Zero)
                )
          return true;
        else
          return false;
      }

      /// <summary>
      /// For a company this adds nothing, since ShouldCompute already tests case DA. For a personne
      /// physique it lets a non-zero, non-Erreur case DA gain alone make the tax due.
      /// </summary>
      private bool ShouldComputeAvecCaseDA()
      {
        if (ShouldCompute()) return true;
        else if (_pviSocieteEtrangereCaseDA != null && _pviSocieteEtrangereCaseDA.Valeur != Resultats.Erreur && _pviSocieteEtrangereCaseDA.Valeur != decimal.Zero)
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
          // Clearing first makes each read restart validation, so messages added by an earlier
          // Valider call are dropped.
          _erreurs.Clear();
          Arguments.Cedant.Valider(_cedant, _erreurs);
          // ShouldCompute reads _cedant.Nature, so it runs only after the cedant has passed its
          // own validation.
          if (IsValid)
          {
            if (ShouldCompute())
            {
              // Only the base the formula will use is validated: the case C share for a company,
              // and the net PVI for anyone else.
              if (_cedant.Nature == CedantNature.Societe)
                Resultats.QuotePartAssociesCaseC.Valider(_quotePartCaseC, _erreurs);
              else
                Resultats.PviGlobaleNette.Valider(_pviNette, _erreurs);

              var taux = _constantes.TauxLigne62A;
              // The rate is a percentage, and both 0 and 100 are accepted.
              if (taux < decimal.Zero || taux > 100)
                _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
            }
          }
          return IsValid;
        }
      }

      /// <summary>
      /// La classe possède-t-elle les arguments obligatoires ?
      /// </summary>
      public bool IsArgumentsValidDontCaseDA
      {
        get
        {
          // IsArgumentsValid clears and refills the list, so the DA rate check has to run after it
          // for its message to survive.
          bool valeur = IsArgumentsValid;
          if (_tauxImpositionCaseDA < decimal.Zero || _tauxImpositionCaseDA > 100)
            _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
          // IsValid now covers both the base checks and the DA rate check.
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
      /// Worked example for a personne physique: a net PVI of 10000 at a TauxLigne62A of 19 gives
      /// 10000 * 19 / 100 = 1900.
      /// </summary>
      public void Compute()
      {
        try
        {
          // Invalid arguments leave Erreur as the value, with the validation messages in Erreurs.
          if (IsArgumentsValid)
          {
            if (ShouldCompute())
            {
              var taux = _constantes.TauxLigne62A;
              if (_cedant.Nature == CedantNature.Societe)
                _valeur = _quotePartCaseC.Valeur * taux / 100;
              else
                _valeur = _pviNette.Valeur * taux / 100;
            }
            else
              _valeur = decimal.Zero;
            // A negative base, such as a net loss of -5000 at 19 percent, would give -950. It is
            // clamped to zero here.
            if (_valeur < decimal.Zero)
              _valeur = decimal.Zero;
            // Valider appends a message when the stored result equals the Erreur sentinel or fails
            // the member check on Valeur.
            Valider(this, _erreurs);
          }
          else
          {
            _valeur = Erreur;
          }
        }
        catch (System.Exception ex)
        {
          // Any exception, including one from reading a null input, becomes a message and the
          // Erreur value instead of leaving the constructor.
          _erreurs.Add(ex.Message);
          _valeur = Erreur;
        }
      }
      /// <summary>
      /// Example with ligne61_2Vide false: a case C share of 20000 at 19 percent gives 3800. A case
      /// DA gain of 6000 at 25 percent adds 1500, so the result is 5300.
      /// </summary>
      public void ComputeAvecCaseDA()
      {
        try
        {
          if (IsArgumentsValidDontCaseDA)
          {
            if (ShouldComputeAvecCaseDA())
            {
              var taux = _constantes.TauxLigne62A;
              // When _constantes.ligne61_2Vide is set, the result is only the case C
              // foreign-company gain taxed at TauxLigne62B; neither the base nor case DA is added.
              if (!_constantes.ligne61_2Vide)
              {
                if (_cedant.Nature == CedantNature.Societe)
                  _valeur = _quotePartCaseC.Valeur * taux / 100;
                else
                  _valeur = _pviNette.Valeur * taux / 100;
                // A null case DA adds nothing. Its rate was range-checked by
                // IsArgumentsValidDontCaseDA.
                if (_pviSocieteEtrangereCaseDA != null)
                  _valeur += _pviSocieteEtrangereCaseDA.Valeur * _tauxImpositionCaseDA / 100;
              }
              else
              {
                taux = _constantes.TauxLigne62B;
                _valeur = _pviSocieteEtrangereCaseC.Valeur * taux / 100;
              }
            }
            else
              _valeur = decimal.Zero;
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
