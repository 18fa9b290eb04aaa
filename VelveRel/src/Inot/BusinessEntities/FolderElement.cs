/*
 * Represents a folder with its staff, state and binder tree, plus lists of mails, deeds, AAE
 * documents, parties and buildings that load lazily. Each list property calls one of three
 * caller-supplied loaders with the numeric OBJID and a kind code, then keeps the result in an
 * internal field. ParseClasseurs turns the packed binder string from the database into a tree of
 * ClasseurElement, and ProvideDemoData builds such a string at random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using VelveRel.Inot.Tools;

namespace VelveRel.Inot.BusinessEntities
{
	[Serializable]
	public class FolderElement : BaseInotElement
	{
		public string Numero { get; set; }
		public string Nature { get; set; }
		public string Notaire { get; set; }
		public string Clerc { get; set; }
		public string ClercSecondaire { get; set; }
		public string Secretaire { get; set; }
		public string Etat { get; set; }
		public List<ClasseurElement> Classeurs { get; set; }
		public int FolderObjId { get; set; }

		internal IList<DocumentDetail> _courriers = null;

		[XmlIgnore]
		public IList<DocumentDetail> Courriers
		{
			get
			{
				// Loads only when AllowLazy is true; otherwise returns whatever the field holds,
				// null if never filled. uint.Parse throws when OBJID is not a non-negative
				// integer.
				if (_courriers == null && AllowLazy)
					_courriers = EdocumentLoader(uint.Parse(OBJID), "MAIL", false).ToList();
				return _courriers;
			}
		}

		internal IList<DocumentDetail> _actes = null;
		[XmlIgnore]
		public IList<DocumentDetail> Actes
		{
			get
			{
				if (_actes == null && AllowLazy)
					_actes = EdocumentLoader(uint.Parse(OBJID), "DEED,FSIG", false).ToList();
				return _actes;
			}
		}

		internal IList<DocumentDetail> _Aaes = null;
		[XmlIgnore]
		public IList<DocumentDetail> AAEs
		{
			get
			{
				if (_Aaes == null && AllowLazy)
					_Aaes = EcaaseLoader(uint.Parse(OBJID), "ECAA").ToList();
				return _Aaes;
			}
		}
		internal IList<DocumentDetail> _comparants = null;
		[XmlIgnore]
		public IList<DocumentDetail> Comparants
		{
			get
			{
				if (_comparants == null && AllowLazy)
					_comparants = DocumentLoader(uint.Parse(OBJID), "P").ToList();
				return _comparants;
			}
		}

		internal IList<DocumentDetail> _immeubles = null;
		[XmlIgnore]
		public IList<DocumentDetail> Immeubles
		{
			get
			{
				if (_immeubles == null && AllowLazy)
					_immeubles = DocumentLoader(uint.Parse(OBJID), "I").ToList();
				return _immeubles;
			}
		}

		/// <summary>
		/// Set these loaders before enabling AllowLazy; a missing one throws NullReferenceException
		/// on first access.
		/// </summary>
		public Func<uint, string, IEnumerable<DocumentDetail>> DocumentLoader { get; set; }
		public Func<uint, string, bool, IEnumerable<DocumentDetail>> EdocumentLoader { get; set; }
		public Func<uint, string, IEnumerable<DocumentDetail>> EcaaseLoader { get; set; }
		public string ClasseurSelectionné { get; set; }
		public string IdClasseurSelectionné { get; set; }

		/// <summary>
		/// Both constructors leave this false, so lazy lists stay null until a caller opts in.
		/// </summary>
		public bool AllowLazy { get; set; }

		public FolderElement()
		{
			Classeurs = new List<ClasseurElement>();

			AllowLazy = false;
		}

		public FolderElement(string num, string nom, string nature, string id, string notaire = "", string clerc = "")
			: this()
		{
			Numero = num;
			Nom = nom;
			Nature = nature;
			OBJID = id;
			Notaire = notaire;
			Clerc = clerc;

			AllowLazy = false;
		}

		public static List<ClasseurElement> ParseClasseurs(object p, string parentObjId)
		{
			var ret = new List<ClasseurElement>();
			// The list starts with a built-in "Annexes AAE" binder with id 9999, kept even when
			// the column is DBNull.
			ret.Add(new ClasseurElement(parentObjId, "") { ClasseurDbId = "9999", FolderObjId = parentObjId, OBJID = parentObjId + "-9999", Nom = "Annexes AAE", UniqueParentId = parentObjId });

			if (p == DBNull.Value)
				return ret;

			var split1 = p.ToString().Split(new[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
			ret.AddRange(split1.Where(i => !string.IsNullOrEmpty(i)).Select(i => new ClasseurElement(parentObjId, i)).ToList());

			var dicoto = ret.DistinctBy(c => c.OBJID).ToDictionary(c => c.OBJID);
			var readList = ret.ToList();

			// Example with parent "77": records "|A12|B0|CVENTE|" and "|A13|B12|CACTES|" give
			// 77-12 under 77 and 77-13 under 77-12; since 77-12 contains a dash and exists, 77-13
			// moves into its Classeurs and leaves the top list, which ends as the annexes binder
			// and 77-12. Nesting works at any depth because every binder is in the dictionary.
			foreach (var c in readList)
			{
				if (c.UniqueParentId.Contains("-") && dicoto.ContainsKey(c.UniqueParentId))
				{
					dicoto[c.UniqueParentId].Classeurs.Add(c);
					ret.Remove(c);
				}
			}

			return ret;
		}

		static Random rdm = new Random();
		internal static string ProvideDemoData(FolderElement d)
		{
			var classeurs = "|A30|B5|CFINANCEMENT ACQUEREURS DURAND|§|A13|B3|CDECOMPTE FINANCIER|§|A31|B3|CDECOMPTE REMBOURSEMENT ANTICIPE|§|A1|B0|CCOMPROMIS DE VENTE|§|A2|B0|CDIAGNOSTICS|§|A3|B0|CPIECES COMPTA|§|A4|B0|CSYNDIC|§|A5|B0|CEmprunt|§|A6|B0|CETAT HYPO + URBANISME|§|A7|B0|CTITRE PPTE + PLANS|§|A8|B0|CETAT CIVIL|§|A9|B0|CDIVERS|§|A10|B0|CVENTE|§|A11|B0|CCOURRIERS|§|A16|B0|CEléments Plus-Value|§|A17|B0|CEléments Prorata TF/charges|§|A19|B0|CAssurance habitation|§|A22|B0|CTitre de propriété + plans|§|A23|B0|CConstruction|§|A26|B4|CCopropriété/Lotissement|§|A27|B0|CCorrespondances|§|A28|B0|CPUV|§";

			var split1 = classeurs.Split(new[] { '§' }, StringSplitOptions.RemoveEmptyEntries);
			// Keeps the first three records, adds a randomly ordered subset of the rest whose size
			// is drawn up to the string's character count, and joins them with §; Union puts the
			// first three last and drops duplicates.
			return string.Join("§", split1.Skip(3).OrderBy(i => rdm.Next()).Take(rdm.Next(classeurs.Length)).Union(split1.Take(3)));
		}
	}
}
