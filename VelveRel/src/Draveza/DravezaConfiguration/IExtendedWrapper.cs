/*
 * Declares the contracts and constant codes used for object extensions. ExtensionTable picks one
 * of two tables. IBaseExtendedBoOrLink carries an extension reference as a long object id and a
 * uint extension id. The wrapper interfaces add a property id, a value id, the table and an
 * untyped value. The static Values class groups enumerations of status, state, link-state and path
 * codes with explicit numbers, plus two uint constants. Nothing here holds state or runs logic; it
 * only fixes types and numeric values that stored data and callers must agree on.
 */
using System;
using VelveRel.ApiBase;
using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.DravezaConfiguration
{
	/// <summary>
	/// Object is 0 and Link is 1, so an unset field of this type reads as Object; DbTable on a
	/// wrapper returns one of these.
	/// </summary>
	public enum ExtensionTable
	{
		Object,
		Link
	}
	#region BaseExtendedBoOrLink

	/// <summary>
	/// Settable pair: the object id is a long and the extension id a uint, the same types as
	/// OexObjId and OexId on the wrapper.
	/// </summary>
	public interface IBaseExtendedBoOrLink
	{
		long ObjectExtensionObjId { get; set; }
		uint ObjectExtensionId { get; set; }
	}
	#endregion BaseExtendedBoOrLink

	#region BaseExtendedWrapper
	/// <summary>
	/// The four Oex properties are settable, each with its own integer width (uint, long, int) and
	/// a string for the property id; only DbTable is get-only.
	/// </summary>
	public interface IExtendedWrapperBase
	{
		uint OexId { get; set; }
		long OexObjId { get; set; }
		string OexProId { get; set; }
		int OexValId { get; set; }
		ExtensionTable DbTable { get; }
	}

	public interface IExtendedWrapper : IExtendedWrapperBase
	{
		/// <summary>
		/// Typed as object, so callers must cast to the concrete value type they expect.
		/// </summary>
		object ValueAccessor { get; }
	}
	#endregion BaseExtendedWrapper

	/// <summary>
	/// Static holder of nested enums and constants only; it keeps no state.
	/// </summary>
	public static class Values
	{
		/// <summary>
		/// Values are not contiguous: 4 to 6 have no name, so casting an integer such as 5 yields a
		/// StatusObjet that matches no member.
		/// </summary>
		public enum StatusObjet
		{
			NON_DEFINI = 0,
			ACTIF = 1,
			VALEUR_2 = 2,
			INACTIF = 3,
			SUPPRIME = 7,
			VALEUR_8 = 8,
			CLOTURE = 9
		}

		/// <summary>
		/// NON_DEFINI is -1, not 0, so default(EtatObjet) or an unset field reads as CREE rather
		/// than NON_DEFINI.
		/// </summary>
		public enum EtatObjet
		{
			NON_DEFINI = -1,
			CREE = 0,
			SYSTEME = 99,
			/// <summary>
			/// Codes fall in separate blocks (3700s, 30000s, 36100s, 55000s, 90100s); numbers
			/// between the blocks have no name.
			/// </summary>
			NON_CLASSE = 3700,
			MANUEL = 3701,
			AUTOMATIQUE = 3702,
			VISE = 3703,
			NOUVEAU = 30001,
			GENERE = 30002,
			SIGNE = 30003,
			DEPOSE = 30004,
			REFUS_TECHNIQUE = 30005,
			REJETE = 30006,
			RETOURNE = 30007,
			ARCHIVE = 30008,
			COPIE_DEMAT_SIGNEE = 30009,
			ENVOYE = 30010,
			SUPPRIME = 30011,
			RECU = 30012,
			RELANCE = 30013,
			ACTE_VISE = 30014,
			ACTE_OFFICIEL = 30015,
			ACTE_OFFICIEL_ET_VALIDE = 30016,
			ACTE_VALIDE = 30059,
			ACTE_DEPOSE = 30098,
			ACTE_REVENU = 30099,
			ACTE_REJETE = 30100,
			ACTE_REFUSE = 30101,
			ACTE_ANNULE = 30136,
			FICHE_A_GENERER = 30137,
			A_TRANSFERER_À_LA_COMPTABILITE = 30138,
			EN_ATTENTE_D_AO_DE_LA_COMPTABILITE = 30139,
			A_ENVOYER_A_PLANETE = 30140,
			EN_ATTENTE_D_INTEGRATION_DES_SERVICES_DE_PUBLICITE_FONCIERE = 30141,
			RECU_PLANETE = 30142,
			EN_ATTENTE_DE_RECEPTION = 30143,
			REFUSE__REJETE = 30144,
			PERIME = 30145,
			EN_ATTENTE_DE_SIGNATURE_DE_LA_COPIE_AUTHENTIQUE_DEMATERIALISEE = 30146,
			EN_COURS_DE_TRAITEMENT = 30147,
			EN_ATTENTE_D_ENVOI_À_PLANETE = 30148,
			RETOUR_DEMATERIALISE_À_POINTER = 30149,
			POINTE = 30150,
			PLUS_EN_COURS = 30151,
			ATTACHE = 30152,
			SIGNE_EN_PRODUCTION = 30160,
			SIGNE_EN_ATTENTE_DE_DEPÔT = 30161,
			DEPOSE_EN_PRODUCTION = 30162,
			DEPOSE_EN_FORMATION = 30163,
			EN_ATTENTE_D_INTEGRATION = 30165,
			INTEGRE = 30166,
			REJET_DEFINITIF = 30168,
			REFUS__REJET_PARTIEL = 30169,
			DEPÔT_EN_COURS_DE_REGULARISATION = 30170,
			EN_COURS_D_ENVOI = 30171,
			ERREUR_LORS_DE_L_ENVOI = 30172,
			TRANSFERE = 30173,
			REPONDU = 30174,
			REPONDU_À_TOUS = 30175,
			EN_ATTENTE_DE_SIGNATURE = 36101,
			DIA_A_ENVOYER_A_PLANETE = 36102,
			DIA_EN_ATTENTE_D_ENVOI_A_PLANETE = 36103,
			DEPOSE_SUR_PLANETE = 36104,
			EN_COURS_DE_TRAITEMENT_2 = 36105,
			RETOUR_À_POINTER = 36106,
			DIA_PERIME = 36107,
			DIA_POINTE = 36108,
			DIA_INTEGRE = 36109,
			REFUSE_PAR_LA_COLLECTIVITE = 36110,
			ECHEC_DU_DEPOT = 36111,
			ECHEC_DE_LA_LIVRAISON = 36112,
			PREEMPTE = 36113,
			NON_PREEMPTE = 36114,
			DIA_PAPIER = 36117,
			RELANCE_A_FAIRE = 55001,
			PREPARE = 55002,
			ERREUR_DE_SIGNATURE = 90101,
			ERREUR_DE_CONFORMITE = 90102,
			SIGNE_PAR_CLERC = 90103,
			ACTE_IMPARFAIT = 90104,
			ERREUR_DE_DEPOT = 90105
		}

		/// <summary>
		/// Zero is LIEN_ETAT_ACTIF and so is the default; the other members form the contiguous
		/// block 70052 to 70056.
		/// </summary>
		public enum EtatLien
		{
			LIEN_ETAT_ACTIF = 0,
			LIEN_ETAT_MARITAL_MARIE = 70052,
			LIEN_ETAT_MARITAL_SEPARE_DE_CORPS = 70053,
			LIEN_ETAT_MARITAL_DIVORCE = 70054,
			LIEN_ETAT_MARITAL_VEUF_VEUVE = 70055,
			LIEN_ETAT_MARITAL_PACSE = 70056
		}

		/// <summary>
		/// GED is 0, so it is the value an unset field of this type takes.
		/// </summary>
		public enum DocumentForceStandardPath
		{
			GED = 0,
			DOSSIER = 1
		}
		/// <summary>
		/// System entity codes; the building mapper imports it statically and uses none of them yet.
		/// </summary>
		public static class EntiteDravezaSystem
		{
		}
		/// <summary>
		/// Plain uint constants rather than an enum, so they compare with uint values without a
		/// cast.
		/// </summary>
		public static class ArborescenceAffichageDossier
		{
			public const uint Defaut = 0;
			public const uint AnnexeAAE = 9999;
		}
	}
}
