/*
 * Holds the inputs for the L62-2 tax amount and runs its computation from the constructor. The
 * inputs are the cedant, the net PVI, a foreign-company taxable gain, the case CA share of
 * associates, the constants and the case D foreign-company gain. Its static validator lets other
 * calculations report this result as "valeur incorrecte" or "non calculé".
 */
using System.Collections.Generic;
using System;
using ZalsaRen.Common.Validation;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  public partial class Resultats
  {
    public partial class MontantImpotsL62_C : IResultat<decimal>
    {
      /// <summary>
      /// Contrôle des erreurs sur la classe spécifiée.
      /// </summary>
      /// <param name="instance">La classe à contrôler.</param>
      /// <param name="erreurs">Les erreurs.</param>
      public new static void Valider(Resultats.MontantImpotsL62_C instance, List<string> erreurs)
      {
        string messageError = string.Empty;
        // An Erreur value with collected errors means the computation failed, while one with no
        // errors means no value was produced; a null instance also counts as not computed.
        if (instance == null || instance.Valeur == Erreur)
          if (instance != null && instance.Erreurs.Count > 0)
            erreurs.Add("Imposition L62-2 : valeur incorrecte.");
          else
            erreurs.Add("Imposition L62-2 : non calculé.");
        else
          if (!ValidItem.IsValidMember(instance, "Valeur", "", ref messageError, false))
            erreurs.Add(messageError);
      }

      #region members
      private readonly Arguments.Cedant _cedant;
      private readonly Resultats.PviGlobaleNette _pviNette;
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangere;
      private readonly Resultats.QuotePartAssociesCaseCA _quotePartCaseCA;
      private readonly IConstantes2048 _constantes;
      private readonly Resultats.SocieteEtrangere.PlusValueImposable _pviSocieteEtrangereCaseD;

      /// <summary>
      /// Starts at the Erreur sentinel, so Valider reports "non calculé" until the computation
      /// assigns a value or records errors.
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
      /// <param name="constantes">Les constantes et le résultat.</param>
      public MontantImpotsL62_C(Arguments.Cedant cedant, Resultats.PviGlobaleNette pviNette, Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangere, Resultats.QuotePartAssociesCaseCA quotePartCaseCA, 
                                IConstantes2048 constantes, Resultats.SocieteEtrangere.PlusValueImposable pviSocieteEtrangereCaseD)
      {
        _cedant = cedant;
        _pviNette = pviNette;
        _pviSocieteEtrangere = pviSocieteEtrangere;
        _quotePartCaseCA = quotePartCaseCA;
        _constantes = constantes;
        _pviSocieteEtrangereCaseD = pviSocieteEtrangereCaseD;
        // The inputs are readonly fields, so the result is fixed at construction and different
        // inputs need a new instance.
        Compute();
      }
      #endregion

      #region IResultat<decimal> Members

      public override string ToString()
      {
        // Returns the text of Valeur, so a failed result prints the Erreur sentinel number rather
        // than a message.
        return Valeur.ToString();
      }
      #endregion
    }
  }
}
