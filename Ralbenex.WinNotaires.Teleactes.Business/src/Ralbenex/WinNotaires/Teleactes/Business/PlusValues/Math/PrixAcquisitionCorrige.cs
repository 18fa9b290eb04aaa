/*
 * Computes the corrected acquisition price of a foreign company's property: acquisition price plus
 * acquisition costs plus construction spending, minus the applicable correction. The constructor
 * runs this once. All four inputs are optional. When none is given the result is zero and no
 * argument validator runs, and any single missing input counts as zero in the sum.
 * PlusValueImposable subtracts this value from PrixCessionCorrige and multiplies the difference by
 * the released parts percentage. An Erreur here therefore makes that gain fail its own validation.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  public partial class Resultats
  {
    public partial class SocieteEtrangere
    {
      /// <summary>
      /// Prix d'acquisition ou valeur vénale corrigé(e) pour les sociétés étrangères.
      /// </summary>
      public class PrixAcquisitionCorrige : IResultat<decimal>
      {
        /// <summary>
        /// Contrôle des erreurs sur la classe spécifiée.
        /// </summary>
        /// <param name="instance">La classe à contrôler.</param>
        /// <param name="erreurs">Les erreurs.</param>
        public new static void Valider(Resultats.SocieteEtrangere.PrixAcquisitionCorrige instance, List<string> erreurs)
        {
          string messageError = string.Empty;
          // A null instance or an Erreur value is reported as "valeur incorrecte" if errors were
          // collected, and as "non calculé(e)" otherwise. Only a computed value goes on to the
          // member check.
          if (instance == null || instance.Valeur == Erreur)
            if (instance != null && instance.Erreurs.Count > 0)
              erreurs.Add("Prix d'acquisition ou valeur vénale corrigé(e) (société étrangère) : valeur incorrecte.");
            else
              erreurs.Add("Prix d'acquisition ou valeur vénale corrigé(e) (société étrangère) : non calculé(e).");
          else
            if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
            erreurs.Add(messageError);
        }

        #region Members
        private readonly Arguments.SocieteEtrangere.PrixAcquisition _prixAcquisition;
        private readonly Arguments.SocieteEtrangere.FraisAcquisition _fraisAcquisition;
        private readonly Arguments.SocieteEtrangere.DepensesConstruction _depensesConstructionEtAgrandissement;
        private readonly Arguments.SocieteEtrangere.CorrectionPrixAcquisition _correctionApplicable;

        /// <summary>
        /// Starts at Erreur, so a result that was never computed is reported as such by Valider.
        /// </summary>
        private decimal _valeur = Resultats.Erreur;
        private readonly List<string> _erreurs = new List<string>();
        #endregion

        #region Cst/Dest
        /// <summary>
        /// Constructeur.
        /// </summary>
        public PrixAcquisitionCorrige(Arguments.SocieteEtrangere.PrixAcquisition prixAcquisition, 
                                      Arguments.SocieteEtrangere.FraisAcquisition fraisAcquisition, 
                                      Arguments.SocieteEtrangere.DepensesConstruction depensesConstructionEtAgrandissement,
                                      Arguments.SocieteEtrangere.CorrectionPrixAcquisition correctionApplicable)
        {
          _prixAcquisition = prixAcquisition;
          _fraisAcquisition = fraisAcquisition;
          _depensesConstructionEtAgrandissement = depensesConstructionEtAgrandissement;
          _correctionApplicable = correctionApplicable;
          // Computing here means that, as soon as the object exists, Valeur holds either the
          // result or Erreur with messages.
          Compute();
        }
        #endregion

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
            // Clearing on each read keeps messages from an earlier check out of this one.
            _erreurs.Clear();
            //Les arguments sont bien facultatifs, ainsi que le résultat
            if (_prixAcquisition == null && _fraisAcquisition == null && _depensesConstructionEtAgrandissement == null && _correctionApplicable == null)
              return true;
            else
              Arguments.SocieteEtrangere.PrixAcquisition.Valider(_prixAcquisition, _erreurs);
              // The if branch returns, so this call and the two after it also run only when at
              // least one input is given. All four validators then run, and their messages
              // accumulate in one list.
              Arguments.SocieteEtrangere.FraisAcquisition.Valider(_fraisAcquisition, _erreurs);
              Arguments.SocieteEtrangere.DepensesConstruction.Valider(_depensesConstructionEtAgrandissement, _erreurs);
              Arguments.SocieteEtrangere.CorrectionPrixAcquisition.Valider(_correctionApplicable, _erreurs);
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
              //Si non cochée alors pas de calcul
              if (_prixAcquisition == null && _fraisAcquisition == null && _depensesConstructionEtAgrandissement == null && _correctionApplicable == null)
              {
                // Nothing entered gives 0 rather than Erreur, so a foreign-company gain can still
                // be computed without an acquisition price.
                _valeur = 0;
              }
              else
              {
                // A missing input is read as zero, so a partial entry still yields a sum.
                var prixAcquisition = _prixAcquisition != null ? _prixAcquisition.Valeur : decimal.Zero;
                var fraisAcquisition = _fraisAcquisition != null ? _fraisAcquisition.Valeur : decimal.Zero;
                var depensesConstruction = _depensesConstructionEtAgrandissement != null ? _depensesConstructionEtAgrandissement.Valeur : decimal.Zero;
                var correctionApplicable = _correctionApplicable != null ? _correctionApplicable.Valeur : decimal.Zero;
                // Example: 200000 + 15000 + 30000 - 5000 = 240000. A correction larger than the
                // other three gives a negative value, which is kept as is.
                _valeur = prixAcquisition + fraisAcquisition + depensesConstruction - correctionApplicable;
              }
              // Valider adds a message if the sum equals the Erreur sentinel or Valeur fails its
              // member check.
              Valider(this, _erreurs);
            }
            else
            {
              _valeur = Erreur;
            }
          }
          catch (System.Exception ex)
          {
            // Any exception raised while validating or summing is recorded as a message and turns
            // the result into Erreur.
            _erreurs.Add(ex.Message);
            _valeur = Erreur;
          }
        }
      }
    }
  }
}
