/*
 * Describes a marital history extension record stored in tLinkExtension, where every column name
 * starts with lex and the record kind is reported as "WHIS" through ObjectExtensionProId. Each
 * property pairs a column with a mapper: None for free text, Date for nullable dates, ZipCity for
 * places held as ZipEntry, Boolean and Integer for nullable scalars, IntTraduction for the nested
 * coded enums, and ExtendedArrayBo for a nested list. The name, first-name and residence columns
 * of the four notary groups end in B, C, D or E, one letter per group. Every property has its own
 * position character, and no two properties share one.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto
{
#pragma warning disable CS1591 // Commentaires XML manquants pour le type ou le membre visible publiquement
	/// <summary>
	/// Unlike the three document types, this class sets neither ObjectBoid nor ObjectBoEntId in its
	/// constructor; its only identifying value is the ObjectExtensionProId override.
	/// </summary>
	[InotClass("tLinkExtension", "lex", true)]
	public class Historique_marital : INfos
	{
		/// <summary>
		/// Adds nothing to the base constructor. The ZipEntry and list initializers on the
		/// properties run as part of construction, so those properties start as empty objects, not
		/// null.
		/// </summary>
		public Historique_marital()
			: base()
		{
		}

		/// <summary>
		/// Expression-bodied override: every instance returns the same "WHIS", and there is no
		/// setter to change it per object.
		/// </summary>
		public override string ObjectExtensionProId => "WHIS";

		#region Portee_de_la_communaute_universelle_modifiee_par_loption
		/// <summary>
		/// Free text with no conversion. Its column lexWPTC differs from lexWPTB on
		/// Portee_de_la_communaute_universelle only in the final letter. C is the letter shared by
		/// the other Option columns: lexWRSC, lexWNMC, lexWPNC and lexWDCC.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWPTC", MapperHelperEnum.None, position:'a')]
		public virtual string Portee_de_la_communaute_universelle_modifiee_par_loption { get; set; }


		#endregion
		#region Lieu
		/// <summary>
		/// Each ZipCity property here starts as new ZipEntry() rather than null, so reading it on a
		/// fresh object returns an object to inspect. A setter can still store null, so code
		/// reading after an assignment should still check.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWCP", MapperHelperEnum.ZipCity, position: 'F')]
		public virtual ZipEntry Lieu { get; set; } = new ZipEntry();


		#endregion
		#region Commentaire
		/// <summary>
		/// Overrides the base member so that, on this type, Commentaire is bound to lexWCOM with
		/// position 'A'. The lowercase 'a' on the first property is a different character.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWCOM", MapperHelperEnum.None, position:'A')]
		public override string Commentaire { get; set; }


		#endregion
		#region Publique
		/// <summary>
		/// The Boolean mapper into bool? gives three states: true, false, and null for no stored
		/// value.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWPUB", MapperHelperEnum.Boolean, position:'B')]
		public override bool? Publique { get; set; }


		#endregion
		#region Residence_notaire_Option
		/// <summary>
		/// Option group: this residence column ends in C, matching lexWNMC, lexWPNC, lexWDCC and
		/// lexWPTC.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRSC", MapperHelperEnum.ZipCity, position: 'b')]
		public virtual ZipEntry Residence_notaire_Option { get; set; } = new ZipEntry();


		#endregion
		#region Nom_notaire_Option
		[InotProperty("tLinkExtension", "lexWNMC", MapperHelperEnum.None, position: 'c')]
		public virtual string Nom_notaire_Option { get; set; }


		#endregion
		#region Etat_marital
		/// <summary>
		/// Codes run 70051 to 70056 in member order. Each Tra attribute holds the display label
		/// with accents and parentheses, while the identifier is that label with them stripped; for
		/// example "marié(e)" becomes mariee and "veuf(veuve)" becomes veufveuve.
		/// </summary>
		public enum Etat_marital_WEMAEnum
{
/// <summary>
/// Every enum in this class declares Unmanaged as -1, the only negative value, which leaves it
/// outside all the positive code ranges.
/// </summary>
Unmanaged = -1,
[Tra(@"Célibataire")]Celibataire = 70051,
[Tra(@"marié(e)")]mariee = 70052,
[Tra(@"Séparé(e) de corps")]Separee_de_corps = 70053,
[Tra(@"divorcé(e)")]divorcee = 70054,
[Tra(@"veuf(veuve)")]veufveuve = 70055,
[Tra(@"pacsé")]pacse = 70056,
}


		/// <summary>
		/// No length is passed here, whereas Regime and Contrat each pass one that equals one of
		/// their own members.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWEMA", MapperHelperEnum.IntTraduction, position:'C')]
		public virtual Etat_marital_WEMAEnum? Etat_marital {get;set;}
		#endregion

		#region Date_de_lacte_doption
		/// <summary>
		/// Nullable dates throughout the class use the Date mapper, and null stands for no date
		/// stored.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDCC", MapperHelperEnum.Date, position:'d')]
		public virtual DateTime? Date_de_lacte_doption { get; set; }


		#endregion
		#region Date
		/// <summary>
		/// General date on lexWDAT. Like Date_declaration, Date_ordonnance and
		/// Date_decision_separation, it belongs to none of the lettered groups.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDAT", MapperHelperEnum.Date, position:'D')]
		public virtual DateTime? Date { get; set; }


		#endregion
		#region Date_ancien_contrat
		/// <summary>
		/// Previous-contract group: this date column ends in D, like lexWNMD, lexWRSD and lexWPND.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDDD", MapperHelperEnum.Date, position:'e')]
		public virtual DateTime? Date_ancien_contrat { get; set; }


		#endregion
		#region Regime
		/// <summary>
		/// Shares its labels, in the same order, with Regime_actuel_XREGEnum, which lacks only the
		/// final 64 member, but not its numbers. Here the first member is 36001, the next 21 run
		/// 70013 to 70033, then come 70035 to 70050, and the last three are 70231 to 70233. The two
		/// leading digits in each label are not the code.
		/// </summary>
		public enum Regime_WREGEnum
{
Unmanaged = -1,
/// <summary>
/// 36001 is the only code in this enum outside the 700xx range.
/// </summary>
[Tra(@"40 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté réduite aux acquêts.")]_40___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_reduite_aux_acquêts = 36001,
[Tra(@"60 - Contrat de mariage modifié par homologation quelle que soit la date de signature de ce contrat.")]_60___Contrat_de_mariage_modifie_par_homologation_quelle_que_soit_la_date_de_signature_de_ce_contrat = 70013,
[Tra(@"15 - Contrat signé avant le 14/07/1965 régime sans communauté.")]_15___Contrat_signe_avant_le_14071965_regime_sans_communaute = 70014,
[Tra(@"05 - Mariage sans contrat célébré à partir du 01/02/1966 modifié par homologation.")]_05___Mariage_sans_contrat_celebre_a_partir_du_01021966_modifie_par_homologation = 70015,
[Tra(@"04 - Mariage sans contrat célébré après le 01/02/1966")]_04___Mariage_sans_contrat_celebre_apres_le_01021966 = 70016,
[Tra(@"13 - Contrat signé avant le 14/07/1965 séparation de biens pure et simple.")]_13___Contrat_signe_avant_le_14071965_separation_de_biens_pure_et_simple = 70017,
[Tra(@"14 - Contrat signé avant le 14/07/1965 séparation de biens avec Société d'acquêt.")]_14___Contrat_signe_avant_le_14071965_separation_de_biens_avec_Societe_dacquêt = 70018,
[Tra(@"11 - Contrat signé avant le 14/07/1965 communauté d'acquêts.")]_11___Contrat_signe_avant_le_14071965_communaute_dacquêts = 70019,
[Tra(@"16 - Contrat signé avant le 14/07/1965 régime dotal.")]_16___Contrat_signe_avant_le_14071965_regime_dotal = 70020,
[Tra(@"17 - Contrat signé avant le 14/07/1965 communauté d'acquêts/dotalisation partiel.")]_17___Contrat_signe_avant_le_14071965_communaute_dacquêtsdotalisation_partiel = 70021,
[Tra(@"21 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Communauté d'acquêts.")]_21___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_dacquêts = 70022,
[Tra(@"23 - Contrat signé avant le 14/07/1965  modifié par option pous soumission Loi Nouvel. Séparation de biens pure et simple.")]_23___Contrat_signe_avant_le_14071965__modifie_par_option_pous_soumission_Loi_Nouvel_Separation_de_biens_pure_et_simple = 70023,
[Tra(@"24 - Contrat signé avant le 14/07/1965 modification par option pour soumission Loi Nouvel. Séparation de biens avec société d'acquêts.")]_24___Contrat_signe_avant_le_14071965_modification_par_option_pour_soumission_Loi_Nouvel_Separation_de_biens_avec_societe_dacquêts = 70024,
[Tra(@"25 - Cont. signé avant 14/7/65 modif.option pour soumission Loi Nouvel. Régime de communauté administration biens propres épse par épx.")]_25___Cont_signe_avant_14765_modifoption_pour_soumission_Loi_Nouvel_Regime_de_communaute_administration_biens_propres_epse_par_epx = 70025,
[Tra(@"26 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Régime sans communauté.")]_26___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Regime_sans_communaute = 70026,
[Tra(@"27 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Régime dotal.")]_27___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Regime_dotal = 70027,
[Tra(@"30 - Contrat signé à partir du 01/02/1966 communauté réduite aux acquêts.")]_30___Contrat_signe_a_partir_du_01021966_communaute_reduite_aux_acquêts = 70028,
[Tra(@"31 - Contrat signé à partir du 01/02/1966 communauté meubles et acquêts.")]_31___Contrat_signe_a_partir_du_01021966_communaute_meubles_et_acquêts = 70029,
[Tra(@"32 - Contrat signé à partir du 01/02/1966 communauté universelle.")]_32___Contrat_signe_a_partir_du_01021966_communaute_universelle = 70030,
[Tra(@"33 - Contrat signé à partir du 01/02/1966 séparation de biens pure et simple.")]_33___Contrat_signe_a_partir_du_01021966_separation_de_biens_pure_et_simple = 70031,
[Tra(@"34 - Contrat signé à partir du 01/02/1966 séparation de biens avec Société d'aquêts.")]_34___Contrat_signe_a_partir_du_01021966_separation_de_biens_avec_Societe_daquêts = 70032,
[Tra(@"35 - Contrat signé à partir du 01/02/1966 participation aux acquêts.")]_35___Contrat_signe_a_partir_du_01021966_participation_aux_acquêts = 70033,
/// <summary>
/// 70034 is skipped: the member above is 70033 and this one is 70035, so no member has 70034.
/// </summary>
[Tra(@"41 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté meubles et acquêts.")]_41___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_meubles_et_acquêts = 70035,
[Tra(@"42 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté universelle.")]_42___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_universelle = 70036,
[Tra(@"43 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Séparation de biens pure et simple.")]_43___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Separation_de_biens_pure_et_simple = 70037,
[Tra(@"44 - Contat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Séparation de biens avec société d'acquêts.")]_44___Contat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Separation_de_biens_avec_societe_dacquêts = 70038,
[Tra(@"45 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Participation aux acquêts.")]_45___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Participation_aux_acquêts = 70039,
[Tra(@"46 - Contrat signé entre le 14/07/65 et le 31/01/66. Application Loi Nouvelle. ( Voir contrat N°s 10 à 17 signature avant le 14/07/65).")]_46___Contrat_signe_entre_le_140765_et_le_310166_Application_Loi_Nouvelle__Voir_contrat_Ns_10_a_17_signature_avant_le_140765 = 70040,
[Tra(@"51 - Application Loi Etrangère SANS certificat de coutume.")]_51___Application_Loi_Etrangere_SANS_certificat_de_coutume = 70041,
[Tra(@"61 - Régime matrimonial en blanc.")]_61___Regime_matrimonial_en_blanc = 70042,
[Tra(@"01 - Mariage sans contrat célébré avant le 01/02/66.")]_01___Mariage_sans_contrat_celebre_avant_le_010266 = 70043,
[Tra(@"02 - Mariage sans contrat célébré avant le 01/02/66 modifié par option.")]_02___Mariage_sans_contrat_celebre_avant_le_010266_modifie_par_option = 70044,
[Tra(@"03 - Mariage sans contrat célébré avant le 01/02/66 modifié par homologation.")]_03___Mariage_sans_contrat_celebre_avant_le_010266_modifie_par_homologation = 70045,
[Tra(@"12 - Contrat signé avant le 14/07/65, communauté universelle.")]_12___Contrat_signe_avant_le_140765COMA_communaute_universelle = 70046,
[Tra(@"10 - Contrat signé avant le 14/07/65, communauté meubles et acquêts.")]_10___Contrat_signe_avant_le_140765COMA_communaute_meubles_et_acquêts = 70047,
[Tra(@"20 - Contrat signé avant 14/07/65 modifié par option pour soumission Loi Nouvel. Communauté de meubles et acquêts.")]_20___Contrat_signe_avant_140765_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_de_meubles_et_acquêts = 70048,
[Tra(@"22 - Contrat signé avant le 14/07/65 modifié par option pour soumission Loi Nouvel. Communauté universelle.")]_22___Contrat_signe_avant_le_140765_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_universelle = 70049,
[Tra(@"50 - Application Loi Etrangère AVEC certificat de coutume.")]_50___Application_Loi_Etrangere_AVEC_certificat_de_coutume = 70050,
/// <summary>
/// The last three members jump to 70231, 70232 and 70233.
/// </summary>
[Tra(@"62 - Sans contrat modifié sans homologation")]_62___Sans_contrat_modifie_sans_homologation = 70231,
[Tra(@"63 - Avec contrat modifié sans homologation.")]_63___Avec_contrat_modifie_sans_homologation = 70232,
/// <summary>
/// This member has no counterpart in Regime_actuel_XREGEnum, which stops at the 63 label.
/// </summary>
[Tra(@"64 - Multiple changements de régime matrimonial")]_64___Multiple_changements_de_regime_matrimonial = 70233,
}


		/// <summary>
		/// The length of 70016 equals _04___Mariage_sans_contrat_celebre_apres_le_01021966, the
		/// member with the 04 label.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWREG", MapperHelperEnum.IntTraduction, position:'E', length: 70016)]
		public virtual Regime_WREGEnum? Regime {get;set;}
		#endregion

		#region Nom_notaire_Precedent_contrat
		/// <summary>
		/// Previous-contract notary name. Its residence and first name are on lexWRSD and lexWPND.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWNMD", MapperHelperEnum.None, position: 'f')]
		public virtual string Nom_notaire_Precedent_contrat { get; set; }


		#endregion
		#region Residence_notaire_Precedent_contrat
		[InotProperty("tLinkExtension", "lexWRSD", MapperHelperEnum.ZipCity, position: 'g')]
		public virtual ZipEntry Residence_notaire_Precedent_contrat { get; set; } = new ZipEntry();


		#endregion
		#region Pays
		/// <summary>
		/// lexCOUN and lexXREG are the only columns here without W after the lex prefix. The 200059
		/// passed as length is not a value of any enum declared in this class.
		/// </summary>
		[InotProperty("tLinkExtension", "lexCOUN", MapperHelperEnum.IntTraduction, position:'G', length: 200059)]
		public virtual Pays_COUNEnum? Pays {get;set;}
		#endregion

		#region Lieu_TGI
		/// <summary>
		/// Two other TGI place fields sit apart from this one: Lieu_TGI_dhomologation on lexWLTE,
		/// in the current-contract group, and Lieu_TGI_ayant_homologue on lexWTGI.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWLTG", MapperHelperEnum.ZipCity, position: 'H')]
		public virtual ZipEntry Lieu_TGI { get; set; } = new ZipEntry();


		#endregion
		#region Prenom_notaire_Precedent_contrat
		[InotProperty("tLinkExtension", "lexWPND", MapperHelperEnum.None, position: 'h')]
		public virtual string Prenom_notaire_Precedent_contrat { get; set; }


		#endregion
		#region Regime_precedent
		/// <summary>
		/// Same nine labels as Regime_actuel_Contrat_actuel_WRAEEnum and
		/// Regime_actuel_Regime_WRACEnum, in the same order, but in its own block of 70075 to
		/// 70083. The same member name therefore carries three codes: Communaute_universelle is
		/// 70078 here, 70069 in the WRAE enum and 70060 in the WRAC enum.
		/// </summary>
		public enum Regime_precedent_WRPDEnum
{
Unmanaged = -1,
[Tra(@"Régime actuel")]Regime_actuel = 70075,
[Tra(@"Communauté réduite aux acquêts")]Communaute_reduite_aux_acquêts = 70076,
[Tra(@"Communauté de meubles et acquêts")]Communaute_de_meubles_et_acquêts = 70077,
[Tra(@"Communauté universelle")]Communaute_universelle = 70078,
[Tra(@"séparation de biens")]separation_de_biens = 70079,
[Tra(@"participation aux acquêts")]participation_aux_acquêts = 70080,
[Tra(@"Communauté légale")]Communaute_legale = 70081,
[Tra(@"Communauté conventionnelle")]Communaute_conventionnelle = 70082,
[Tra(@"Autres")]Autres = 70083,
}


		[InotProperty("tLinkExtension", "lexWRPD", MapperHelperEnum.IntTraduction, position:'i')]
		public virtual Regime_precedent_WRPDEnum? Regime_precedent {get;set;}
		#endregion

		#region Date_decision_separation
		[InotProperty("tLinkExtension", "lexWDDS", MapperHelperEnum.Date, position:'I')]
		public virtual DateTime? Date_decision_separation { get; set; }


		#endregion
		#region Regime_precedent_libre
		/// <summary>
		/// Nothing in this class ties this text on lexWRLL to the Regime_precedent code; each is
		/// read and written on its own.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRLL", MapperHelperEnum.None, position:'j')]
		public virtual string Regime_precedent_libre { get; set; }


		#endregion
		#region Date_ordonnance
		[InotProperty("tLinkExtension", "lexWDOR", MapperHelperEnum.Date, position:'J')]
		public virtual DateTime? Date_ordonnance { get; set; }


		#endregion
		#region Regime_actuel_Contrat_actuel
		/// <summary>
		/// Third block of the same nine labels, 70066 to 70074. It sits between the WRAC block
		/// (70057 to 70065) and the WRPD block (70075 to 70083). With Etat_marital_WEMAEnum at
		/// 70051 to 70056, the four enums fill 70051 to 70083 with no gaps or overlaps.
		/// </summary>
		public enum Regime_actuel_Contrat_actuel_WRAEEnum
{
Unmanaged = -1,
[Tra(@"Régime actuel")]Regime_actuel = 70066,
[Tra(@"Communauté réduite aux acquêts")]Communaute_reduite_aux_acquêts = 70067,
[Tra(@"Communauté de meubles et acquêts")]Communaute_de_meubles_et_acquêts = 70068,
[Tra(@"Communauté universelle")]Communaute_universelle = 70069,
[Tra(@"séparation de biens")]separation_de_biens = 70070,
[Tra(@"participation aux acquêts")]participation_aux_acquêts = 70071,
[Tra(@"Communauté légale")]Communaute_legale = 70072,
[Tra(@"Communauté conventionnelle")]Communaute_conventionnelle = 70073,
[Tra(@"Autres")]Autres = 70074,
}


		/// <summary>
		/// Current-contract group: the column ends in E, like lexWNME, lexWRSE, lexWPNE, lexWDCE,
		/// lexWDHE and lexWLTE.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRAE", MapperHelperEnum.IntTraduction, position:'k')]
		public virtual Regime_actuel_Contrat_actuel_WRAEEnum? Regime_actuel_Contrat_actuel {get;set;}
		#endregion

		#region Nature_separation
		[InotProperty("tLinkExtension", "lexWNSE", MapperHelperEnum.None, position:'K')]
		public virtual string Nature_separation { get; set; }


		#endregion
		#region Regime_actuel
		/// <summary>
		/// A string mapped to lexWRLK. Despite its name, it has no tie in code to the Regime_actuel
		/// members of the enums above.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRLK", MapperHelperEnum.None, position:'l')]
		public virtual string Regime_actuel { get; set; }


		#endregion
		#region Nombre_denfants
		/// <summary>
		/// The Integer mapper into long? means null is no count stored, distinct from zero.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWNBE", MapperHelperEnum.Integer, position:'L')]
		public virtual long? Nombre_denfants { get; set; }


		#endregion
		#region Prenom_notaire_Contrat_actuel
		[InotProperty("tLinkExtension", "lexWPNE", MapperHelperEnum.None, position: 'm')]
		public virtual string Prenom_notaire_Contrat_actuel { get; set; }


		#endregion
		#region Date_declaration
		[InotProperty("tLinkExtension", "lexWDCA", MapperHelperEnum.Date, position:'M')]
		public virtual DateTime? Date_declaration { get; set; }


		#endregion
		#region Nom_notaire_Contrat_actuel
		[InotProperty("tLinkExtension", "lexWNME", MapperHelperEnum.None, position: 'n')]
		public virtual string Nom_notaire_Contrat_actuel { get; set; }


		#endregion
		#region Nom_notaire
		/// <summary>
		/// Nom_notaire, Prenom_notaire and Residence_Notaire (lexWNOM, lexWPNO, lexWRES) belong to
		/// none of the lettered groups.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWNOM", MapperHelperEnum.None, position:'N')]
		public virtual string Nom_notaire { get; set; }


		#endregion
		#region Prenom_notaire
		[InotProperty("tLinkExtension", "lexWPNO", MapperHelperEnum.None, position:'O')]
		public virtual string Prenom_notaire { get; set; }


		#endregion
		#region Residence_notaire_Contrat_actuel
		[InotProperty("tLinkExtension", "lexWRSE", MapperHelperEnum.ZipCity, position: 'o')]
		public virtual ZipEntry Residence_notaire_Contrat_actuel { get; set; } = new ZipEntry();


		#endregion
		#region Lieu_TGI_dhomologation
		[InotProperty("tLinkExtension", "lexWLTE", MapperHelperEnum.ZipCity, position: 'p')]
		public virtual ZipEntry Lieu_TGI_dhomologation { get; set; } = new ZipEntry();


		#endregion
		#region Date_homologation_du_Contract_actuel
		/// <summary>
		/// Homologation date for the current contract, ending in E. Date_homologation_du_Regime
		/// uses the separate lexWDHO, and the two are set independently.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDHE", MapperHelperEnum.Date, position:'q')]
		public virtual DateTime? Date_homologation_du_Contract_actuel { get; set; }


		#endregion
		#region Date_contrat_mariage_actuel
		[InotProperty("tLinkExtension", "lexWDCE", MapperHelperEnum.Date, position:'r')]
		public virtual DateTime? Date_contrat_mariage_actuel { get; set; }


		#endregion
		#region Regime_actuel_Regime
		/// <summary>
		/// The three nine-label enums share member names but not numbers, so a value moves between
		/// them only by name. Casting its number gives an undefined member: WRAC
		/// Communaute_universelle (70060) cast to the WRAE enum stays 70060, outside that enum's
		/// 70066 to 70074.
		/// </summary>
		public enum Regime_actuel_Regime_WRACEnum
{
Unmanaged = -1,
[Tra(@"Régime actuel")]Regime_actuel = 70057,
[Tra(@"Communauté réduite aux acquêts")]Communaute_reduite_aux_acquêts = 70058,
[Tra(@"Communauté de meubles et acquêts")]Communaute_de_meubles_et_acquêts = 70059,
[Tra(@"Communauté universelle")]Communaute_universelle = 70060,
[Tra(@"séparation de biens")]separation_de_biens = 70061,
[Tra(@"participation aux acquêts")]participation_aux_acquêts = 70062,
[Tra(@"Communauté légale")]Communaute_legale = 70063,
[Tra(@"Communauté conventionnelle")]Communaute_conventionnelle = 70064,
[Tra(@"Autres")]Autres = 70065,
}


		/// <summary>
		/// Position 'R' here and 'r' on Date_contrat_mariage_actuel are two different characters.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRAC", MapperHelperEnum.IntTraduction, position:'R')]
		public virtual Regime_actuel_Regime_WRACEnum? Regime_actuel_Regime {get;set;}
		#endregion
		#region Contrat
		/// <summary>
		/// The only enum here in the 4000 range; its two codes are 4000 and 4001.
		/// </summary>
		public enum Contrat_WPACEnum
{
Unmanaged = -1,
[Tra(@"Contrat Sous Seing Privé")]Contrat_Sous_Seing_Prive = 4000,
[Tra(@"Contrat Authentique")]Contrat_Authentique = 4001,
}


		/// <summary>
		/// The length of 4000 equals Contrat_Sous_Seing_Prive.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWPAC", MapperHelperEnum.IntTraduction, position:'s', length: 4000)]
		public virtual Contrat_WPACEnum? Contrat {get;set;}
		#endregion

		#region Regime_actuel_libre
		[InotProperty("tLinkExtension", "lexWRAL", MapperHelperEnum.None, position:'S')]
		public virtual string Regime_actuel_libre { get; set; }


		#endregion
		#region Date_homologation_du_Regime
		[InotProperty("tLinkExtension", "lexWDHO", MapperHelperEnum.Date, position:'T')]
		public virtual DateTime? Date_homologation_du_Regime { get; set; }


		#endregion
		#region Regime_actuel_EXT
		/// <summary>
		/// Runs 75001 to 75040 without gaps, in the label order of Regime_WREGEnum's first 40
		/// members, so the member at place n here is 75000 + n. The 30 label, for example, is 75017
		/// here and 70028 in Regime_WREGEnum. Casting 70028 to this enum gives no defined member,
		/// so convert by name. There is no 64 member.
		/// </summary>
		public enum Regime_actuel_XREGEnum
{
Unmanaged = -1,
[Tra(@"40 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté réduite aux acquêts.")]_40___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_reduite_aux_acquêts = 75001,
[Tra(@"60 - Contrat de mariage modifié par homologation quelle que soit la date de signature de ce contrat.")]_60___Contrat_de_mariage_modifie_par_homologation_quelle_que_soit_la_date_de_signature_de_ce_contrat = 75002,
[Tra(@"15 - Contrat signé avant le 14/07/1965 régime sans communauté.")]_15___Contrat_signe_avant_le_14071965_regime_sans_communaute = 75003,
[Tra(@"05 - Mariage sans contrat célébré à partir du 01/02/1966 modifié par homologation.")]_05___Mariage_sans_contrat_celebre_a_partir_du_01021966_modifie_par_homologation = 75004,
[Tra(@"04 - Mariage sans contrat célébré après le 01/02/1966")]_04___Mariage_sans_contrat_celebre_apres_le_01021966 = 75005,
[Tra(@"13 - Contrat signé avant le 14/07/1965 séparation de biens pure et simple.")]_13___Contrat_signe_avant_le_14071965_separation_de_biens_pure_et_simple = 75006,
[Tra(@"14 - Contrat signé avant le 14/07/1965 séparation de biens avec Société d'acquêt.")]_14___Contrat_signe_avant_le_14071965_separation_de_biens_avec_Societe_dacquêt = 75007,
[Tra(@"11 - Contrat signé avant le 14/07/1965 communauté d'acquêts.")]_11___Contrat_signe_avant_le_14071965_communaute_dacquêts = 75008,
[Tra(@"16 - Contrat signé avant le 14/07/1965 régime dotal.")]_16___Contrat_signe_avant_le_14071965_regime_dotal = 75009,
[Tra(@"17 - Contrat signé avant le 14/07/1965 communauté d'acquêts/dotalisation partiel.")]_17___Contrat_signe_avant_le_14071965_communaute_dacquêtsdotalisation_partiel = 75010,
[Tra(@"21 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Communauté d'acquêts.")]_21___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_dacquêts = 75011,
[Tra(@"23 - Contrat signé avant le 14/07/1965  modifié par option pous soumission Loi Nouvel. Séparation de biens pure et simple.")]_23___Contrat_signe_avant_le_14071965__modifie_par_option_pous_soumission_Loi_Nouvel_Separation_de_biens_pure_et_simple = 75012,
[Tra(@"24 - Contrat signé avant le 14/07/1965 modification par option pour soumission Loi Nouvel. Séparation de biens avec société d'acquêts.")]_24___Contrat_signe_avant_le_14071965_modification_par_option_pour_soumission_Loi_Nouvel_Separation_de_biens_avec_societe_dacquêts = 75013,
[Tra(@"25 - Cont. signé avant 14/7/65 modif.option pour soumission Loi Nouvel. Régime de communauté administration biens propres épse par épx.")]_25___Cont_signe_avant_14765_modifoption_pour_soumission_Loi_Nouvel_Regime_de_communaute_administration_biens_propres_epse_par_epx = 75014,
[Tra(@"26 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Régime sans communauté.")]_26___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Regime_sans_communaute = 75015,
[Tra(@"27 - Contrat signé avant le 14/07/1965 modifié par option pour soumission Loi Nouvel. Régime dotal.")]_27___Contrat_signe_avant_le_14071965_modifie_par_option_pour_soumission_Loi_Nouvel_Regime_dotal = 75016,
[Tra(@"30 - Contrat signé à partir du 01/02/1966 communauté réduite aux acquêts.")]_30___Contrat_signe_a_partir_du_01021966_communaute_reduite_aux_acquêts = 75017,
[Tra(@"31 - Contrat signé à partir du 01/02/1966 communauté meubles et acquêts.")]_31___Contrat_signe_a_partir_du_01021966_communaute_meubles_et_acquêts = 75018,
[Tra(@"32 - Contrat signé à partir du 01/02/1966 communauté universelle.")]_32___Contrat_signe_a_partir_du_01021966_communaute_universelle = 75019,
[Tra(@"33 - Contrat signé à partir du 01/02/1966 séparation de biens pure et simple.")]_33___Contrat_signe_a_partir_du_01021966_separation_de_biens_pure_et_simple = 75020,
[Tra(@"34 - Contrat signé à partir du 01/02/1966 séparation de biens avec Société d'aquêts.")]_34___Contrat_signe_a_partir_du_01021966_separation_de_biens_avec_Societe_daquêts = 75021,
[Tra(@"35 - Contrat signé à partir du 01/02/1966 participation aux acquêts.")]_35___Contrat_signe_a_partir_du_01021966_participation_aux_acquêts = 75022,
[Tra(@"41 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté meubles et acquêts.")]_41___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_meubles_et_acquêts = 75023,
[Tra(@"42 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Communauté universelle.")]_42___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Communaute_universelle = 75024,
[Tra(@"43 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Séparation de biens pure et simple.")]_43___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Separation_de_biens_pure_et_simple = 75025,
[Tra(@"44 - Contat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Séparation de biens avec société d'acquêts.")]_44___Contat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Separation_de_biens_avec_societe_dacquêts = 75026,
[Tra(@"45 - Contrat signé entre le 14/07/1965 et le 31/01/1966. Application Loi Nouvelle. Participation aux acquêts.")]_45___Contrat_signe_entre_le_14071965_et_le_31011966_Application_Loi_Nouvelle_Participation_aux_acquêts = 75027,
[Tra(@"46 - Contrat signé entre le 14/07/65 et le 31/01/66. Application Loi Nouvelle. ( Voir contrat N°s 10 à 17 signature avant le 14/07/65).")]_46___Contrat_signe_entre_le_140765_et_le_310166_Application_Loi_Nouvelle__Voir_contrat_Ns_10_a_17_signature_avant_le_140765 = 75028,
[Tra(@"51 - Application Loi Etrangère SANS certificat de coutume.")]_51___Application_Loi_Etrangere_SANS_certificat_de_coutume = 75029,
[Tra(@"61 - Régime matrimonial en blanc.")]_61___Regime_matrimonial_en_blanc = 75030,
[Tra(@"01 - Mariage sans contrat célébré avant le 01/02/66.")]_01___Mariage_sans_contrat_celebre_avant_le_010266 = 75031,
[Tra(@"02 - Mariage sans contrat célébré avant le 01/02/66 modifié par option.")]_02___Mariage_sans_contrat_celebre_avant_le_010266_modifie_par_option = 75032,
[Tra(@"03 - Mariage sans contrat célébré avant le 01/02/66 modifié par homologation.")]_03___Mariage_sans_contrat_celebre_avant_le_010266_modifie_par_homologation = 75033,
[Tra(@"12 - Contrat signé avant le 14/07/65, communauté universelle.")]_12___Contrat_signe_avant_le_140765COMA_communaute_universelle = 75034,
[Tra(@"10 - Contrat signé avant le 14/07/65, communauté meubles et acquêts.")]_10___Contrat_signe_avant_le_140765COMA_communaute_meubles_et_acquêts = 75035,
[Tra(@"20 - Contrat signé avant 14/07/65 modifié par option pour soumission Loi Nouvel. Communauté de meubles et acquêts.")]_20___Contrat_signe_avant_140765_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_de_meubles_et_acquêts = 75036,
[Tra(@"22 - Contrat signé avant le 14/07/65 modifié par option pour soumission Loi Nouvel. Communauté universelle.")]_22___Contrat_signe_avant_le_140765_modifie_par_option_pour_soumission_Loi_Nouvel_Communaute_universelle = 75037,
[Tra(@"50 - Application Loi Etrangère AVEC certificat de coutume.")]_50___Application_Loi_Etrangere_AVEC_certificat_de_coutume = 75038,
[Tra(@"62 - Sans contrat modifié sans homologation")]_62___Sans_contrat_modifie_sans_homologation = 75039,
[Tra(@"63 - Avec contrat modifié sans homologation.")]_63___Avec_contrat_modifie_sans_homologation = 75040,
}


		/// <summary>
		/// Column lexXREG with no length passed, unlike Regime on lexWREG with its 70016.
		/// </summary>
		[InotProperty("tLinkExtension", "lexXREG", MapperHelperEnum.IntTraduction, position:'u')]
		public virtual Regime_actuel_XREGEnum? Regime_actuel_EXT {get;set;}
		#endregion

		#region Date_contrat_mariage
		/// <summary>
		/// Contract group: the columns lexWDCB, lexWNMB, lexWRSB, lexWPTB and lexWPNB all end in B.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDCB", MapperHelperEnum.Date, position:'U')]
		public virtual DateTime? Date_contrat_mariage { get; set; }


		#endregion
		#region Nom_notaire_Contrat
		[InotProperty("tLinkExtension", "lexWNMB", MapperHelperEnum.None, position:'V')]
		public virtual string Nom_notaire_Contrat { get; set; }


		#endregion
		#region Residence_notaire_Contrat
		[InotProperty("tLinkExtension", "lexWRSB", MapperHelperEnum.ZipCity, position: 'W')]
		public virtual ZipEntry Residence_notaire_Contrat { get; set; } = new ZipEntry();


		#endregion
		#region Portee_de_la_communaute_universelle
		[InotProperty("tLinkExtension", "lexWPTB", MapperHelperEnum.None, position:'X')]
		public virtual string Portee_de_la_communaute_universelle { get; set; }


		#endregion
		#region Prenom_notaire_Contrat
		[InotProperty("tLinkExtension", "lexWPNB", MapperHelperEnum.None, position:'Y')]
		public virtual string Prenom_notaire_Contrat { get; set; }


		#endregion
		#region Date_de_depot
		/// <summary>
		/// Lowercase 'z' here and uppercase 'Z' on the next property are separate positions.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWDRM", MapperHelperEnum.Date, position:'z')]
		public virtual DateTime? Date_de_depot { get; set; }


		#endregion
		#region Prenom_notaire_Option
		/// <summary>
		/// Option group first name, ending in C like Nom_notaire_Option and
		/// Residence_notaire_Option.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWPNC", MapperHelperEnum.None, position:'Z')]
		public virtual string Prenom_notaire_Option { get; set; }


		#endregion
		#region Lieu_TGI_ayant_homologue
		[InotProperty("tLinkExtension", "lexWTGI", MapperHelperEnum.ZipCity, position: 'Q')]
		public virtual ZipEntry Lieu_TGI_ayant_homologue { get; set; } = new ZipEntry();


		#endregion
		#region Residence_Notaire
		/// <summary>
		/// Goes with Nom_notaire and Prenom_notaire but, unlike them, uses the ZipCity mapper into
		/// a ZipEntry that starts empty.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWRES", MapperHelperEnum.ZipCity, position: 'P')]
		public virtual ZipEntry Residence_Notaire { get; set; } = new ZipEntry();


		#endregion
		#region Historique_des_regimes_matrimoniaux
		/// <summary>
		/// Nested list of Historique_des_regimes_matrimoniaux items held through ExtendedArrayBo.
		/// It starts empty, so iterating a new object meets no null; 35000 is passed as length. Its
		/// position 't' leaves v, w, x and y as the only unused lowercase letters in this class.
		/// </summary>
		[InotProperty("tLinkExtension", "lexWHCM", MapperHelperEnum.ExtendedArrayBo, position:'t', length: 35000)]
		public virtual ArrayExtendedBo<Historique_des_regimes_matrimoniaux> Historique_des_regimes_matrimoniaux { get; set; } = new ArrayExtendedBo<Historique_des_regimes_matrimoniaux>();


		#endregion
#pragma warning restore CS1591 // Commentaires XML manquants pour le type ou le membre visible publiquement
	}
}
