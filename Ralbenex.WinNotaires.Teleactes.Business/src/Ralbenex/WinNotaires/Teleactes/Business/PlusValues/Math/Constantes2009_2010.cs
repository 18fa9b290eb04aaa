namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  using System;
  using System.Collections.Generic;

  using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;
  using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;

  /// <summary>
  /// Constants for the 2009–2010 period. Rates are percentages (8.2 means 8.2 %), and -1, false or
  /// null mark a box or feature that this period does not use.
  /// </summary>
  public class Constantes2009_2010 : IConstantes2048
  {
    #region Case CSG Prélèvement Social

    /// <summary>
    /// Getter taux prélèvement social CSG TauxCSG
    /// </summary>
    public decimal TauxCSG 
    {
        // The CSG rate, together with CRDS, the social levy and the line 73 and 74 contributions,
        // makes up the social charges. For 2009–2010 they sum to 8.2 + 0.5 + 2 + 0.3 + 1.1 = 12.1.
        get { return 8.2M; }
    }

    #endregion // Case CSG Prélèvement Social

    #region Case CRDS

    /// <summary>
    /// Getter taux prélèvement social CRDS 
    /// </summary>
    public decimal TauxCRDS 
    {
        get { return 0.5M; }
    }

    #endregion // Case CRDS

    #region Case Prélèvement Social
    /// <summary>
    /// Getter taux prélèvement social TauxPrelevementSocial
    /// </summary>
    public decimal TauxPrelevementSocial 
    {
        // The levy rate moves from period to period: 2 here, 2.2 in January 2011 and 3.4 from
        // October 2011.
        get { return 2; }
    }

    #endregion // Case Prélèvement Social

    #region Ligne 73 Contribution additionnelle au prélèvement social
    /// <summary>
    /// getter TauxContributionAdditionnelleAuPrelevementSocialLigne73
    /// </summary>
    public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne73
    {
        get { return 0.3M; }
    }

    #endregion // Ligne 73 Contribution additionnelle au prélèvement social

    #region Case 10 votre taux d'imposition
    /// <summary>
    /// Getter taux prélèvement social TauxImpositionResidentFranceEtCEExtended
    /// </summary>
    public decimal TauxImpositionResidentFranceEtCEExtended 
    {
        // Box 10 rate. This is 16 here and becomes 19 in the later periods.
        get { return 16; }
    }

    #endregion // Case 10 votre taux d'imposition

    #region Case 20 votre taux d'imposition
    /// <summary>
    /// Getter taux prélèvement social TauxImpositionResidentHorsCE
    /// </summary>
    public decimal TauxImpositionResidentHorsCE
    {
        // Box 20 rate. It is an unrounded decimal, 33.3333333333333333333333333 with 28
        // significant digits, so any rounding is left to whoever applies it.
        get { return 100M / 3; }
    }

    #endregion // Case 20 votre taux d'imposition

    #region (8) Nombre annees à retrancher
    /// <summary>
    /// getter AbattementNombreAnneesARetrancher
    /// </summary>
    public decimal AbattementNombreAnneesARetrancher
    {
        // Years deducted from the holding period before the allowance table is read. Each class
        // returns 5, which matches the five leading zero entries in its table.
        get { return 5M; }
    }

    #endregion // (8) Nombre annees à retrancher

    #region Abattement des 22 ans Base
    /// <summary>
    /// getter AbattementTauxMultiplicateur Abattement des 22 ans Base
    /// </summary>
    public Dictionary<int, decimal> AbattementTauxMultiplicateur 
    {
        // Maps whole years held to an allowance percentage. Years 0 to 5 give 0, then 10 points
        // are added per year, reaching 100 at year 15. No key exceeds 15, so a caller must cap the
        // year count before the lookup. An indexer read past 15 throws KeyNotFoundException.
        get { 
                // A new dictionary is built on every read, so a caller that changes it does not
                // affect later reads.
                return new Dictionary<int, decimal>()
                {   
                    {0, 0}, 
                    {1, 0},
                    {2, 0}, 
                    {3, 0},
                    {4, 0}, 
                    {5, 0},
                    {6, 10},
                    {7, 20},
                    {8, 30}, 
                    {9, 40},
                    {10, 50}, 
                    {11, 60},
                    {12, 70}, 
                    {13, 80},
                    {14, 90}, 
                    {15, 100}
                };
            }
    }
    #endregion // Abattement des 22 ans Base

    #region Abattement des 22 ans Prélèvements Sociaux
    /// <summary>
    /// getter AbattementTauxMultiplicateur Prélèvements Sociaux Abattement des 22 ans Prélèvements Sociaux
    /// </summary>
    public Dictionary<int, decimal> AbattementTauxMultiplicateurPS 
    {
        // Null means there is no separate allowance table for social charges in this period.
        // Callers must test for null before they read it.
        get { return null; }
    }
    #endregion // Abattement des 22 ans Prélèvements Sociaux

    #region Ligne 74 Votre prélèvement social (2%) + 3% P.Social entier

    /// <summary>
    /// Line 74 is filled in this period, using the 1.1 rate below.
    /// </summary>
    public bool HasLigne74
    {
        get { return true; }
    }

    /// <summary>
    /// getter TauxContributionAdditionnelleAuPrelevementSocialLigne74
    /// </summary>
    public decimal TauxContributionAdditionnelleAuPrelevementSocialLigne74
    {
        get { return 1.1M; }
    }

    #endregion // Ligne 74 Votre prélèvement social (2%) + 3% P.Social entier

    #region TFCTC format 2009 (depuis le 1er janvier 2009).

    /// <summary>
    /// Selects the TFCTC layout that applies from 2009, and every class shown returns true.
    /// </summary>
    public bool IsTFCTC_Format2009
    {
        get { return true; }
    }

    #endregion // TFCTC format 2009 (depuis le 1er janvier 2009).

    #region EtatsNonCooperatifs

    /// <summary>
    /// Getter EtatsNonCooperatifs.
    /// </summary>
    public List<string> EtatsNonCooperatifs
    {
        get
        {
            // Null means this period has no list of non-cooperative states.
            return null;
        }
    }

    #endregion // EtatsNonCooperatifs

    #region DepartementsFrancaisSurtaxes

    /// <summary>
    /// Getter pour les départements Français surtaxés (cases 70 et 74).
    /// </summary>
    public List<string> DepartementsFrancaisSurtaxes
    {
        get
        {
            // Null means no French départements carry a surcharge in this period.
            return null;
        }
    }

    #endregion // DepartementsFrancaisSurtaxes

    #region EtatsRoyaumeUniSurtaxes

    /// <summary>
    /// Getter pour les départements Français surtaxés (cases 70) Paradis Fiscaux..
    /// </summary>
    public List<string> EtatsRoyaumeUniSurtaxes
    {
        get
        {
            // Null means no list is set for this period.
            return null;
        }
    }


    #endregion // EtatsRoyaumeUniSurtaxes

    #region Attributs pour fiscalité salariés

    /// <summary>
    /// Getter taux ligne62A.
    /// </summary>
    public decimal TauxLigne62A { get { return -1M; } }

    /// <summary>
    /// Getter taux ligne62B.
    /// </summary>
    public decimal TauxLigne62B { get { return -1M; } }

    /// <summary>
    /// Getter taux caseDA.
    /// </summary>
    public decimal TauxCaseDA { get { return -1M; } }

    /// <summary>
    /// Getter taux caseE.
    /// </summary>
    public decimal TauxCaseE { get { return -1M; } }

    /// <summary>
    /// Getter taux ligne62C.
    /// </summary>
    public decimal TauxLigne62C { get { return -1M; } }

    /// <summary>
    /// Ligne 62B renseignée ou non.
    /// </summary>
    public bool HasLigne62B { get { return false; } }

    /// <summary>
    /// Ligne 62C renseignée ou non.
    /// </summary>
    public bool HasLigne62C { get { return false; } }

    #endregion // Attributs pour fiscalité salariés

    #region Constantes 2013

    /// <summary>
    /// Getter abattement TCTNRC (taux multiplicateur)
    /// </summary>
    public decimal TCTNRC_AbattementTauxMultiplicateur
    {
      get
      {
        // The TCTNRC values are all zero in this period, so the band and allowance scheme is
        // inactive.
        return 0M;
      }
    }

    /// <summary>
    /// Getter plancher tranche A en années (TCTNRC).
    /// </summary>
    public int TCTNRC_PlancherTrancheA
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Getter plafond tranche A en années (TCTNRC).
    /// </summary>
    public int TCTNRC_PlafondTrancheA
    {
      get
      {
        return 0;
      }
    }

    /// <summary>
    /// Getter taux tranche A (TCTNRC).
    /// </summary>
    public decimal TCTNRC_TauxTrancheA
    {
      get
      {
        return 0M;
      }
    }

    /// <summary>
    /// Getter taux tranche B (TCTNRC).
    /// </summary>
    public decimal TCTNRC_TauxTrancheB
    {
      get
      {
        return 0M;
      }
    }

    /// <summary>
    /// Getter EveryBody_paye_Ligne70_74.
    /// </summary>
    public bool EveryBody_paye_Ligne70_74
    {
      get
      {
        return false;
      }
    }

    #endregion // Constantes 2013

    #region SurtaxeL80

    /// <summary>
    /// Getter Type surtaxe l80.
    /// </summary>
    public SurtaxeL80.ModalitesCalcul SurtaxeL80ModalitesCalcul
    {
      get
      {
        // No surcharge on line 80 is computed for this period.
        return SurtaxeL80.ModalitesCalcul.None;
      }
    }

    #endregion // SurtaxeL80

    #region PersonnePhysique_ForceL61L62

    /// <summary>
    /// Getter PersonnePhysique_ForceL61L62.
    /// </summary>
    public ForcePersonnePhysiqueL61L62 PersonnePhysique_ForceL61L62
    {
      get
      {
        return ForcePersonnePhysiqueL61L62.None;
      }
    }

    #endregion // PersonnePhysique_ForceL61L62

    #region CerfaValueRequired

    /// <summary>
    /// Getter CerfaValueRequired : géré ou pas pour les personnes physiques.
    /// </summary>
    public bool CerfaValueRequired
    {
      get
      {
        return false;
      }
    }

    #endregion CerfaValueRequired

    #region ExonerationPlusValueL45Enabled

    /// <summary>
    /// Getter ExonerationPlusValueL45Enabled.
    /// </summary>
    public bool ExonerationPlusValueL45Enabled
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Getter TauxAbattementExceptionnelL47.
    /// </summary>
    public decimal TauxAbattementExceptionnelL47
    {
      get
      {
        // A value of -1 means no exceptional allowance on line 47. It goes with the L45 exemption
        // being disabled.
        return -1M;
      }
    }

    #endregion // ExonerationPlusValueL45Enabled

    #region ExonerationPlusValueL95Enabled

    /// <summary>
    /// Getter ExonerationPlusValueL95Enabled.
    /// </summary>
    public bool ExonerationPlusValueL95Enabled
    {
      get
      {
        return false;
      }
    }

    #endregion // ExonerationPlusValueL95Enabled

    #region TauxAbattementExceptionnelL97

    /// <summary>
    /// Getter TauxAbattementExceptionnelL97.
    /// </summary>
    public decimal TauxAbattementExceptionnelL97
    {
      get
      {
        return -1M;
      }
    }

    #endregion // TauxAbattementExceptionnelL97

    #region UseAssiettePSForPrelevementsSociaux

    /// <summary>
    /// >> UseAssiette Prélèvement Social pour les prélèvements fonciers
    /// </summary>
    public bool UseAssiettePSForPrelevementsSociaux
    {
      get
      {
        return false;
      }
    }

    #endregion // UseAssiettePSForPrelevementsSociaux

    #region Exonération sur L08

    /// <summary>
    /// Getter presence case Exonération sur L08
    /// </summary>
    public bool ExonerationPlusValueGlobaleEnabled
    {
      get
      {
        return false;
      }
    }
    #endregion // Exonération sur L08

    #region TauxAbattementExceptionnelGlobal

    /// <summary>
    /// Getter L08F TauxAbattementExceptionnelGlobal.
    /// </summary>
    public decimal TauxAbattementExceptionnelGlobal
    {
      get
      {
        // A value of -1 means no global exceptional allowance. This property is written as an int
        // literal, which is converted to decimal implicitly.
        return -1;
      }
    }
    #endregion // TauxAbattementExceptionnelGlobal

    #region ExonerationPlusValueGlobalePSEnabled

    /// <summary>
    /// Getter ExonerationPlusValueGlobalePSEnabled.
    /// </summary>
    public bool ExonerationPlusValueGlobalePSEnabled
    {
      get
      {
        return false;
      }
    }

    #endregion // ExonerationPlusValueGlobalePSEnabled

    #region TauxAbattementExceptionnelGlobalPS

    /// <summary>
    /// Getter TauxAbattementExceptionnelGlobalPS.
    /// </summary>
    public decimal TauxAbattementExceptionnelGlobalPS
    {
      get
      {
        return -1;
      }
    }

    #endregion // TauxAbattementExceptionnelGlobalPS

    #region HasLigne94DansFractionTAB

    /// <summary>
    /// Getter HasLigne94DansFractionTAB.
    /// </summary>
    public bool HasLigne94DansFractionTAB
    {
      get
      {
        return false;
      }
    }

    #endregion // HasLigne94DansFractionTAB

    #region CaseDASurLigne62_1

    /// <summary>
    /// >> CaseDASurLigne62_1
    /// </summary>
    public bool CaseDASurLigne62_1
    {
      get
      {
        return false;
      }
    }

    #endregion // CaseDASurLigne62_1

    #region PersonnesPhysiquesNonSurtaxees

    /// <summary>
    /// >> PersonnesPhysiquesNonSurtaxees
    /// </summary>
    public bool PersonnesPhysiquesNonSurtaxees
    {
      get
      {
        return false;
      }
    }

    #endregion // PersonnesPhysiquesNonSurtaxees

    #region ligne61_2Vide

    /// <summary>
    /// >> ligne61_2Vide
    /// </summary>
    public bool ligne61_2Vide
    {
      get
      {
        return false;
      }
    }

    #endregion // ligne61_2Vide

    #region ListeTauxAbattementExceptionnelGlobal

    /// <summary>
    /// >> ListeTauxAbattementExceptionnelGlobal
    /// </summary>
    public List<decimal> ListeTauxAbattementExceptionnelGlobal
    {
      get 
      { 
        // Null means there is no list of global exceptional allowance rates.
        return null;
      }
    }

    #endregion // ListeTauxAbattementExceptionnelGlobal

  }
}
