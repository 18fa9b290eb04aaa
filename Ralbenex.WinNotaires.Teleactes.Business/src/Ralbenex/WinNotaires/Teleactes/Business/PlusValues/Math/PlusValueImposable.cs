using System.Collections.Generic;
using System;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  public partial class Resultats
  {
    public partial class SocieteEtrangere
    {
      /// <summary>
      /// Plus-value imposable pour les sociétés étrangères
      /// </summary>
      public class PlusValueImposable : IResultat<decimal>
      {
        /// <summary>
        /// Contrôle des erreurs sur la classe spécifiée.
        /// </summary>
        /// <param name="instance">La classe à contrôler.</param>
        /// <param name="erreurs">Les erreurs.</param>
        public new static void Valider(Resultats.SocieteEtrangere.PlusValueImposable instance, List<string> erreurs)
        {
          string messageError = string.Empty;
          // Same message scheme as the other results: "incorrect" when the instance has errors,
          // "not computed" otherwise.
          if (instance == null || instance.Valeur == Erreur)
            if (instance != null && instance.Erreurs.Count > 0)
              erreurs.Add("Plus-value imposable pour les sociétés étrangères : valeur incorrecte.");
            else
              erreurs.Add("Plus-value imposable pour les sociétés étrangères : non calculée.");
          else
            if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
            erreurs.Add(messageError);
        }

        #region members
        private readonly Resultats.SocieteEtrangere.PrixCessionCorrige _prixCessionCorrige;
        private readonly Resultats.SocieteEtrangere.PrixAcquisitionCorrige _prixAcquisitionCorrige;
        private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseD _partsCaseD;
        private readonly bool _useCaseD;
        private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseDA _partsCaseDA;
        private readonly bool _useCaseDA;
        private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseE _partsCaseE;
        private readonly bool _useCaseE;
        private readonly Arguments.PartsDroitsSociaux.PartsDegageesCaseC _partsCaseC;
        private readonly bool _useCaseC;

        private decimal _valeur = Erreur;
        private readonly List<string> _erreurs = new List<string>();
        #endregion

        #region Cst/Dest
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="prixCessionCorrige">Le prix de cession corrigé.</param>
        /// <param name="prixAcquisitionCorrige">Le prix d'acquisition corrigé.</param>
        /// <param name="partsCaseD">Les parts dégagées Case D.</param>
        /// <param name="partsCaseDA">Les parts dégagées Case DA.</param>
        /// <param name="partsCaseE">Les parts dégagées Case E.</param>
        /// <param name="partsCaseC">Les parts dégagées Case C.</param>
        /// <param name="ligne61_2Vide">Est-ce que la ligne 61-2 est vide ?</param>
        public PlusValueImposable(Resultats.SocieteEtrangere.PrixCessionCorrige prixCessionCorrige, 
                                  Resultats.SocieteEtrangere.PrixAcquisitionCorrige prixAcquisitionCorrige, 
                                  Arguments.PartsDroitsSociaux.PartsDegageesCaseD partsCaseD,
                                  Arguments.PartsDroitsSociaux.PartsDegageesCaseDA partsCaseDA, 
                                  Arguments.PartsDroitsSociaux.PartsDegageesCaseE partsCaseE,
                                  Arguments.PartsDroitsSociaux.PartsDegageesCaseC partsCaseC,
                                  bool ligne61_2Vide)
        {
          _prixCessionCorrige = prixCessionCorrige;
          _prixAcquisitionCorrige = prixAcquisitionCorrige;
          // A case is used only when present and non-zero; otherwise its field is
          // nulled so later code cannot read it.
          if (partsCaseD != null && partsCaseD.Valeur != decimal.Zero)
          {
            _useCaseD = true;
            _partsCaseD = partsCaseD;
          }
          else
          {
            _useCaseD = false;
            _partsCaseD = null;
          }
          if (partsCaseDA != null && partsCaseDA.Valeur != decimal.Zero)
          {
            _useCaseDA = true;
            _partsCaseDA = partsCaseDA;
          }
          else
          {
            _useCaseDA = false;
            _partsCaseDA = null;
          }
          if (partsCaseE != null && partsCaseE.Valeur != decimal.Zero)
          {
            _useCaseE = true;
            _partsCaseE = partsCaseE;
          }
          else
          {
            _useCaseE = false;
            _partsCaseE = null;
          }
          // Case C also requires line 61-2 to be empty; with that line filled, C is ignored even
          // when non-zero.
          if (ligne61_2Vide && partsCaseC != null && partsCaseC.Valeur != decimal.Zero)
          {
            _useCaseC = true;
            _partsCaseC = partsCaseC;
          }
          else
          {
            _useCaseC = false;
            _partsCaseC = null;
          }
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
            // The two corrected prices are always validated, so a null one makes this result
            // Erreur.
            _erreurs.Clear();
              Resultats.SocieteEtrangere.PrixCessionCorrige.Valider(_prixCessionCorrige, _erreurs);
              Resultats.SocieteEtrangere.PrixAcquisitionCorrige.Valider(_prixAcquisitionCorrige, _erreurs);
              // Only the cases kept by the constructor are validated, so a kept Erreur case
              // fails this check.
              if (_useCaseD)
                Arguments.PartsDroitsSociaux.PartsDegageesCaseD.Valider(_partsCaseD, _erreurs);
              if (_useCaseDA)
                Arguments.PartsDroitsSociaux.PartsDegageesCaseDA.Valider(_partsCaseDA, _erreurs);
              if (_useCaseE)
                Arguments.PartsDroitsSociaux.PartsDegageesCaseE.Valider(_partsCaseE, _erreurs);
              if (_useCaseC)
                Arguments.PartsDroitsSociaux.PartsDegageesCaseC.Valider(_partsCaseC, _erreurs);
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
              //on additionne les différentes parts de cases D, DA, E et C selon affection du PVI
              decimal partsDegageesASommer;
              // Sum of the selected shares, read as percentages below.
              partsDegageesASommer = decimal.Zero;
              if (_useCaseD)
                partsDegageesASommer += _partsCaseD.Valeur;
              if (_useCaseDA)
                partsDegageesASommer += _partsCaseDA.Valeur;
              if (_useCaseE)
                partsDegageesASommer += _partsCaseE.Valeur;
              if (_useCaseC)
                partsDegageesASommer += _partsCaseC.Valeur;

              // Gain times share percentage, e.g. (240000 - 200000) * 25 / 100 = 10000; with no
              // case selected the sum is zero and so is the result. A negative gain gives a
              // negative result here, since no clamp is applied.
              _valeur = (_prixCessionCorrige.Valeur - _prixAcquisitionCorrige.Valeur)
                        * partsDegageesASommer / 100;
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
      }
    }
  }
}
