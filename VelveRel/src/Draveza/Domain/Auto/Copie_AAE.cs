/*
 * Maps a tDocument row as a document object with a file name and a title, tagged at construction
 * with the EAAE code and entity id "D".
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Copie_AAE : BaseBoD
	{        

        
		public const string BOID = "EAAE";

		public Copie_AAE() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}


		[DravezaProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		public virtual string Nom_du_fichier { get; set; }

		[DravezaProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		public virtual string Intitule { get; set; }
	}
}
