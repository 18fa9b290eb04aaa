/*
 * Describes an event whose external people and participants are stored as packed strings and
 * unpacked into ComparantDto items on every read.
 */
using System;
using System.Collections.Generic;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class EventElement : BaseInotElement
	{
		public DateTime Date { get; set; }
		public string Note { get; set; }
		public bool EstPrive { get; set; }
		public string Organisateur { get; set; }
		public string Lieu { get; set; }
		public string Categorie { get; set; }
		public string Interne { get; set; }
		public string Externe { get; set; }
		public string Comparant { get; set; }
		public string Dossier { get; set; }

		public IEnumerable<ComparantDto> Externes { get => ComparantDto.Parse(Externe); }
		public IEnumerable<ComparantDto> Comparants { get => ComparantDto.Parse(Comparant); }
	}

	[Serializable]
	public class ComparantDto : BaseInotElement
	{
		public string Type { get; set; }
		public string Telephone { get; set; }

		/// <summary>
		/// Each §-separated record is split on '|' into identifier, type, name and phone, e.g.
		/// "12|T1|Nom1|0102"; null yields an empty sequence, and a record with fewer than four
		/// parts throws only when enumeration reaches it.
		/// </summary>
		static public IEnumerable<ComparantDto> Parse(string personnes)
		{
			if (personnes == null)
				yield break;

			var split1 = personnes.Split(new[] { '§' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var personne in split1)
			{
				var parsed = personne.Split('|');
				yield return new ComparantDto { OBJID = parsed[0], Type = parsed[1], Nom = parsed[2], Telephone = parsed[3] };
			}
		}
	}
}
