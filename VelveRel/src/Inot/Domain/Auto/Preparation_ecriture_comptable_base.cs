/*
 * Defines the shared shape of the accounting-entry preparation documents: a set of integer-coded
 * enums and the tDocument columns that they and the plain fields map to. Subclasses inherit every
 * property and differ by the BOID their constructor writes after this constructor has written
 * ECEN. Every property here is virtual, so a subclass can override a mapping. All are nullable or
 * reference types, so a missing column leaves null. Enum columns use IntTraduction, amounts stay
 * strings and the two flags use Boolean.
 */
using System;

using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.SOAP;
using VelveRel.Inot.WS.Generic;
using VelveRel.Inot.DataMapping.Sql;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;

namespace VelveRel.Inot.Domain.Auto
{
	[InotClass("tDocument", "doc", true)]
	public class Preparation_ecriture_comptable_base : BaseBoD
	{
		/// <summary>
		/// As a const it belongs to the type, so Preparation_ecriture_comptable_base.BOID is ECEN
		/// even for a subclass instance; the per-object identifier is ObjectBoid.
		/// </summary>
		public const string BOID = "ECEN";

		/// <summary>
		/// Same members and values as Copie_acte_Organise.Etat_STADEnum, but a separate type, so
		/// values move between the two only by cast.
		/// </summary>
		public enum Etat_STADEnum {
			Unmanaged = -1,
			Non_classe_3700=3700,
			Refus_Technique_30005=30005,
			Refuse__Rejete_30144=30144,
			Rejete_30006=30006,
			Retourne_30007=30007,
			Depose_30004=30004,
			Deposee_30098=30098,
			Revenue_30099=30099,
			Rejetee_30100=30100,
			Refusee_30101=30101,
			Signe_30003=30003,
			Manuel_3701=3701,
			Automatique_3702=3702,
			Vise_3703=3703,
			Nouveau_30001=30001,
			Genere_30002=30002,
			Archive_30008=30008,
			Copie_demat_signee_30009=30009,
			Envoye_30010=30010,
			Supprime_30011=30011,
			Recu_30012=30012,
			Relance_30013=30013,
			Vise_30014=30014,
			Officiel_30015=30015,
			Officiel_et_valide_30016=30016,
			Valide_30059=30059,
			Annule_30136=30136,
			Fiche_a_generer_30137=30137,
			A_transferer_a_la_comptabilite_30138=30138,
			En_attente_dAO_de_la_comptabilite_30139=30139,
			A_envoyer_a_PLANETE_30140=30140,
			En_attente_dintegration_des_services_de_publicite_fonciere_30141=30141,
			Recu_30142=30142,
			En_attente_de_reception_30143=30143,
			Perime_30145=30145,
			En_attente_de_signature_de_la_copie_authentique_dematerialisee_30146=30146,
			En_cours_de_traitement_30147=30147,
			En_attente_denvoi_a_Planete_30148=30148,
			Retour_dematerialise_a_pointer_30149=30149,
			Pointe_30150=30150,
			Plus_en_Cours_30151=30151,
			Attache_30152=30152,
			Signe_en_production_30160=30160,
			SigneCOMA_en_attente_de_depot_30161=30161,
			Depose_en_production_30162=30162,
			Depose_en_formation_30163=30163,
			En_attente_dintegration_30165=30165,
			Integre_30166=30166,
			Rejet_definitif_30168=30168,
			Refus__Rejet_Partiel_30169=30169,
			Depot_en_cours_de_regularisation_30170=30170,
			En_cours_denvoi_30171=30171,
			Erreur_lors_de_lenvoi_30172=30172,
			Transfere_30173=30173,
			Repondu_30174=30174,
			Repondu_a_tous_30175=30175,
			En_attente_de_signature_36101=36101,
			A_envoyer_a_Planete_36102=36102,
			En_attente_denvoi_a_Planete_36103=36103,
			Depose_sur_Planete_36104=36104,
			En_cours_de_traitement_36105=36105,
			Retour_a_pointer_36106=36106,
			Perime_36107=36107,
			Pointe_36108=36108,
			Integre_36109=36109,
			Refuse_par_la_collectivite_36110=36110,
			Echec_du_depot_36111=36111,
			Echec_de_la_livraison_36112 = 36112,
			Preempte_36113 = 36113,
			Non_preempte_36114 = 36114,
			Dia_Papier_36117 = 36117,
			Envoyee_non_purgee_36120 = 36120,
			Envoyee_purgee_36121 = 36121,
			Preempte_Office_36122 = 36122,
			Renonciation_SAFER_36123 = 36123,
			Preemptee_SAFER_36124 = 36124,
			Fixation_judiciaire_du_prix_36125 = 36125,
			Vente_accordee_a_la_SAFER_36126 = 36126,
			A_completer_Office_36128 = 36128,
			Rejetee_dossier_incomplet_36129 = 36129,
			Annulee_ou_Abandon_de_la_vente_36130 = 36130,
			Rupture_dematerialisee_36131 = 36131,
			DIA_terminee_36132 = 36132,
			Preemptee_SAFER_avec_revision_du_prix_36133 = 36133,
			DIA_a_envoyer_36135 = 36135,
			Decision_PP_a_envoyer_36136 = 36136,
			AR_Preemption_SAFER_36137 = 36137,
			Incoherence_SAFER_36138 = 36138,
			Relance_a_faire_55001=55001,
			Prepare_55002=55002,
			Erreur_de_signature_90101=90101,
			Erreur_de_conformite_90102=90102,
			Signe_par_clerc_90103=90103,
			Acte_imparfait_90104 = 90104,
			Erreur_de_depot_90105 = 90105,
		}
		/// <summary>
		/// Mirrors Depense_Retour_DEPREnum label for label, in the same order, but numbered 2000119
		/// to 2000129. PAYE_TVA is 2000125 here and 10022329 there. A raw cast of 2000125 to the
		/// return enum therefore gives an unnamed value, so matching the two goes by member name or
		/// by the fixed offset of 8022204.
		/// </summary>
		public enum Depense_depot_DEDPEnum {
			Unmanaged = -1,
			PAYE_SOLDE_DE_COMPTE_2000119=2000119,
			PAYE_CONCOURS_2000120=2000120,
			DEPOT_HYPOTHEQUES_2000121=2000121,
			DEPOT_ENREGISTREMENT_2000122=2000122,
			PAYE_DROITS_SUCCESSION_2000123=2000123,
			PAYE_PLUS_VALUE_2000124=2000124,
			PAYE_TVA_2000125=2000125,
			PAYE_ETAT_HF_2000126=2000126,
			PAYE_COMMISSIONS_AGENCE_2000127=2000127,
			PAYE_2000128=2000128,
			PAYE_FACTURE_2000129 = 2000129,
		}
		/// <summary>
		/// Consecutive codes 10022323 to 10022333, starting right after
		/// Operation_Divers_Retour_OPDREnum ends at 10022322, so the two return enums share no
		/// value.
		/// </summary>
		public enum Depense_Retour_DEPREnum {
			Unmanaged = -1,
			PAYE_SOLDE_DE_COMPTE_10022323 = 10022323,
			PAYE_CONCOURS_10022324=10022324,
			DEPOT_HYPOTHEQUES_10022325=10022325,
			DEPOT_ENREGISTREMENT_10022326=10022326,
			PAYE_DROITS_SUCCESSION_10022327=10022327,
			PAYE_PLUS_VALUE_10022328=10022328,
			PAYE_TVA_10022329=10022329,
			PAYE_ETAT_HF_10022330=10022330,
			PAYE_COMMISSIONS_AGENCE_10022331=10022331,
			PAYE_10022332=10022332,
			PAYE_FACTURE_10022333 = 10022333,
		}
		/// <summary>
		/// Consecutive codes 36200 to 36208, stored through the docNDPT column.
		/// </summary>
		public enum Nature_depot_NDPTEnum {
			Unmanaged = -1,
			Depot_dactes_ou_PVI_36200 = 36200,
			Depot_dinscription_36201 = 36201,
			Depot_radiation_36202 = 36202,
			Depot_radiation_simplifiee_36203 = 36203,
			Depot_convention_36204 = 36204,
			Depot_renouvellement_36205 = 36205,
			Depot_avenant_36206 = 36206,
			Depot_servitude_36207 = 36207,
			Depot_regularisation_36208 = 36208,
		}
		/// <summary>
		/// Return-side counterpart of Operation_divers_depot_OPDDEnum: the same eighteen labels in
		/// the same order, numbered 10022305 to 10022322 instead of 2000101 to 2000118. Each return
		/// code is the deposit code plus 8022204; for example, VIRE_MONTANT_PRET goes from 2000101
		/// to 10022305.
		/// </summary>
		public enum Operation_Divers_Retour_OPDREnum {
			Unmanaged = -1,
			VIRE_MONTANT_PRET_10022305=10022305,
			VIRE_PARTIE_MONTANT_PRET_10022306=10022306,
			DEPOT_DE_CHEQUES_DU_JOUR_10022307=10022307,
			VIRE_PARTIE_PRIX_VENTE_10022308=10022308,
			VIRE_SOLDE_PRIX_DE_VENTE_10022309=10022309,
			VIRE_PRIX_DE_VENTE_10022310=10022310,
			APPOINTEMENTS_10022311=10022311,
			TVA_H2_A_RECEVOIR_10022312=10022312,
			COTISATION_H2_A_RECEVOIR_10022313=10022313,
			EMOL_H2_A_RECEVOIR_10022314=10022314,
			DEPOT_HYPOTHEQUES_10022315=10022315,
			DEPOT_ENREGISTREMENT_10022316=10022316,
			SOLDE_DE_COMPTE_10022317=10022317,
			RECU_MONTANT_PRET_10022318=10022318,
			RECU_PARTIE_MONTANT_PRET_10022319=10022319,
			RECU_PARTIE_PRIX_VENTE_10022320=10022320,
			RECU_SOLDE_PRIX_DE_VENTE_10022321=10022321,
			RECU_PRIX_DE_VENTE_10022322 = 10022322,
		}
		/// <summary>
		/// Ends at 2000118, just below Depense_depot_DEDPEnum's first code 2000119, so the
		/// deposit-side enums do not overlap.
		/// </summary>
		public enum Operation_divers_depot_OPDDEnum {
			Unmanaged = -1,
			VIRE_MONTANT_PRET_2000101=2000101,
			VIRE_PARTIE_MONTANT_PRET_2000102=2000102,
			DEPOT_DE_CHEQUES_DU_JOUR_2000103=2000103,
			VIRE_PARTIE_PRIX_VENTE_2000104=2000104,
			VIRE_SOLDE_PRIX_DE_VENTE_2000105=2000105,
			VIRE_PRIX_DE_VENTE_2000106=2000106,
			APPOINTEMENTS_2000107=2000107,
			TVA_H2_A_RECEVOIR_2000108=2000108,
			COTISATION_H2_A_RECEVOIR_2000109=2000109,
			EMOL_H2_A_RECEVOIR_2000110=2000110,
			DEPOT_HYPOTHEQUES_2000111=2000111,
			DEPOT_ENREGISTREMENT_2000112=2000112,
			SOLDE_DE_COMPTE_2000113=2000113,
			RECU_MONTANT_PRET_2000114=2000114,
			RECU_PARTIE_MONTANT_PRET_2000115=2000115,
			RECU_PARTIE_PRIX_VENTE_2000116=2000116,
			RECU_SOLDE_PRIX_DE_VENTE_2000117=2000117,
			RECU_PRIX_DE_VENTE_2000118 = 2000118,
		}
		/// <summary>
		/// Continues the return numbering after Depense_Retour_DEPREnum ends at 10022333, so the
		/// three return enums share no value; it has no deposit-side counterpart in this class.
		/// </summary>
		public enum Recette_Retour_RECREnum {
			Unmanaged = -1,
			RECU_10022334=10022334,
			RECU_PRIX_DE_VENTE_10022335=10022335,
			RECU_PARTIE_PX_DE_VENTE_10022336=10022336,
			RECU_SOLDE_PX_DE_VENTE_10022337=10022337,
			RECU_MONTANT_PRET_10022338=10022338,
			RECU_PROVFRAIS_10022339=10022339,
			RETOUR_HYPOTHEQUES_10022340=10022340,
			RETOUR_ENREGISTREMENT_10022341=10022341,
			RECU_DEPOT_DE_GARANTIE_10022342=10022342,
			RECU_INTERET_1___CDC_10022343 = 10022343,
		}

