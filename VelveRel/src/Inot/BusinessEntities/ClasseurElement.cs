/*
 * Represents a binder belonging to a folder that can hold nested binders, built from one
 * pipe-separated record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class ClasseurElement : BaseInotElement
	{
		public string ClasseurDbId { get; set; }
		public string UniqueParentId { get; set; }
		public string FolderObjId { get; set; }
		[XmlIgnore] public List<ClasseurElement> Classeurs { get; set; }

		public ClasseurElement()
		{
			Classeurs = new List<ClasseurElement>();
		}

		public ClasseurElement(string objId, string chaine)
			: this()
		{
			FolderObjId = objId;
			// With objId "77" and chaine "|A12|B0|CVENTE|", each field loses its first letter:
			// OBJID "77-12", ClasseurDbId "12", Nom "VENTE", and parent "0" makes UniqueParentId
			// plain "77".
			var splitFlds = chaine.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

			try { 
				if(splitFlds.Any())
				{ 
					OBJID = objId + "-" + splitFlds[0].Substring(1);
					ClasseurDbId = splitFlds[0].Substring(1);
					UniqueParentId = objId + (splitFlds[1].Substring(1) == "0" ? "" : "-" + splitFlds[1].Substring(1));
					Nom = splitFlds[2].Substring(1);
				}
			}
			catch (Exception ex)
			{
				// A non-empty record with fewer than three fields throws inside the block, so the
				// name carries the error message.
				Nom = "Erreur à la lecture : " + ex.Message;
			}
		}

		public override string ToString()
		{
			return OBJID + " fils de " + UniqueParentId + " : " + Nom;
		}
	}
}
