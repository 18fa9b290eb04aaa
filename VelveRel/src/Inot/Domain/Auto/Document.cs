/*
 * Root document type. It maps a tree number, a title, file and model names, a Bible number, a text
 * field, a coded state and a comment onto tDocument columns prefixed doc. It tags new instances
 * with "DOCU" and "D".
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto
{
	[InotClass("tDocument", "doc", true)]
	public class Document : BaseBoD
	{        

 
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Nouveau_30001 = 30001,
		}		

		public const string BOID = "DOCU";

		/// <summary>
		/// Derived constructors run after this one, and the shown ones overwrite both values with
		/// their own.
		/// </summary>
		public Document() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		[InotProperty("tDocument", "docDIRC", MapperHelperEnum.Integer)]
		public virtual long? Arborescence { get; set; }

		[InotProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		public virtual string Intitule { get; set; }

		[InotProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		public virtual string Nom_du_fichier { get; set; }

		[InotProperty("tDocument", "docMODI", MapperHelperEnum.None)]
		public virtual string Nom_du_modele { get; set; }

		[InotProperty("tDocument", "docBIBI", MapperHelperEnum.Integer)]
		public virtual long? Nom_de_Bible { get; set; }

		[InotProperty("tDocument", "docMDSW", MapperHelperEnum.None)]
		public virtual string Trame { get; set; }

		/// <summary>
		/// The 30001 given to the attribute equals Nouveau_30001, the only member besides
		/// Unmanaged.
		/// </summary>
		[InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30001)]
		public virtual Etat_STADEnum? Etat { get; set; }

		[InotProperty("tDocument", "docNOTD", MapperHelperEnum.None)]
		public virtual string Commentaire { get; set; }
	}
}
