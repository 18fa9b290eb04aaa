namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
  using System;
  using System.Collections.Generic;

  using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Resultats;
  using static Ralbenex.WinNotaires.Teleactes.Common.Pvi.LiquidationDroitsType;

  /// <summary>
  /// Constants for October 2011. The only difference from January 2011 is the social levy rate,
  /// which rises from 2.2 to 3.4.
  /// </summary>
  public class Constantes2011_Octobre : IConstantes2048
  {
    #region Attribut
    /// <summary>
    /// 33 un tiers pour les taux intermédiaire en janvier 2011
    /// </summary>
    private const decimal _taux33unTiers = 100M / 3;

    /// <summary>
    /// Attribut _tauxLigne62B
    /// </summary>            
    private readonly decimal _tauxLigne62B;

    #endregion

    /// <summary>
    /// Initialisation du constructeur type.
    /// </summary>
    /// <param name="tauxLigne62B">Taux Ligne62B</param>
    public Constantes2011_Octobre(decimal tauxLigne62B)
    {
      // The caller supplies the line 62B rate, and it is stored without any range check.
      this._tauxLigne62B = tauxLigne62B;
    }

    #region Case CSG Prélèvement Social

    /// <summary>
    /// Getter taux prélèvement social CSG TauxCSG
    /// </summary>
    public decimal TauxCSG 
    {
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

    #region Case Prélèvement Social octobre 2011
    /// <summary>
    /// >>>> Taux en octobre 2011
    /// Getter taux prélèvement social TauxPrelevementSocial
    /// </summary>
    public decimal TauxPrelevementSocial 
    {
        // With this rate, the social charges sum to 8.2 + 0.5 + 3.4 + 0.3 + 1.1 = 13.5.
        get { return 3.4M; }
    }

    #endregion // Case Prélèvement Social octobre 2011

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
        // The box 10 rate is 19, the same as January 2011.
        get { return 19; }
    }

    #endregion // Case 10 votre taux d'imposition

    #region Case 20 votre taux d'imposition
    /// <summary>
    /// Getter taux prélèvement social TauxImpositionResidentHorsCE
    /// </summary>
    public decimal TauxImpositionResidentHorsCE
    {
        get { return _taux33unTiers; }
    }

    #endregion // Case 20 votre taux d'imposition

    #region (8) Nombre annees à retrancher
    /// <summary>
    /// getter AbattementNombreAnneesARetrancher
    /// </summary>
    public decimal AbattementNombreAnneesARetrancher
    {
      // Five years are deducted, which matches the five leading zero entries in the table.
      get { return 5M; }
    }
    #endregion // (8) Nombre annees à retrancher

    #region Abattement des 22 ans Base
    /// <summary>
    /// getter AbattementTauxMultiplicateur Abattement des 22 ans Base
    /// </summary>
    public Dictionary<int, decimal> AbattementTauxMultiplicateur 
    {
        // Years 0 to 5 give 0, then 10 points a year, reaching 100 at year 15. There are no keys
        // above 15, so the caller must cap the year count first.
        get { 
                // A new dictionary is built on every read.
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
        // Null means there is no separate social-charges allowance table. Callers must test for
        // null.
        get { return null; }
    }
    #endregion // Abattement des 22 ans Prélèvements Sociaux

    #region Ligne 74 Votre prélèvement social (2%) + 3% P.Social entier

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
        // A new list is built on every read, so changes made by a caller are not kept. Matching is
        // against these exact upper-case strings.
        get { return new List<string>() { "ANGUILLA", "BELIZE", "BRUNEI", "COSTA RICA", "DOMINIQUE", 
                                            "GRENADE", "GUATEMALA", "COOK (ILES)", "MARSHALL (ILES)", "LIBERIA", "MONTSERRAT", "NAURU", "NIUE", 
                                            "OMAN", "PANAMA", "PHILIPPINES", "SAINT-VINCENT-ET-LES GRENADINES", "TURKS ET CAIQUES (ILES)" }; }
    }
    #endregion // EtatsNonCooperatifs          
    #region DepartementsFrancaisSurtaxes

    /// <summary>
    /// Getter pour les départements Français surtaxés (cases 70 et 74).
    /// </summary>
    public List<string> DepartementsFrancaisSurtaxes
    {
        // Null means no surcharged départements.
        get { return null; }
    }

    #endregion // DepartementsFrancaisSurtaxes          
    #region EtatsRoyaumeUniSurtaxes

    /// <summary>
    /// Getter pour les départements Français surtaxés (cases 70) Paradis Fiscaux..
    /// </summary>
    public List<string> EtatsRoyaumeUniSurtaxes
    {
        // Null means no list is set for this period.
        get { return null; }
    }


    #endregion // EtatsRoyaumeUniSurtaxes

    #region Attributs pour fiscalité salariés

    /// <summary>
    /// Getter taux ligne62A.
    /// </summary>
    public decimal TauxLigne62A { get { return _taux33unTiers; } }

    /// <summary>
    /// Getter taux ligne62B.
    /// </summary>
    public decimal TauxLigne62B { get { return this._tauxLigne62B; } }

    /// <summary>
    /// Getter taux caseDA.
    /// </summary>
    public decimal TauxCaseDA { get { return _taux33unTiers; } }

    /// <summary>
    /// Getter taux caseE.
    /// </summary>
    public decimal TauxCaseE { get { return 75M; } }

    /// <summary>
    /// Getter taux ligne62C.
    /// </summary>
    public decimal TauxLigne62C { get { return 50M; } }

    /// <summary>
    /// Ligne 62B renseignée ou non.
    /// </summary>
    public bool HasLigne62B { get { return true; } }

    /// <summary>
    /// Ligne 62C renseignée ou non.
    /// </summary>
    public bool HasLigne62C { get { return true; } }

    #endregion // Attributs pour fiscalité salariés

    #region Constantes 2013

    /// <summary>
    /// Getter abattement TCTNRC (taux multiplicateur)
    /// </summary>
    public decimal TCTNRC_AbattementTauxMultiplicateur
    {
      get
      {
        // TCTNRC parameters: a band from 10 to 30 years, with rate A at 5, rate B at 10 and an
        // allowance multiplier of 10.
        return 10M;
      }
    }

    /// <summary>
    /// Getter plancher tranche A en années (TCTNRC).
    /// </summary>
    public int TCTNRC_PlancherTrancheA
    {
      get
      {
        return 10;
      }
    }

    /// <summary>
    /// Getter plafond tranche A en années (TCTNRC).
    /// </summary>
    public int TCTNRC_PlafondTrancheA
    {
      get
      {
        // The floor of 10 must stay below this ceiling of 30, or band A becomes empty.
        return 30;
      }
    }

    /// <summary>
    /// Getter taux tranche A (TCTNRC).
    /// </summary>
    public decimal TCTNRC_TauxTrancheA
    {
      get
      {
        return 5M;
      }
    }

    /// <summary>
    /// Getter taux tranche B (TCTNRC).
    /// </summary>
    public decimal TCTNRC_TauxTrancheB
    {
      get
      {
        // The int literal is converted to decimal implicitly.
        return 10;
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
        // No surcharge on line 80 is computed.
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
        // A value of -1 means no exceptional allowance on line 47, since the L45 exemption is off.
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

    #region ExonerationPlusValueGlobaleEnabled

    /// <summary>
    /// Getter ExonerationPlusValueGlobaleEnabled.
    /// </summary>
    public bool ExonerationPlusValueGlobaleEnabled
    {
      get
      {
        return false;
      }
    }

    #endregion // ExonerationPlusValueGlobaleEnabled

    #region TauxAbattementExceptionnelGlobal

    /// <summary>
    /// Getter TauxAbattementExceptionnelGlobal.
    /// </summary>
    public decimal TauxAbattementExceptionnelGlobal
    {
      get
      {
        // A value of -1 means no global exceptional allowance.
        return -1M;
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
        return -1M;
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
