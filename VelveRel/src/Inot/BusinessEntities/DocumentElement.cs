/*
 * Describes a stored document with its folder, type and attachments, resolving its file path on
 * demand through a caller-supplied function.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using VelveRel.ApiBase.Extensions;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class DocumentElement : BaseInotElement
	{
		public long? DossierID { get; set; }
		public string Dossier { get; set; }
		public string NatureActe { get; set; }
		public string FileName { get; set; }

		private string _fichier = null;

		public string Fichier
		{
			get
			{
				// While the path is null or empty, each read calls GetFilePath, which must be set,
				// storing Key as the path and Value in FichierExiste; an empty Key therefore
				// causes another call on the next read.
				if (string.IsNullOrEmpty(_fichier))
				{
					var result = GetFilePath();
					_fichier = result.Key;
					FichierExiste = result.Value;
				}

				return _fichier;
			}
			set
			{
				_fichier = value;
			}
		}

		public bool? FichierExiste { get; set; }
		public string TypeFichier { get; set; }
		public string TypeName { get; set; }
		public string NatureDossier { get; set; }
		public List<DocumentElement> AttachedDocuments { get; set; }
		[XmlIgnore] public Func<KeyValuePair<string, bool>> GetFilePath { get; set; }
		public string Classeur { get; set; }

		public override string ToString()
		{
			return TypeFichier + " " + Nom;
		}
	}
}