		/// <summary>
		/// Sets ObjectBoid to ECEN and ObjectBoEntId to D; a subclass constructor runs afterwards
		/// and may overwrite ObjectBoid, as both subclasses here do.
		/// </summary>
		public Preparation_ecriture_comptable_base()
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}

		[InotProperty("tDocument", "docNCPP", MapperHelperEnum.None)]
		virtual public string N_cpte_principal {get;set;}
		[InotProperty("tDocument", "docNDOS", MapperHelperEnum.None)]
		virtual public string Numero_de_dossier {get;set;}
		[InotProperty("tDocument", "docNDPT", MapperHelperEnum.IntTraduction)]
		virtual public Nature_depot_NDPTEnum? Nature_depot {get;set;}
		[InotProperty("tDocument", "docNCPB", MapperHelperEnum.None)]
		virtual public string N_cpte_du_service_de_la_publicite_fonciere {get;set;}
		[InotProperty("tDocument", "docOPDD", MapperHelperEnum.IntTraduction)]
		virtual public Operation_divers_depot_OPDDEnum? Operation_divers_depot {get;set;}
		[InotProperty("tDocument", "docDEDP", MapperHelperEnum.IntTraduction)]
		virtual public Depense_depot_DEDPEnum? Depense_depot {get;set;}
		[InotProperty("tDocument", "docOPDR", MapperHelperEnum.IntTraduction)]
		virtual public Operation_Divers_Retour_OPDREnum? Operation_Divers_Retour {get;set;}
		[InotProperty("tDocument", "docDEPR", MapperHelperEnum.IntTraduction)]
		virtual public Depense_Retour_DEPREnum? Depense_Retour {get;set;}
		[InotProperty("tDocument", "docRECR", MapperHelperEnum.IntTraduction)]
		virtual public Recette_Retour_RECREnum? Recette_Retour {get;set;}
		[InotProperty("tDocument", "docCLIB", MapperHelperEnum.None)]
		virtual public string Libelle {get;set;}
		/// <summary>
		/// Amounts are plain strings mapped with no helper, so this class does no numeric parsing,
		/// rounding or validation of Montant_depot, Montant_Percu or Montant.
		/// </summary>
		[InotProperty("tDocument", "docCMNT", MapperHelperEnum.None)]
		virtual public string Montant_depot {get;set;}
		[InotProperty("tDocument", "docMNTP", MapperHelperEnum.None)]
		virtual public string Montant_Percu {get;set;}
		[InotProperty("tDocument", "docMNTR", MapperHelperEnum.None)]
		virtual public string Montant {get;set;}
		/// <summary>
		/// A nullable bool has three states: true, false, and null when no value was loaded or set.
		/// </summary>
		[InotProperty("tDocument", "docGENC", MapperHelperEnum.Boolean)]
		virtual public bool? Generation_dun_cheque {get;set;}
		[InotProperty("tDocument", "docGENR", MapperHelperEnum.Boolean)]
		virtual public bool? Generation_dun_recu {get;set;}
		/// <summary>
		/// The fourth argument, 30001, equals Nouveau_30001. Unlike the Etat properties of the
		/// eDocument chain, this one is virtual, so a subclass could override it instead of hiding
		/// it.
		/// </summary>
		[InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30001)]
		virtual public Etat_STADEnum? Etat {get;set;}

	}
}
