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
    ///  quotePartCaseB: optionel... peut ne pas avoir de valeur... null FORCEMENT pour les Personnes Physiques
    ///  pvi: PVI calculé pour l'imposition : commune, nette ou nette forfaitaire, dans le pays de résidence
    ///  taux: taux applicable, par défaut celui du pays de résidence et presque par défaut celui pour les personnes de résidence SA non coopérative
    /// </summary>
    public class MontantImpotsL62_B : IResultat<decimal>
    {
      /// <summary>
      /// Contrôle des erreurs sur la classe spécifiée.
      /// </summary>
      /// <param name="instance">La classe à contrôler.</param>
      /// <param name="erreurs">Les erreurs.</param>
      public new static void Valider(Resultats.MontantImpotsL62_B instance, List<string> erreurs)
      {
        string messageError = string.Empty;
        // The messages say L61-2, which is the label used for this result.
        if (instance == null || instance.Valeur == Erreur)
          if (instance != null && instance.Erreurs.Count > 0)
            erreurs.Add("Imposition L61-2 : valeur incorrecte.");
          else
            erreurs.Add("Imposition L61-2 : non calculé.");
        else
          if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
          erreurs.Add(messageError);
      }

      #region members
      private readonly Arguments.Cedant _cedant;
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangereCaseD;
      private readonly decimal _tauxImpositionCaseD;
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangereCaseDA;
      private readonly decimal _tauxImpositionCaseDA;
      private readonly bool _ligne61_2Vide;

      private decimal _valeur = Erreur;
      private readonly List<string> _erreurs = new List<string>();
      #endregion

      #region Cst/Dest
      /// <summary>
      /// Constructeur.
      /// </summary>
      /// <param name="cedant">Le cédant calculé.</param>
      /// <param name="pviSocieteEtrangereCaseD">La PVI pour société étrangère Case D.</param>
      /// <param name="tauxImpositionCaseD">Le taux d'imposition Case D.</param>
      /// <param name="pviSocieteEtrangereCaseDA">La PVI pour société étrangère Case DA.</param>
      /// <param name="tauxImpositionCaseDA">Le taux d'imposition Case DA.</param>
      /// <param name="caseDASurLigne62_1">Est-ce que le résultat Case DA est sur ligne 62_1 ?</param>
      /// <param name="ligne61_2Vide">Est-ce que 61-2 est vide ?</param>
      public MontantImpotsL62_B(Arguments.Cedant cedant, 
                                Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangereCaseD, decimal tauxImpositionCaseD, 
                                Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangereCaseDA, decimal tauxImpositionCaseDA,
                                bool caseDASurLigne62_1,
                                bool ligne61_2Vide)
      {
        _cedant = cedant;
        _pviSocieteEtrangereCaseD = pviSocieteEtrangereCaseD;
        _pviSocieteEtrangereCaseDA = pviSocieteEtrangereCaseDA;
        _tauxImpositionCaseD = tauxImpositionCaseD;
        _tauxImpositionCaseDA = tauxImpositionCaseDA;
        _ligne61_2Vide = ligne61_2Vide;
        // With DA routed to line 62-1, this line carries only case D, so DA is excluded to avoid
        // counting it twice.
        if (caseDASurLigne62_1)
          ComputeSansCaseDA();
        else
          Compute();
      }
      #endregion

      #region methodes privees

      /// <summary>
      /// Individuals never use this line; companies use it as soon as case D or DA holds a usable
      /// non-zero gain.
      /// </summary>
      private bool ShouldCompute()
      {
        if (_cedant.Nature == CedantNature.PersonnePhysique)
          return false;
        else if(_pviSocieteEtrangereCaseD != null && _pviSocieteEtrangereCaseD.Valeur != Resultats.Erreur && _pviSocieteEtrangereCaseD.Valeur != decimal.Zero)
          return true;
        else if (_pviSocieteEtrangereCaseDA != null && _pviSocieteEtrangereCaseDA.Valeur != Resultats.Erreur && _pviSocieteEtrangereCaseDA.Valeur != decimal.Zero)
          return true;
        else
          return false;
      }

      /// <summary>
      /// Also off when line 61-2 is empty; only case D counts here.
      /// </summary>
      private bool ShouldComputeSansCaseDA()
      {
        if (_cedant.Nature == CedantNature.PersonnePhysique)
          return false;
        else if (_ligne61_2Vide)
          return false;
        else if (_pviSocieteEtrangereCaseD != null && _pviSocieteEtrangereCaseD.Valeur != Resultats.Erreur && _pviSocieteEtrangereCaseD.Valeur != decimal.Zero)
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
          if (IsValid)
          {
            if (ShouldCompute())
            {
              // Both rates are checked even when only one case is present, so an out-of-range
              // unused rate still blocks the result.
              if (_tauxImpositionCaseD < decimal.Zero || _tauxImpositionCaseD > 100)
                _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
              if (_tauxImpositionCaseDA < decimal.Zero || _tauxImpositionCaseDA > 100)
                _erreurs.Add("Taux d'imposition : argument invalide. Valeur comprise entre 0 et 100 attendue.");
            }
          }
          return IsValid;
        }
      }

      /// <summary>
      /// La classe possède-t-elle les arguments obligatoires ?
      /// </summary>
      public bool IsArgumentsValidSansCaseDA
      {
        get
        {
          _erreurs.Clear();
          Arguments.Cedant.Valider(_cedant, _erreurs);
          if (IsValid)
          {
            // Uses ShouldCompute, not ShouldComputeSansCaseDA, so the case D rate is checked
            // whenever D or DA is usable.
            if (ShouldCompute())
            {
              if (_tauxImpositionCaseD < decimal.Zero || _tauxImpositionCaseD > 100)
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
              decimal resultCaseD;
              resultCaseD = decimal.Zero;
              decimal resultCaseDA;
              resultCaseDA = decimal.Zero;
              // Each case is taxed at its own rate and then summed, e.g. D 10000 at 20 plus DA
              // 4000 at 30 gives 3200.
              if (_pviSocieteEtrangereCaseD != null)
                resultCaseD = _pviSocieteEtrangereCaseD.Valeur * _tauxImpositionCaseD / 100; 
            if (_pviSocieteEtrangereCaseDA != null)
                resultCaseDA = _pviSocieteEtrangereCaseDA.Valeur * _tauxImpositionCaseDA / 100; 
              _valeur = resultCaseD + resultCaseDA;
            }
            else
              _valeur = decimal.Zero;
            // A negative gain yields zero tax.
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

      public void ComputeSansCaseDA()
      {
        try
        {
          if (IsArgumentsValidSansCaseDA)
          {
            if (ShouldComputeSansCaseDA())
            {
              decimal resultCaseD;
              resultCaseD = decimal.Zero;
              // Only case D is taxed here; case DA is left to line 62-1.
              if (_pviSocieteEtrangereCaseD != null)
                resultCaseD = _pviSocieteEtrangereCaseD.Valeur * _tauxImpositionCaseD / 100;
              _valeur = resultCaseD;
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
