/*
 * Maps one kind of electronic document stored in tDocument, with a workflow state and many dated
 * milestones. Each property carries its column and a MapperHelperEnum value that fits the
 * property's type: Date for DateTime?, Boolean for bool?, ZipCity for ZipEntry, IntTraduction for
 * the state enum, and None for plain strings. The constructor tags each instance with the DIA code
 * and entity id "D". Several members override ones declared on Piece_electronique and restate
 * their column binding here.
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;
using System;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Declaration_dintention_daliener_DIA : Piece_electronique
	{        

 
		/// <summary>
		/// Holds the codes stored in docSTAD. Each member's name ends with its own numeric value,
		/// so the name alone shows the stored code. Unmanaged, at -1, lies outside that code range.
		/// </summary>
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Refus_Technique_30005 = 30005,
			Fiche_a_generer_30137 = 30137,
			Plus_en_Cours_30151 = 30151,
			En_attente_de_signature_36101 = 36101,
			A_envoyer_a_Planete_36102 = 36102,
			En_attente_denvoi_a_Planete_36103 = 36103,
			Depose_sur_Planete_36104 = 36104,
			En_cours_de_traitement_36105 = 36105,
			Retour_a_pointer_36106 = 36106,
			Perime_36107 = 36107,
			Pointe_36108 = 36108,
			Integre_36109 = 36109,
			Refuse_par_la_collectivite_36110 = 36110,
			Echec_du_depot_36111 = 36111,
			Echec_de_la_livraison_36112 = 36112,
			Preempte_36113 = 36113,
			Non_preempte_36114 = 36114,
			Dia_Papier_36117 = 36117,
		}		

		public const string BOID = "DIA";

		/// <summary>
		/// Sets the tags as soon as the object exists, before any property is filled.
		/// </summary>
		public Declaration_dintention_daliener_DIA() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		/// <summary>
		/// Redeclared as an override so that this class carries its own docTITL attribute.
		/// </summary>
		[DravezaProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		public override string Intitule { get; set; }

		/// <summary>
		/// The extra 30137 equals Fiche_a_generer_30137. Unlike most properties here, Etat is not
		/// virtual, so a subclass can only hide it and cannot override it.
		/// </summary>
		[DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30137)]
		public Etat_STADEnum? Etat { get; set; }

		/// <summary>
		/// Starts as new ZipEntry(null), so the property is not null on a new object even before
		/// any value is loaded.
		/// </summary>
		[DravezaProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
		public override ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);

		[DravezaProperty("tDocument", "docDATS", MapperHelperEnum.Date)]
		public virtual DateTime? Signature { get; set; }

		[DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		public override DateTime? Demande { get; set; }

		[DravezaProperty("tDocument", "docDDES", MapperHelperEnum.None)]
		public override string Destinataire { get; set; }

		[DravezaProperty("tDocument", "docVALD", MapperHelperEnum.Date)]
		public virtual DateTime? Date_de_validation { get; set; }

		[DravezaProperty("tDocument", "docNUMQ", MapperHelperEnum.None)]
		public virtual string Numerotation_quotidienne { get; set; }

		[DravezaProperty("tDocument", "docDBAL", MapperHelperEnum.Date)]
		public virtual DateTime? Boîte_aux_lettres { get; set; }

		[DravezaProperty("tDocument", "docDENP", MapperHelperEnum.Date)]
		public virtual DateTime? Date_denvoi_planete { get; set; }

		[DravezaProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
		public override DateTime? Validite { get; set; }

		[DravezaProperty("tDocument", "docGNUM", MapperHelperEnum.None)]
		public virtual string Id_Planete { get; set; }

		[DravezaProperty("tDocument", "docDDND", MapperHelperEnum.Date)]
		public virtual DateTime? Date_dechec_du_depot { get; set; }

		[DravezaProperty("tDocument", "docDDNL", MapperHelperEnum.Date)]
		public virtual DateTime? Date_dechec_de_la_livraison { get; set; }

		[DravezaProperty("tDocument", "docDISC", MapperHelperEnum.Date)]
		public virtual DateTime? Date_dintegration_dans_le_systeme_de_la_collectivite { get; set; }

		[DravezaProperty("tDocument", "docDPCC", MapperHelperEnum.Date)]
		public virtual DateTime? Date_de_prise_en_compte_par_la_collectivite { get; set; }

		[DravezaProperty("tDocument", "docDRPL", MapperHelperEnum.Date)]
		public virtual DateTime? Date_refus_planete { get; set; }

		[DravezaProperty("tDocument", "docDRCO", MapperHelperEnum.Date)]
		public virtual DateTime? Date_du_refus_de_la_collectivite { get; set; }

		[DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		public override DateTime? Reception { get; set; }

		[DravezaProperty("tDocument", "docDPTD", MapperHelperEnum.Date)]
		public virtual DateTime? Date_de_Pointage { get; set; }

		/// <summary>
		/// A nullable bool, so a missing value stays distinct from false.
		/// </summary>
		[DravezaProperty("tDocument", "docDIAP", MapperHelperEnum.Boolean)]
		public virtual bool? Preempte { get; set; }

		[DravezaProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
		public override DateTime? Peremption { get; set; }

		[DravezaProperty("tDocument", "docDPEC", MapperHelperEnum.Date)]
		public virtual DateTime? Date_plus_en_cours { get; set; }

		/// <summary>
		/// Shares its name with the Dia_Papier_36117 state, but it holds a date, not a flag.
		/// </summary>
		[DravezaProperty("tDocument", "docDPAP", MapperHelperEnum.Date)]
		public virtual DateTime? Dia_Papier { get; set; }

		[DravezaProperty("tDocument", "docDEDE", MapperHelperEnum.Date)]
		public virtual DateTime? Date_dexpiration_du_delai_denregistrement { get; set; }

		[DravezaProperty("tDocument", "docDEDR", MapperHelperEnum.Date)]
		public virtual DateTime? Date_dexpiration_du_delai_de_reception { get; set; }
	}
}
