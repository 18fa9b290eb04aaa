using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.XML;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using BaseJuridiqueClause = Ralbenex.WinNotaires.Business.BaseJuridique.Clause;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.Multidipositions
{
	/// <summary>
	/// Ensemble de méthodes utiles pour la gestion de pluridispositions
	/// </summary>
	public class ValiditeMultidispositions
	{
		private readonly decimal _numeroActe;
		private readonly XmlActeParser _parser;
		private readonly string _xmlDatamap;
		private readonly string _xml;
		private readonly List<string> _clausesAOP;
		private readonly string _texteAOP;
		private readonly string _suffixeBible;

		public decimal NumeroActe { get { return _numeroActe; } }

		public List<string> ClausesAOP { get { return _clausesAOP; } }

		public string SuffixeBible { get { return _suffixeBible; } }

		/// <summary>
		/// Passer en paramètres le numéro de l'acte, l'XMLDataMap et l'XML (majorité des cas).
		/// Le reste des paramètres est utile dans des cas plutôt rares.
		/// </summary>
		/// <param name="numeroActe"></param>
		/// <param name="xmlDataMap"></param>
		/// <param name="xml"></param>
		/// <param name="forRedactionAOP"></param>
		public ValiditeMultidispositions(decimal numeroActe, string xmlDataMap, string xml, bool forRedactionAOP = false)
		{
			// Always set, even when no XML is given, so the database fallback in
			// IsMultidisposition can still look up the deed.
			_numeroActe = numeroActe;
			_suffixeBible = Acte.TypeBible((int)numeroActe);

			// Full parse only when both the data map and the deed XML are supplied; otherwise the
			// clause list and text may stay null.
			if (!string.IsNullOrEmpty(xmlDataMap) && !string.IsNullOrEmpty(xml))
			{
				if (_parser == null)
					_parser = new XmlActeParser();

				// The parser's Xml and XmlDataMap values are read only after this parse has filled
				// them.
				XmlSaxParser.ParseXmlString(xml, _parser);

				_xml = _parser.Xml;
				_xmlDatamap = _parser.XmlDataMap;
				// The clauses come from the data map passed in, not from the parser's XmlDataMap
				// read just above.
				_clausesAOP = GetClauseAOP(xmlDataMap, SuffixeBible);
				_texteAOP = GetTexteAutresOperationsAPublier(_xml);
			}
			// Cas ou l'on renseigne l'XMLDatamap pour vérifier s'il existe des clauses, mais rien de plus.
			// Cela servira à préparer la redaction de la liste des bénéficiaires.
			else if (!string.IsNullOrEmpty(xmlDataMap) && forRedactionAOP)
			{
				_clausesAOP = GetClauseAOP(xmlDataMap, SuffixeBible);
			}
		}

		public static List<string> GetClauseAOP(string xmlDataMap, string suffixeBible)
		{
			List<string> listeClauses = GetIdClauseAutresOperationsAPublier(xmlDataMap);
			List<string> listeNouvellesClauses = new List<string>();
			foreach (string idClause in listeClauses)
			{
				// Ids of 6000 or more also add their source clause from the reference base, so the
				// result can exceed the number of ids read from the data map.
				if (idClause.ToInteger() >= 6000)
				{
					BaseJuridiqueClause clause = BaseJuridiqueClause.GetClause(suffixeBible, idClause);

					if (clause != null && !string.IsNullOrEmpty(clause.ClauseSource))
						listeNouvellesClauses.Add(clause.ClauseSource);
				}
			}
			// Source clauses follow the original ids; duplicates are not removed.
			listeClauses.AddRange(listeNouvellesClauses);

			return listeClauses;
		}

		/// <summary>
		/// Si Vrai : L'acte est PluriDispo, si Faux : l'acte n'est pas pluridisposition
		/// </summary>
		/// <returns></returns>
		public bool IsMultidisposition()
		{
			// Est-ce qu'il y a des clauses de type AOP ou des AOP ?
			bool aopBase = _clausesAOP != null && _clausesAOP.Count > 0;
			// Null or missing text counts as AOP only if IsValidAutreOperations returns false for
			// it.
			bool aopTexte = !DepotActeVente.IsValidAutreOperations(_texteAOP);
			if (aopBase || aopTexte)
				return true;

			// Autres opérations publiées
			AopActCollection aopActCollection = AopActCollection.FromActNum(NumeroActe);
			// Third check: other published operations stored in the database for this deed.
			if (aopActCollection != null && aopActCollection.Any())
				return true;

			// Si je suis là, c'est qu'il y'a eu un ACTE à la base Multidisposition, mais qu'il est invalide
			// On reset cette propriété
			Actes2 actes2 = Actes2.GetActes2(NumeroActe);
			actes2.ActeMultidisposition = false;
			actes2.ActeConstitutionServitude = false;
			actes2.Save();

			return false;
		}

		public static List<string> GetIdClauseAutresOperationsAPublier(string xmlDataMap)
		{
			List<string> retourListe = new List<string>();
			try
			{
				// Namespaces are removed first, so the unprefixed XPath below also matches
				// documents with namespaces.
				xmlDataMap = XmlSerialization.RemoveNamespaces(xmlDataMap);

				XmlDocument xmlDocDataMap = new XmlDocument();
				xmlDocDataMap.LoadXml(xmlDataMap);

				XmlNodeList listeClauses = xmlDocDataMap.SelectNodes(@"//acte/partienormalisee/autres-operations-a-publier/clause");
				if (listeClauses == null)
					return retourListe;

				// Each clause is reloaded as its own document so that the XPath on //clause reads
				// only this clause's id.
				foreach (XmlNode node in listeClauses)
				{
					XmlDocument xmlDocClause = new XmlDocument();
					xmlDocClause.LoadXml(node.OuterXml);
					string idClause = XMLHelper.GetXMLElementValue(xmlDocClause, @"//clause/@id");
					if (!string.IsNullOrEmpty(idClause))
						retourListe.Add(idClause);
				}
			}
			catch { }

			return retourListe;
		}

		/// <summary>
		/// Returns the inner text of the first matching node, or null when the XML is empty,
		/// invalid or has no such node.
		/// </summary>
		public static string GetTexteAutresOperationsAPublier(string xml)
		{
			string texte = null;
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(xml);

				XmlNodeList nodeListe = xmlDoc.SelectNodes(@"//texte-acte/partie-normalisee/autres-operations-a-publier");
				if (nodeListe == null || nodeListe.Count == 0)
					return texte;

				texte = nodeListe[0].InnerText;
			}
			catch { }

			return texte;
		}

		public static bool IsBibleVenteOrVefa(int numeroActe)
		{
			return Acte.IsBibleVenteOrVefa(numeroActe);
		}

		public static bool IsBibleMLV(int numeroActe)
		{
			return Acte.IsBibleMLV(numeroActe);
		}

		public static bool IsBibleSUC(int numeroActe)
		{
			return Acte.IsBibleSUC(numeroActe);
		}

		public static bool IsBibleSER(int numeroActe)
		{
			return Acte.IsBibleSER(numeroActe);
		}
	}
}
