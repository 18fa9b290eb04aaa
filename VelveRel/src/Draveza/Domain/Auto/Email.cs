/*
 * Maps a tDocument row for an email on top of Document, adding sender, recipient, attachment and
 * date fields and a longer list of states. Nom_du_fichier and Commentaire override Document's
 * virtual members on the same columns. Etat is redeclared with a new type.
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;
using System;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Email : Document
	{        

 
		/// <summary>
		/// Keeps Nouveau_30001 from the Document enum and adds states for sending, receiving and
		/// replying.
		/// </summary>
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Nouveau_30001 = 30001,
			Envoye_30010 = 30010,
			Supprime_30011 = 30011,
			Recu_30012 = 30012,
			En_cours_denvoi_30171 = 30171,
			Erreur_lors_de_lenvoi_30172 = 30172,
			Transfere_30173 = 30173,
			Repondu_30174 = 30174,
			Repondu_a_tous_30175 = 30175,
		}		

		public const string BOID = "EMAI";

		public Email() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		[DravezaProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		public override string Nom_du_fichier { get; set; }

		/// <summary>
		/// Hides Document.Etat rather than overriding it. Code that holds a Document reference
		/// reads the base property, typed as Document.Etat_STADEnum.
		/// </summary>
		[DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30001)]
		public Etat_STADEnum? Etat { get; set; }

		[DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		public virtual DateTime? Demande { get; set; }

		[DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		public virtual DateTime? Reception { get; set; }

		[DravezaProperty("tDocument", "docEEXP", MapperHelperEnum.None)]
		public virtual string Expediteurs { get; set; }

		[DravezaProperty("tDocument", "docEDES", MapperHelperEnum.None)]
		public virtual string Destinataires { get; set; }

		[DravezaProperty("tDocument", "docEFIC", MapperHelperEnum.None)]
		public virtual string fichier_joints { get; set; }

		[DravezaProperty("tDocument", "docNOTD", MapperHelperEnum.None)]
		public override string Commentaire { get; set; }
	}
}
