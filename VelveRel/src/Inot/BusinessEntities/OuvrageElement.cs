/*
 * Defines a folder's detail record grouping its document lists, and the electronic-document and
 * document records it holds; DocumentDetail extends EdocumentDetail with a list of attached
 * documents of its own.
 */
using System;
using System.Collections.Generic;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class FolderDetail : BaseInotElement
	{
		/// <summary>
		/// Every list starts empty, so callers can add items without null checks.
		/// </summary>
		public List<DocumentDetail> Actes { get; set; } = new List<DocumentDetail>();
		public List<EdocumentDetail> Edocuments { get; set; } = new List<EdocumentDetail>();
		public List<EdocumentDetail> Courriels { get; set; } = new List<EdocumentDetail>();
		public List<DocumentDetail> Courriers { get; set; } = new List<DocumentDetail>();
		public List<DocumentDetail> Comparants { get; set; } = new List<DocumentDetail>();
		public List<DocumentDetail> Immeubles { get; set; } = new List<DocumentDetail>();

		public FolderDetail(uint objId, string name)
		{
			// The numeric id is stored as text in OBJID, like the other elements.
			OBJID = objId.ToString();
			Nom = name;
		}
	}

	[Serializable]
	public class EdocumentDetail : BaseInotElement
	{
		public EdocumentDetail(int objId, string name, string path, string boid, string entity)
		{
			OBJID = objId.ToString();
			Nom = name;
			FileName = path;
			Boid = boid;
			Entity = entity;
		}

		public string Entity { get; set; }
		public string Boid { get; set; }
		public string FileName { get; set; }
	}

	[Serializable]
	public class DocumentDetail : EdocumentDetail
	{

		public DocumentDetail(int objId, string name, string path, string boid, string entity) : base(objId, name, path, boid, entity)
		{
			// Starts empty so attached documents can be added directly.
			Edocuments = new List<DocumentDetail>();
		}

		public List<DocumentDetail> Edocuments { get; set; }

		/// <summary>
		/// The document this one is attached to; null for a document read on its own.
		/// </summary>
		public DocumentDetail Parent { get; set; }
	}
}
