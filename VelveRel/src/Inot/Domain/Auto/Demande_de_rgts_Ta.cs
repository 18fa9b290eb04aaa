/*
 * Extends the Piece_electronique chain with a coded Etat and a set of dates and identifiers, all
 * stored in tDocument columns prefixed doc. Its constructor runs after every base constructor, so
 * "EHF" is the value that remains in ObjectBoid.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;
using System;
using System.Collections.Generic;

namespace VelveRel.Inot.Domain.Auto
{
	[InotClass("tDocument", "doc", true)]
	public class Demande_de_rgts_Ta : Piece_electronique
	{        

 
		/// <summary>
		/// Each member's value equals the number in its name, and Unmanaged at -1 sits outside that
		/// range. This nested type hides Document.Etat_STADEnum, so the two are separate enums over
		/// the same docSTAD column.
		/// </summary>
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Refus_Technique_30005 = 30005,
			Annule_30136 = 30136,
			Fiche_a_generer_30137 = 30137,
			A_transferer_a_la_comptabilite_30138 = 30138,
			En_attente_dAO_de_la_comptabilite_30139 = 30139,
			A_envoyer_a_PLANETE_30140 = 30140,
			En_attente_dintegration_des_services_de_publicite_fonciere_30141 = 30141,
			Recu_30142 = 30142,
			En_attente_de_reception_30143 = 30143,
			Refuse__Rejete_30144 = 30144,
			Perime_30145 = 30145,
			En_attente_denvoi_a_Planete_30148 = 30148,
			Retour_dematerialise_a_pointer_30149 = 30149,
			Pointe_30150 = 30150,
			Plus_en_Cours_30151 = 30151,
		}		

		public const string BOID = "EHF";

		public Demande_de_rgts_Ta() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		/// <summary>
		/// Starts as new ZipEntry(null) rather than null, so a fresh object exposes an object to
		/// inspect.
		/// </summary>
		[InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
		public override ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);

		/// <summary>
		/// The 30137 passed here equals Fiche_a_generer_30137. The property is not virtual and has
		/// a different type, so it hides Document.Etat rather than overriding it; a caller holding
		/// a Document reference reaches Document's property.
		/// </summary>
		[InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30137)]
		public Etat_STADEnum? Etat { get; set; }

		/// <summary>
		/// Repeats Courrier's mapping for Clerc unchanged: same column, mapper and number.
		/// </summary>
		[InotProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		public override KeyValuePair<int, string>? Clerc { get; set; }

		[InotProperty("tDocument", "docDTCP", MapperHelperEnum.Date)]
		public virtual DateTime? Date_transfert_compta { get; set; }

		[InotProperty("tDocument", "docIDCP", MapperHelperEnum.None)]
		public virtual string Id_lien_compta { get; set; }

		[InotProperty("tDocument", "docDIAO", MapperHelperEnum.Date)]
		public virtual DateTime? Date_AO { get; set; }

		[InotProperty("tDocument", "docEOPE", MapperHelperEnum.None)]
		public virtual string Resultat_AO { get; set; }

		[InotProperty("tDocument", "docDBAL", MapperHelperEnum.Date)]
		public virtual DateTime? Boîte_aux_lettres { get; set; }

		[InotProperty("tDocument", "docDENP", MapperHelperEnum.Date)]
		public virtual DateTime? Date_denvoi_planete { get; set; }

		[InotProperty("tDocument", "docGNUM", MapperHelperEnum.None)]
		public virtual string Id_Planete { get; set; }

		[InotProperty("tDocument", "docDRPL", MapperHelperEnum.Date)]
		public virtual DateTime? Date_refus_planete { get; set; }

		[InotProperty("tDocument", "docDPEC", MapperHelperEnum.Date)]
		public virtual DateTime? Date_plus_en_cours { get; set; }

		[InotProperty("tDocument", "docDPTD", MapperHelperEnum.Date)]
		public virtual DateTime? Date_de_Pointage { get; set; }

		/// <summary>
		/// Kept as a raw long through the Integer mapper rather than as Etat_STADEnum, so no enum
		/// conversion applies to it.
		/// </summary>
		[InotProperty("tDocument", "docSTAP", MapperHelperEnum.Integer)]
		public virtual long? Etat_precedent_letat_plus_en_cours { get; set; }
	}
}
