/*
 * Maps a tDocument row as an Acte subtype, tagged in the constructor with its BOID code and entity
 * id "D".
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Acte_parent_des_elements_dun_dossier : Acte
	{        

        
		public const string BOID = "DROT";

		public Acte_parent_des_elements_dun_dossier() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}

	}
}
