/*
 * Parses an XML data map into table and field descriptors and entity items, and can turn them into
 * business objects such as clients with their marital records. Create and GetFieldsInfo each build
 * an instance and call Init. Init finds the first data, acte and text elements, sets up or clears
 * the static per-act object cache, fills the tables collection and collects entity items.
 * BuildClient takes a client from the cache, the database or a new instance, copies the fields
 * present in a TableInfo, and attaches a marital record that it shares with the spouse. The cache
 * fields are static, so every instance reads and resets the same cache, keyed by the cached act
 * number.
 */
using System;
using System.Collections;
using System.Xml;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
	public partial class XmlDataMapImporter
	{
        /// <summary>
        /// Objects already built for one act, shared by all instances; null switches caching off,
        /// so AddToCache and GetCachedObjects do nothing.
        /// </summary>
        private static ArrayList _cacheObjects;
        /// <summary>
        /// While true, GetCachedObjects returns null, so builders load from the database, but
        /// AddToCache still records what they build.
        /// </summary>
        private static bool _isBuildingCache = false;

        /// <summary>
        /// A negative value makes Init read the act number from the acte element's id attribute.
        /// </summary>
        private decimal _actnum;

		/// <summary>
		/// Filled by Init with one TableInfo per element child of the data node, in document order.
		/// </summary>
		readonly private TableInfoCollection tables = new TableInfoCollection();
        private XmlNode _dataNode;
        private XmlNode _acteNode;
        private XmlNode _textNode;
        /// <summary>
        /// Stays null when the document has no entities element; FindEntity and FindEntities then
        /// return null.
        /// </summary>
        private ListEx<Entity> _entities = null;
        private ListEx<Creance> _prets = null;
        private ListEx<Garantie> _garanties = null;
        private ListEx<Radact> _suretesRadiees = null;
        private ListEx<Client> _preteurs = null;
        private ListEx<Client> _vendeurs = null;
        private ListEx<Client> _acquereurs = null;
        private ListEx<Client> _cautions = null;
        private ListEx<Bien> _immeubles = null;
        private ListEx<Client> _defunts = null;
        private ListEx<Client> _heritiers = null;
        private ListEx<Servact> _servitudes = null;
        private ListEx<TaxeDroi> _taxesDroits = null;
        private DictionaryEx<string, string> _questions = null;

        /// <summary>
        /// Adds only when a cache exists for the current act; the Contains check keeps each object
        /// once, using the object's equality.
        /// </summary>
        private void AddToCache(object obj)
        {
            if (_cacheObjects != null && _cachedActNum == _actnum)
            {
                if (!_cacheObjects.Contains(obj))
                    _cacheObjects.Add(obj);
            }
        }

        /// <summary>
        /// The outer check skips the loop when caching is off; AddToCache still checks each object
        /// for duplicates.
        /// </summary>
        private void AddObjectsToCache(IEnumerable objects)
        {
            if (_cacheObjects != null && _cachedActNum == _actnum)
            {
                foreach (object obj in objects)
                    AddToCache(obj);
            }
        }

        /// <summary>
        /// Three outcomes: null while the cache is being built, an empty list when caching is off
        /// or belongs to another act, or otherwise every cached object of type T. For example, with
        /// a cache holding two clients and one marital record, asking for Client returns those two.
        /// </summary>
        private System.Collections.Generic.List<T> GetCachedObjects<T>()
        {
            if (_isBuildingCache)
                return null;
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            if (_cacheObjects != null && _cachedActNum == _actnum)
            {
                foreach (object obj in _cacheObjects)
                {
                    if (obj is T)
                        list.Add((T) obj);
                }
            }
            return list;
        }

		/// <summary>
		/// Returns null for a null or empty map and when Init finds no data element; malformed XML
		/// makes LoadXml throw.
		/// </summary>
		public static XmlDataMapImporter Create(string xmldatamap, decimal actnum)
		{
			if (string.IsNullOrEmpty(xmldatamap))
				return null;

			var importer = new XmlDataMapImporter(actnum);
            
            if (importer.Init(xmldatamap, true))
				return importer;
			else
				return null;
		}

		/// <summary>
		/// Passing 0 sends Init down its reset branch, so reading field info also clears the shared
		/// cache.
		/// </summary>
		public static TableInfoCollection GetFieldsInfo(string xmldatamap)
		{
			if (string.IsNullOrEmpty(xmldatamap))
				return null;

			var importer = new XmlDataMapImporter(0);

			if (importer.Init(xmldatamap, false))
				return importer.tables;
			else
                return null;
		}

        public decimal ActeNum
        {
            get { return _actnum; }
        }

        /// <summary>
        /// Clients whose map had no cliadres1; a spouse built later copies its address onto them.
        /// Add requires each client instance to be recorded once.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Client, bool> adresseTakenFromDatabase =
            new System.Collections.Generic.Dictionary<Client, bool>();

        private XmlDataMapImporter(decimal actnum)
        {
            _actnum = actnum;
        }

		/// <summary>
		/// Returns false only when no data element exists; tables and entities are complete before
		/// BuildDataObjects runs.
		/// </summary>
		private bool Init(string xmldatamap, bool buildDataObjects)
		{
			if (!string.IsNullOrEmpty(xmldatamap))
				xmldatamap = xmldatamap.Trim();

			var doc = new XmlDocument();
			if (xmldatamap != null) doc.LoadXml(xmldatamap);
			_dataNode = GetDataNode(doc);
			_acteNode = GetActeNode(doc);
			_textNode = GetTextNode(doc);
			if (_dataNode == null)
				return false;
            
            // Only an act element with a caller-supplied negative number drives the cache.
            // Example: id="42" with cached act 17 starts a new cache in building mode; with cached
            // act 42 the cache is kept and lookups use it.
            if (_acteNode != null && _actnum < 0)
            {
                decimal val = StringExtensions.ToDecimal(GetXmlAttributeValue(_acteNode.Attributes, "id"));
                if (val > 0)
                {
                    _actnum = val;
                    if (_cachedActNum != _actnum)
                    {
                        _cacheObjects = new ArrayList();
                        _cachedActNum = _actnum;
                        _isBuildingCache = true;
                    }
                    else
                    {
                        _isBuildingCache = false;
                    }
                }

                // A positive firstValidation always forces a fresh cache, even for the same act.
                if (StringExtensions.ToDecimal(GetXmlAttributeValue(_acteNode.Attributes, "firstValidation")) > 0)
                {
                    _cacheObjects = new ArrayList();
                    _cachedActNum = _actnum;
                    _isBuildingCache = true;
                }
            }
            else
            {
                // Without an acte element or with a non-negative number, the static cache is
                // discarded.
                _isBuildingCache = false;
                _cachedActNum = -1;
                _cacheObjects = null;
            }

		    // Text, comment and whitespace nodes are skipped, so only element children become
		    // tables and fields.
		    foreach (XmlNode tableNode in _dataNode.ChildNodes)
		    {
				if (tableNode.NodeType == XmlNodeType.Element)
				{
					TableInfo table = new TableInfo(tableNode);
                    
                    foreach (XmlNode fieldNode in tableNode.ChildNodes)
                        if (fieldNode.NodeType == XmlNodeType.Element)
                            table.Fields.Add(new FieldInfo(fieldNode));

                    tables.Add(table);
				}
            }
            
            // Only item elements with a non-empty table name are kept as entities.
            XmlNode entitiesNode = GetEntitiesNode(doc);
            
            if (entitiesNode != null)
            {
                _entities = new ListEx<Entity>();
                        
                foreach (XmlNode node in entitiesNode.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element && node.Name == "item")
                    {
                        Entity ent = new Entity(node);

                        if (!string.IsNullOrEmpty(ent.Table))
                            _entities.Add(ent);
                    }
                }
            }

            if (buildDataObjects)
                BuildDataObjects();

            return true;
		}

        /// <summary>
        /// Returns the inner text of the first field whose name matches the variable in the first
        /// item matching both table and id, with case-insensitive names. Example: table "CLIENT",
        /// id 5, variable "nom" matches an item with table="client" id="5" and a field name="NOM".
        /// Returns an empty string when nothing matches.
        /// </summary>
        private string FindText(string table, string variable, decimal id)
        {
            if (_textNode != null)
            {
                foreach (XmlNode itemNode in _textNode.ChildNodes)
                {
                    if (itemNode.NodeType == XmlNodeType.Element && itemNode.Name == "item")
                    {
                        string t = GetXmlAttributeValue(itemNode.Attributes, "table");
                        decimal val = StringExtensions.ToDecimal(GetXmlAttributeValue(itemNode.Attributes, "id"));
                        
                        if (t.Equals(table, StringComparison.InvariantCultureIgnoreCase) && val == id)
                        {
                            foreach (XmlNode fieldNode in itemNode.ChildNodes)
                            {
                                if (fieldNode.NodeType == XmlNodeType.Element && fieldNode.Name == "field")
                                {
                                    string name = GetXmlAttributeValue(fieldNode.Attributes, "name");
                                    if (name.Equals(variable, StringComparison.InvariantCultureIgnoreCase))
                                        return fieldNode.InnerText;
                                }
                            }
                        }
                    }
                }
            }
            
            return string.Empty;
        }

        /// <summary>
        /// A missing attribute yields an empty string, so callers can compare or convert the result
        /// without null checks.
        /// </summary>
        private static string GetXmlAttributeValue(XmlAttributeCollection attributes, string name)
        {
            XmlNode attr = attributes.GetNamedItem(name);

            if (attr != null)
                return attr.Value;

            return string.Empty;
        }

        /// <summary>
        /// GetElementsByTagName searches the whole document, so the first entities element at any
        /// depth is used.
        /// </summary>
        private static XmlNode GetEntitiesNode(XmlDocument doc)
		{
			XmlNodeList list = doc.GetElementsByTagName("entities");

			if (list.Count > 0)
				return list[0];
			else
				return null;
		}

		private static XmlNode GetActeNode(XmlDocument doc)
		{
			XmlNodeList list = doc.GetElementsByTagName("acte");

			if (list.Count > 0)
				return list[0];
			else
				return null;
		}

		private static XmlNode GetTextNode(XmlDocument doc)
		{
			XmlNodeList list = doc.GetElementsByTagName("text");

			if (list.Count > 0)
				return list[0];
			else
				return null;
		}

        /// <summary>
        /// The xmlns declaration appears among the element's attributes, so it is read like any
        /// other attribute.
        /// </summary>
        public string Namespace
        {
            get
            {
                if (_acteNode != null && _acteNode.Attributes != null)
                    return GetXmlAttributeValue(_acteNode.Attributes, "xmlns");
                return string.Empty;
            }
        }

        private static XmlNode GetDataNode(XmlDocument doc)
		{
			XmlNodeList list = doc.GetElementsByTagName("data");

			if (list.Count > 0)
				return list[0];
			else
				return null;
		}

        /// <summary>
        /// Unlike FindEntities, the table comparison here is case-sensitive.
        /// </summary>
        private Entity FindEntity(string table, decimal id)
        {
            if (_entities == null)
                return null;
            
            foreach (Entity ent in _entities)
                if (ent.Table == table && ent.ID == id)
                    return ent;

            return null;
        }

		/// <summary>
		/// Maps clientpm to client so that a lookup for "client" finds both natural and legal
		/// persons with that ID.
		/// </summary>
		private TableInfo FindTable(string table, decimal id)
		{
            foreach (TableInfo info in tables)
            {
                string tableName = info.Table;

				if (tableName == "clientpm")
                    tableName = "client";

                if (table == tableName && info.ID == id)
                    return info;
            }

			return null;
		}

        private ListEx<Entity> FindEntities(string table)
        {
            return FindEntities(table, -1);
        }

        /// <summary>
        /// A negative parentid matches every entity of the table; otherwise ParentID must be equal.
        /// For example, FindEntities("pret") returns all loan items, while FindEntities("pret", 3)
        /// returns only those whose ParentID is 3.
        /// </summary>
        private ListEx<Entity> FindEntities(string table, decimal parentid)
        {
            if (_entities == null)
                return null;

            ListEx<Entity> list = new ListEx<Entity>();
            
            foreach (Entity ent in _entities)
            {
                if (ent.Table.Equals(table, StringComparison.InvariantCultureIgnoreCase) &&
                    (parentid < 0 || (parentid >= 0 && parentid == ent.ParentID)))
                    list.Add(ent);
            }

            return list;
        }

		private Client BuildClient(TableInfo src, System.Collections.Generic.IEnumerable<Client> existing)
		{
            Client client = null;

            // Lookup order is the cache, then the database, then a new client numbered with the
            // table ID.
            var collob = GetCachedObjects<Client>();
            if (collob != null)
                client = collob.Find(c => c.Num == src.ID);

		    if (client == null)
                client = Client.GetClient(src.ID);

			// Si client n'existe pas, il faut le cr?er
			if (client == null)
				client = new Client {Num = src.ID};

            // Cached before its fields are set; because the cache holds the same reference, later
            // changes show up in cached lookups.
            AddToCache(client);

            // Any other table name leaves the client's existing Type unchanged.
            switch (src.Table)
            {
                case "client":
                    client.Type = TypeClientWinnot.PersonnePhysique;
                    break;
                case "clientpm":
                    client.Type = TypeClientWinnot.PersonneMorale;
                    break;
            }

            if (src.FieldExists("cliqualite"))
                client.Qualite = src.GetField("cliqualite");

            if (src.FieldExists("clipren1"))
                client.Prenom = src.GetField("clipren1");

            // Unlike most fields, Prenoms2, CodePostalNaissance and DateStatuts are reset to empty
            // or MinValue when absent instead of keeping their database values.
            client.Prenoms2 = src.FieldExists("clipren2") ? src.GetField("clipren2") : string.Empty;

            if (src.FieldExists("clinom"))
                client.Nom = src.GetField("clinom");

            if (src.FieldExists("cli_part"))
                client.Particule = src.GetField("cli_part");

            if (src.FieldExists("cliprof"))
                client.Profession = src.GetField("cliprof");

            if (src.FieldExists("cliville"))
                client.Ville = src.GetField("cliville");

            if (src.FieldExists("clicodepos"))
                client.CodePostal = src.GetField("clicodepos");

            // When cliadres1 is absent, the client keeps its database address and is recorded so
            // that a spouse can supply one.
            if (src.FieldExists("cliadres1"))
                client.Adresse1 = src.GetField("cliadres1");
            else
                adresseTakenFromDatabase.Add(client, true);

            if (src.FieldExists("cliadres2"))
                client.Adresse2 = src.GetField("cliadres2");

            if (src.FieldExists("clilieun"))
                client.LieuNaissance = src.GetField("clilieun");

            client.CodePostalNaissance = src.FieldExists("clicpn") ? src.GetField("clicpn") : "";

            if (src.FieldExists("clidaten"))
                client.DateNaissance = src.GetDateField("clidaten");

            if (src.FieldExists("clidated"))
                client.DateDeces = src.GetDateField("clidated");

            if (src.FieldExists("clinat"))
                client.NationaliteOuNumeroSIREN = src.GetField("clinat");

            if (src.FieldExists("clicapital"))
                client.Capital = src.GetDecimalField("clicapital");

            // Only the exact string "-1" sets Euro to true; any other value sets it to false.
            if (src.FieldExists("cli_euro"))
                client.Euro = src.GetField("cli_euro") == "-1";

            if (src.FieldExists("clipays"))
                client.Pays = src.GetField("clipays");

            if (src.FieldExists("clipaysn"))
                client.PaysNaissance = src.GetField("clipaysn");

            if (src.FieldExists("clipref"))
                client.Pref = src.GetField("clipref");

            client.DateStatuts = src.FieldExists("clidstatut") ? src.GetDateField("clidstatut") : DateTime.MinValue;

            if (src.FieldExists("clilstatut"))
                client.LieuStatuts = src.GetField("clilstatut");

            // A non-zero ConjointOf names the conjoint record that links this client to a spouse.
            if (src.ConjointOf != 0)
            {
                TableInfo conjoint = tables.GetConjoint(src.ConjointOf);

                if (conjoint != null)
                {
                    // Copies this client's address onto recorded address-less clients whose Id
                    // equals either person link in the conjoint record.
                    foreach (System.Collections.Generic.KeyValuePair<Client, bool> pair in adresseTakenFromDatabase)
                    {
                        if ((pair.Key.Id == conjoint.LinkID2Num || pair.Key.Id == conjoint.LinkIDNum) && pair.Value)
                        {
                            pair.Key.Adresse1 = client.Adresse1;
                            pair.Key.Adresse2 = client.Adresse2;
                            pair.Key.CodePostal = client.CodePostal;
                            pair.Key.Pays = client.Pays;
                            pair.Key.Ville = client.Ville;
                        }
                    }

                    EvenementEtatCivil eec = null;

                    // Uses the same cache, database, new-object order as the client lookup.
                    var coll = GetCachedObjects<EvenementEtatCivil>();
                    if (coll != null)
                        eec = coll.Find(c => c.Co_num == conjoint.ID);

                    if (eec == null)
                        eec = EvenementEtatCivil.GetConjoint(conjoint.ID);

                    // A new record takes its person numbers from the conjoint links: LinkIDNum
                    // becomes NumHomme and LinkID2Num becomes NumFemme.
                    if (eec == null)
                                        eec = new EvenementEtatCivil {Co_num = conjoint.ID, NumHomme = conjoint.LinkIDNum, NumFemme = conjoint.LinkID2Num};

                    AddToCache(eec);

                	if (src.FieldExists("co_lieum"))
                        eec.LieuMariage = src.GetField("co_lieum");
                    if (src.FieldExists("co_clieum"))
                        eec.CodePostalLieuMariage = src.GetField("co_clieum");
                    if (src.FieldExists("co_date"))
                        eec.DateEvenement = src.GetDateField("co_date");

                    client.FicheSituationMatrimoniale = eec;

                    // Gives the same record to the first already built client whose Num equals
                    // ConjointOf, so both spouses share one marital record.
                    if (existing != null)
                    {
                        foreach (Client egg in existing)
                        {
                            if (egg.Num == src.ConjointOf)
                            {
                                egg.FicheSituationMatrimoniale = eec;
                                break;
                            }
                        }
                    }
                }
            }

		    return client;
		}
	}
}
