/*
 * Maps a generic tDocument row with title, file name, template and comment fields. Email derives
 * from it and overrides several of these members. The constructor sets the DOCU code and entity id
 * "D".
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Document : BaseBoD
	{        

 
		/// <summary>
		/// Names a single state, Nouveau_30001, besides Unmanaged at -1.
		/// </summary>
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Nouveau_30001 = 30001,
		}		

		public const string BOID = "DOCU";

		public Document() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		/// <summary>
		/// Numeric columns use the Integer helper and map to long?.
		/// </summary>
		[DravezaProperty("tDocument", "docDIRC", MapperHelperEnum.Integer)]
		public virtual long? Arborescence { get; set; }

		[DravezaProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		public virtual string Intitule { get; set; }

		[DravezaProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		public virtual string Nom_du_fichier { get; set; }

		[DravezaProperty("tDocument", "docMODI", MapperHelperEnum.None)]
		public virtual string Nom_du_modele { get; set; }

		[DravezaProperty("tDocument", "docBIBI", MapperHelperEnum.Integer)]
		public virtual long? Nom_de_Bible { get; set; }

		[DravezaProperty("tDocument", "docMDSW", MapperHelperEnum.None)]
		public virtual string Trame { get; set; }

		/// <summary>
		/// This property is virtual, but Email declares its own Etat with another enum type, which
		/// hides this one.
		/// </summary>
		[DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30001)]
		public virtual Etat_STADEnum? Etat { get; set; }

		[DravezaProperty("tDocument", "docNOTD", MapperHelperEnum.None)]
		public virtual string Commentaire { get; set; }
	}
}
