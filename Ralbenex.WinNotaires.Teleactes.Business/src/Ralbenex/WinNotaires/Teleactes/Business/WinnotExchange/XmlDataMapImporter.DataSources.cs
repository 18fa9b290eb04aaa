/*
 * Holds the in-memory model of an act's XML data map: TableInfo items carry a table name, numeric
 * id, two link ids, a role, a spouse link and a list of named FieldInfo values, and
 * TableInfoCollection filters them by table, role or link id. The DataMap part turns business
 * clients and properties into the parties and immeubles of a DataMapValidator, merging a caution
 * into an existing debtor entry rather than adding it twice. It also gathers the distinct codes
 * sages of the properties an act sells. Numbers are read with TryParse, so unreadable values
 * become zero or DateTime.MinValue instead of throwing. GetClauses yields the id of each clause
 * element under the act node.
 */
using System.Linq;
using System.Windows.Documents;
using System.Xml.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Notaires;
using Ralbenex.WinNotaires.Teleactes.Common.Numerisations;
using Ralbenex.WinNotaires.Teleactes.Common.ProxyUtils;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
// using UncPath = ZalsaRen.WinNotaires.Common.Service.UncPath; (unused alias; no such type in the tree)

// using UtilitaireConversions = Ralbenex.Common.Tools.UtilitaireConversions; (unused alias; no such type in the tree)
using Ralbenex.Common.DataAccess;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Importeur de donnés d'acte Winnot
    /// </summary>
    public partial class XmlDataMapImporter
    {



        #region DataSources


        /// <summary>
        /// Describes one data-map item whose name attribute packs the table, id, parent id and role
        /// into a single string.
        /// </summary>
        private class Entity
        {
            /// <summary>
            /// Parses a name such as "client.12,3,ECVND" into Table "client", ID 12, ParentID 3 and
            /// Role "ECVND". Nodes that are null or not named "item" leave every property at its
            /// default.
            /// </summary>
            public Entity(XmlNode itemNode)
            {
                if (itemNode != null)
                {
                    if (itemNode.Name == "item")
                    {
                        string name = GetXmlAttributeValue(itemNode.Attributes, "name");
                        // Exactly one dot is required: a name with no dot or with two dots (for
                        // example a decimal id "client.1.5") fails the length check and nothing is
                        // set.
                        string[] tableAndValues = name.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                        if (tableAndValues.Length == 2)
                        {
                            Table = tableAndValues[0];
                            // Empty pieces are dropped, so "client.12,,ECVND" yields only two
                            // values: ID 12 and ParentID parsed from "ECVND", which fails and
                            // gives 0, with Role left unset.
                            string[] values = tableAndValues[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            if (values.Length > 0)
                            {
                                decimal id;
                                // A non-numeric id leaves 0, because TryParse writes zero on
                                // failure; the return value is ignored.
                                decimal.TryParse(values[0], out id);
                                ID = id;
                            }
                            if (values.Length > 1)
                            {
                                decimal parentId;
                                decimal.TryParse(values[1], out parentId);
                                ParentID = parentId;
                            }
                            if (values.Length > 2)
                            {
                                Role = values[2];
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Yields "table.id", for example "client.12", or an empty string when no table was
            /// parsed; ParentID and Role are not included.
            /// </summary>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(Table)) return string.Empty;
                return string.Format( "{0}.{1}", Table, ID );
            }

            public string Table { get; set; }

            public decimal ID { get; set; }

            public decimal ParentID { get; set; }

            public string Role { get; set; }
        }


        /// <summary>
        /// One named column value; the XmlRoot and XmlType attributes let XmlSerializer read and
        /// write it as a field element with name and value attributes.
        /// </summary>
        [XmlRoot("field")]
        [XmlType(TypeName = "field")]
        public class FieldInfo
        {



            public FieldInfo()
            {
            }



            /// <summary>
            /// Copies the name and value attributes of a field node as they are, with no trimming
            /// or conversion.
            /// </summary>
            public FieldInfo(XmlNode node)
            {
                _name = GetXmlAttributeValue(node.Attributes, "name");
                _value = GetXmlAttributeValue(node.Attributes, "value");

            }

            private string _name;
            /// <summary>
            /// nom de la colonne
            /// </summary>
            [XmlAttribute(AttributeName = "name")]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            private string _value;
            /// <summary>
            /// valeur de la colonne
            /// </summary>
            [XmlAttribute(AttributeName = "value")]
            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }

            /// <summary>
            /// Builds a short XML-like text for display, leaving out empty attributes: Name "nom"
            /// with an empty Value gives &lt;field name="nom" /&gt;. Values are inserted without
            /// escaping.
            /// </summary>
            public override string ToString()
            {

                string xmlString = "<field";
                if (!string.IsNullOrEmpty(Name))
                    xmlString += " name=\"" + Name + "\"";
                if (!string.IsNullOrEmpty(Value))
                    xmlString += " value=\"" + Value + "\"";



                return xmlString + " />";
            }
        }


        /// <summary>
        /// Named list type so XmlSerializer can map the repeated field elements of an item into one
        /// collection.
        /// </summary>
        public class FieldInfoCollection : List<FieldInfo>
        {
        }

        /// <summary>
        /// One item of the data map: a row of a named table with its id, links to other rows and
        /// its column values. It can be filled from an XmlNode or by XmlSerializer.
        /// </summary>
        public class TableInfo
        {

            public TableInfo()
            {
            }



            /// <summary>
            /// Reads the table, role, id, linkid1, linkid2 and conjointof attributes. The id and
            /// conjointof are parsed as decimals and become 0 when missing or unreadable, while the
            /// link ids stay as text.
            /// </summary>
            public TableInfo(XmlNode item)
            {
                _table = GetXmlAttributeValue(item.Attributes, "table");
                _role = GetXmlAttributeValue(item.Attributes, "role");

                _id = default(decimal);
                // TryParse uses the current culture here, unlike GetDecimalField, which fixes the
                // culture.
                decimal.TryParse(GetXmlAttributeValue(item.Attributes, "id"), out _id);

                _linkID = GetXmlAttributeValue(item.Attributes, "linkid1");
                _linkID2 = GetXmlAttributeValue(item.Attributes, "linkid2");

                _conjointOf = default(decimal);
                decimal.TryParse(GetXmlAttributeValue(item.Attributes, "conjointof"), out _conjointOf);
            }



            private FieldInfoCollection _fields;
            /// <summary>
            /// With XmlElement on a list, every field child element becomes one entry, with no
            /// wrapper element.
            /// </summary>
            [XmlElement(ElementName = "field")]
            public FieldInfoCollection Fields
            {
                // Creates the list on first read, so callers can iterate or add without a null
                // check, even after a serializer has left it unset.
                get
                {
                    if (_fields == null)
                        _fields = new FieldInfoCollection();
                    return _fields;
                }

                set
                {
                    _fields = value;
                }
            }

            /// <summary>
            /// Stops at the first field whose name matches through EqualsIgnoreCase.
            /// </summary>
            public bool FieldExists(string name)
            {
                foreach (FieldInfo fi in Fields)
                {
                    if (fi.Name.EqualsIgnoreCase(name))
                        return true;
                }
                return false;
            }
            /// <summary>
            /// Returns the value of the first matching field, or an empty string when none matches,
            /// so a missing field and an empty value look the same to the caller.
            /// </summary>
            public string GetField(string name)
            {
                foreach (FieldInfo fi in Fields)
                {
                    if (fi.Name.EqualsIgnoreCase(name))
                        return fi.Value;
                }
                return string.Empty;
            }
            /// <summary>
            /// Returns 0 both when the field is missing and when its value is not an integer; "12"
            /// gives 12, while "12.5" gives 0.
            /// </summary>
            public int GetIntField(string name)
            {
                foreach (FieldInfo fi in Fields)
                {
                    if (fi.Name.EqualsIgnoreCase(name))
                    {
                        int i;
                        int.TryParse(fi.Value, out i);
                        return i;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Returns DateTime.MinValue when the field is missing or its value does not parse in
            /// the current culture, so callers test for MinValue rather than catching errors.
            /// </summary>
            public DateTime GetDateField(string name)
            {
                foreach (FieldInfo fi in Fields)
                {
                    if (fi.Name.EqualsIgnoreCase(name))
                    {
                        DateTime d;
                        if (DateTime.TryParse(fi.Value, out d))
                            return d;
                        else
                            return DateTime.MinValue;
                    }
                }
                return DateTime.MinValue;
            }

            /// <summary>
            /// Returns decimal.Zero when the field is missing or its value is unreadable; only the
            /// first matching field is read.
            /// </summary>
            public decimal GetDecimalField(string name)
            {
                foreach (FieldInfo fi in Fields)
                {
                    if (fi.Name.EqualsIgnoreCase(name))
                    {
                        // The comma-to-dot rewrite is stored back into the field, so after this
                        // call GetField returns "12.50" for a value that was "12,50".
                        fi.Value = fi.Value.Replace( ",", ".");
                        decimal d;
                        // Parsing uses Constantes.US_CULTURE, not the current culture, so the
                        // result after the rewrite does not depend on the machine's regional
                        // settings.
                        if (decimal.TryParse(fi.Value, NumberStyles.Number, Constantes.US_CULTURE, out d))
                            return d;
                        else
                            return decimal.Zero;
                    }
                }
                return decimal.Zero;
            }

            private string _table;
            [XmlAttribute(AttributeName = "table")]
            public string Table
            {
                get
                {
                    return _table;
                }
                set { _table = value; }
            }


            /// <summary>
            /// The numeric id is ignored by the serializer; it is written and read through
            /// IDAsString.
            /// </summary>
            private decimal _id;
            [XmlIgnore]
            public decimal ID
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Serializer view of ID: the setter parses the text, and unreadable text sets the id
            /// to 0.
            /// </summary>
            [XmlAttribute(AttributeName = "id")]
            public string IDAsString
            {
                get { return _id.ToString(); }
                set { decimal.TryParse(value, out _id); }
            }

            private string _role;
            [XmlAttribute(AttributeName = "role")]
            public string Role
            {
                get { return _role; }
                set { _role = value; }
            }

            /// <summary>
            /// Numeric spouse link, serialized through ConjointOfAsString in the same way as the
            /// id.
            /// </summary>
            private decimal _conjointOf;
            [XmlIgnore]
            public decimal ConjointOf
            {
                get { return _conjointOf; }
                set { _conjointOf = value; }
            }

            [XmlAttribute(AttributeName = "conjointof")]
            public string ConjointOfAsString
            {
                get { return _conjointOf.ToString(); }
                set { decimal.TryParse(value, out _conjointOf); }
            }

            private string _linkID;
            [XmlAttribute(AttributeName = "linkid1")]
            public string LinkID
            {
                get { return _linkID; }
                set { _linkID = value; }
            }
            /// <summary>
            /// Parses linkid1 on each read; a missing or non-numeric value gives 0, and collection
            /// filters compare this number with the id they are given.
            /// </summary>
            [XmlIgnore]
            public decimal LinkIDNum
            {
                get
                {
                    decimal lid;
                    decimal.TryParse(_linkID, out lid);
                    return lid;
                }
            }


            private string _linkID2;
            [XmlAttribute(AttributeName = "linkid2")]
            public string LinkID2
            {
                get { return _linkID2; }
                set { _linkID2 = value; }
            }
            [XmlIgnore]
            public decimal LinkID2Num
            {
                get
                {
                    decimal lid;
                    decimal.TryParse(_linkID2, out lid);
                    return lid;
                }
            }

            /// <summary>
            /// Builds an item text for display that leaves out empty attributes and any id or
            /// conjointof that is not greater than zero, so an unparsed id of 0 does not show.
            /// </summary>
            public override string ToString()
            {
                string xmlString = "<item";
                if (!string.IsNullOrEmpty(Table))
                    xmlString += " table=\"" + Table + "\"";
                if (ID > 0)
                    xmlString += " id=\"" + ID + "\"";

                if (!string.IsNullOrEmpty(LinkID))
                    xmlString += " linkid1=\"" + LinkID + "\"";
                if (!string.IsNullOrEmpty(LinkID2))
                    xmlString += " linkid2=\"" + LinkID2 + "\"";
                if (!string.IsNullOrEmpty(Role))
                    xmlString += " role=\"" + Role + "\"";
                if (ConjointOf > 0)
                    xmlString += " conjointof=\"" + ConjointOf + "\"";

                return xmlString + " />";
            }
        }


        /// <summary>
        /// The filter methods build and return a new collection and leave this one unchanged. Most
        /// compare Table with an exact, case-sensitive ==, while the loan, guarantee, struck
        /// security, easement and tax filters ignore case.
        /// </summary>
        public class TableInfoCollection : List<TableInfo>
        {
            public TableInfoCollection GetBiens()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    // String.Equals is called on Table itself, so an item whose Table is null
                    // throws a NullReferenceException here; the == tests in the other filters
                    // accept null.
                    if (ti.Table.Equals("desaact"))
                        tic.Add(ti);
                }
                return tic;
            }

            /// <summary>
            /// Returns every client and clientpm item whatever its role.
            /// </summary>
            public TableInfoCollection GetClients()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "clientpm" || ti.Table == "client")
                        tic.Add(ti);
                }
                return tic;
            }

            public TableInfoCollection GetVendeurs()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if ((ti.Table == "clientpm" || ti.Table == "client") && ti.Role == "ECVND")
                        tic.Add(ti);
                }
                return tic;
            }



            public TableInfoCollection GetCautions()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if ((ti.Table == "clientpm" || ti.Table == "client") && ti.Role == "CAUTB")
                        tic.Add(ti);
                }
                return tic;
            }

            public TableInfoCollection GetAcquereurs()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if ((ti.Table == "clientpm" || ti.Table == "client") && ti.Role == "ECACQ")
                        tic.Add(ti);
                }
                return tic;
            }

            /// <summary>
            /// Accepts the two spellings "Questions" and "questions" but no other casing.
            /// </summary>
            public TableInfoCollection GetQuestions()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "Questions" || ti.Table == "questions")
                        tic.Add(ti);
                }
                return tic;
            }

            /// <summary>
            /// Keeps a droitacq item when a client or clientpm item with the same id has role
            /// ECACQ. The id is the only link between the right and the client.
            /// </summary>
            public TableInfoCollection GetDroitsAcquereurs()
            {
                TableInfoCollection dacq = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "droitacq")
                    {
                        // The inner scan runs over the whole collection for each droitacq item, so
                        // the check costs items squared. If two matching clients share that id,
                        // the same right is added twice.
                        foreach (TableInfo da in this)
                        {
                            if ((da.Table == "client" || da.Table == "clientpm") && da.ID == ti.ID)
                            {
                                if (da.Role == "ECACQ")
                                    dacq.Add(ti);
                            }
                        }
                    }
                }
                return dacq;
            }

            /// <summary>
            /// Same pairing as GetDroitsAcquereurs, but for clients whose role is ECVND.
            /// </summary>
            public TableInfoCollection GetDroitsVendeurs()
            {
                TableInfoCollection dacq = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "droitacq")
                    {
                        foreach (TableInfo da in this)
                        {
                            if ((da.Table == "client" || da.Table == "clientpm") && da.ID == ti.ID)
                            {
                                if (da.Role == "ECVND")
                                    dacq.Add(ti);
                            }
                        }
                    }
                }
                return dacq;
            }


            /// <summary>
            /// Clients whose role is ECPRT, the role passed as lenders to GetValidator.
            /// </summary>
            public TableInfoCollection GetPreteurs()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if ((ti.Table == "clientpm" || ti.Table == "client") && ti.Role == "ECPRT")
                        tic.Add(ti);
                }
                return tic;
            }
            /// <summary>
            /// retourne TableInfo correspondant au conjoint
            /// </summary>
            public TableInfo GetConjoint(decimal clientID)
            {
                // Returns the first conjoint item whose linkid1 or linkid2 equals clientID, or
                // null when none does. With clientID 0, a conjoint whose link is empty matches
                // too, because an unparsed link reads as 0.
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "conjoint" && (ti.LinkIDNum == clientID || ti.LinkID2Num == clientID))
                        return ti;
                }
                return null;
            }

            public TableInfoCollection GetConjoints()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "conjoint")
                        tic.Add(ti);
                }
                return tic;
            }

            /// <summary>
            /// Returns true as soon as one cadaact item is found, without building a collection.
            /// </summary>
            public bool ContainsCadastres()
            {
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "cadaact")
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Cadastre items of one property: cadaact items whose linkid1 parses to bienid.
            /// linkid2 is not checked.
            /// </summary>
            public TableInfoCollection GetCadastres(decimal bienid)
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "cadaact" && ti.LinkIDNum == bienid)
                        tic.Add(ti);
                }
                return tic;
            }

            /// <summary>
            /// Effets relatifs items of one property, matched on linkid1 in the same way as
            /// GetCadastres.
            /// </summary>
            public TableInfoCollection GetEffetsRelatifs(decimal bienid)
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table == "desefr" && ti.LinkIDNum == bienid)
                        tic.Add(ti);
                }
                return tic;
            }
            public TableInfoCollection GetPrets()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    // The case-insensitive test accepts "preaact" or "PREAACT", but an item with a
                    // null Table throws here.
                    if (ti.Table.Equals("preaact", StringComparison.CurrentCultureIgnoreCase))
                        tic.Add(ti);
                }
                return tic;
            }
            /// <summary>
            /// Guarantee items matched on table pregar, ignoring case.
            /// </summary>
            public TableInfoCollection GetGaranties()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table.Equals("pregar", StringComparison.CurrentCultureIgnoreCase))
                        tic.Add(ti);
                }
                return tic;
            }
            /// <summary>
            /// Struck-security items matched on table radact, ignoring case.
            /// </summary>
            public TableInfoCollection GetSuretesRadiees()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table.Equals("radact", StringComparison.CurrentCultureIgnoreCase))
                        tic.Add(ti);
                }
                return tic;
            }
            /// <summary>
            /// Easement items matched on table servact, ignoring case.
            /// </summary>
            public TableInfoCollection GetServitudes()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table.Equals("servact", StringComparison.CurrentCultureIgnoreCase))
                        tic.Add(ti);
                }
                return tic;
            }
            /// <summary>
            /// Tax and duty items matched on table taxedroi, ignoring case.
            /// </summary>
            public TableInfoCollection GetTaxesDroits()
            {
                TableInfoCollection tic = new TableInfoCollection();
                foreach (TableInfo ti in this)
                {
                    if (ti.Table.Equals("taxedroi", StringComparison.CurrentCultureIgnoreCase))
                        tic.Add(ti);
                }
                return tic;
            }
        }


        /// <summary>
        /// Importeur custom pour les listes afin d'accélérer l'affichage dans le DataGrid
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public class ListEx<T> : List<T>
        {
            /// <summary>
            /// Shows the element count, for example "3", so a grid cell displays a short number
            /// instead of the contents; the StringConverter attribute makes the value show as text.
            /// </summary>
            public override string ToString()
            {
                return Count.ToString();
            }
        }

        /// <summary>
        /// Idem que pour les listes
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public class DictionaryEx<T, P> : Dictionary<T, P>
        {
            /// <summary>
            /// Shows the entry count as text, in the same way as ListEx.
            /// </summary>
            public override string ToString()
            {
                return Count.ToString();
            }
        }


        #endregion



        #region DataMap

        /// <summary>
        /// Adds one PartiesInscription per client to dest with the given qualite. A caution that is
        /// already listed as a debtor is upgraded in place instead of added. bPasDeConjoint stops
        /// that upgrade from reaching the client's spouse.
        /// </summary>
        public static void AddClients(IEnumerable<ZalsaRen.WinNotaires.Business.Client> source, IList dest, QualiteInterventionInscription qualite, bool bPasDeConjoint)
        {
            foreach (ZalsaRen.WinNotaires.Business.Client dm in source)
            {
                bool b_dejaAjoute = false;
                PartiesInscription party = new PartiesInscription()
                {
                            Identifiant =  dm.Num.ToString()
                };

                // Merging happens only for cautions, so debtors have to be in dest before this
                // call. Example: dest holds "42" as Debiteur; adding client 42 as Caution turns
                // that entry into DebiteurCaution and adds nothing.
                if (qualite == QualiteInterventionInscription.Caution)
                {
                    try
                    {
                        // Every entry of dest is cast to PartiesInscription. Any exception in the
                        // scan is swallowed by the empty catch, and b_dejaAjoute keeps whatever
                        // value it had reached.
                        for (int i = 0; i < dest.Count; i++)
                        {                            
                            if (((PartiesInscription) dest[i]).Identifiant == dm.Num.ToString() && ((PartiesInscription) dest[i]).Qualite == QualiteInterventionInscription.Debiteur)                            
                            {
                                ((PartiesInscription)dest[i]).Qualite = QualiteInterventionInscription.DebiteurCaution;
                                //on modifie aussi le conjoint car Acte.Parties ne contient pas les conjoints.
                                if (dm.Conjoint != null && bPasDeConjoint == false)
                                {
                                    // The spouse's own Debiteur entry, matched on its Num, is
                                    // upgraded too, because debtors were added with their spouses
                                    // while the act's party list does not hold spouses.
                                    for (int k = 0; k < dest.Count; k++)
                                    {
                                        if (((PartiesInscription)dest[k]).Identifiant == ((Client)dm.Conjoint).Num.ToString() && ((PartiesInscription)dest[k]).Qualite == QualiteInterventionInscription.Debiteur)
                                            ((PartiesInscription)dest[k]).Qualite = QualiteInterventionInscription.DebiteurCaution;
                                    }
                                }
                                // Marks the client as merged so the add below is skipped; the scan
                                // still goes on through the rest of dest.
                                b_dejaAjoute = true;                                 
                            }                                
                               
                        }
                    }
                    catch
                    {
                       
                    }
                } 

                // The same party object is used by both checks, so a client that is both physical
                // and legal person is added twice with both fields set, and a client that is
                // neither is not added.
                if (!b_dejaAjoute)
                {
                    party.Qualite = qualite;

                    if (dm.IsPP() || dm.IsContactPP())
                    {
                        party.ClientPersonnePhysique = WinnotDataImporter.Client2PersonnePhysique(dm);
                        dest.Add(party);
                    }
                    if (dm.IsPM() || dm.IsContactPM())
                    {
                        party.ClientPersonneMorale = WinnotDataImporter.Client2PersonneMorale(dm);
                        dest.Add(party);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a validator from this importer's properties and clients in a fixed order:
        /// properties, sellers and buyers as debtors, lenders as C, then cautions last, so cautions
        /// can merge into the debtor entries added before them.
        /// </summary>
        public DataMapValidator GetValidator()
        {
            DataMapValidator validator = new DataMapValidator();

            // pas d'import adresses dans la demande d'état hypothécaire
            WinnotDataImporter.ImportAdresse = false;

            //Immeubles

            AddBiens(Immeubles, validator.Immeubles, WinnotDataImporter.ImportType.Depot);

            //Vendeurs
            AddClients(Vendeurs, validator.Parties, QualiteInterventionInscription.Debiteur);

            //Acheteurs
            AddClients(Acquereurs, validator.Parties, QualiteInterventionInscription.Debiteur);

            //Preteurs
            AddClients(Preteurs, validator.Parties, QualiteInterventionInscription.C);

            //Cautions
            AddClients(Cautions, validator.Parties, QualiteInterventionInscription.Caution);


            // import des adresses
            WinnotDataImporter.ImportAdresse = true;
                
            // WinnotDataImporter.ImportAdresse is shared static state, switched off for the
            // imports and set back to true only on this path; an exception in between leaves it
            // false.
            return validator;
        }



        static decimal _cachedActNum = -1;
        /// <summary>
        /// déduit les codes sages des immeubles vendus de l'acte et du plan de données.
        /// </summary>
        public static List<string> GetAllCHFromActeDatamap(decimal numeroacte, XmlActeParser xmlParser = null)
        {
            List<string> icl = new List<string>();
            XmlActeParser parser = null;
            // The act record is required: its absence is passed to ThrowIfNull with a message
            // before any XML is read.
            ZalsaRen.WinNotaires.Business.Acte fileAct = ZalsaRen.WinNotaires.Business.Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");
            string acteXmlFile = string.Empty;
            // Récupération du XmlAct
            if (xmlParser == null)
            {
                // Without a supplied parser, the act's Word 2003 XML is extracted and parsed; an
                // empty extraction goes to ThrowIfNullOrEmpty first.
                acteXmlFile = fileAct.ExtractWord2003XmlDocument().ThrowIfNullOrEmpty("Vous devez rédiger votre acte au préalable.");
                if (!string.IsNullOrEmpty(acteXmlFile))
                    parser = new XmlActeParser().ParseFile(acteXmlFile);
            }
            else
                parser = xmlParser;

            // Si on a obtenu un objet XmlActe
            if (parser != null)
            {
                // The data map of the parsed act is turned into an importer bound to the act
                // number; a missing data map goes to ThrowIfNull with an installation hint.
                XmlDataMapImporter xdmi = XmlDataMapImporter.Create(parser.XmlDataMap, fileAct.Num).ThrowIfNull("L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.");
                // Properties are checked one by one against BiensActe.IsBienVenduActe, so
                // properties that appear in the data map but are not sold by this act add no code.
                foreach (var bien in xdmi.Immeubles)
                {
                    // on vérifie si le bien est bien celui vendu par le vendeur.
                    // Permet de filtrer les biens au cas ou l'acte vends plusieurs biens.
                    if (!BiensActe.IsBienVenduActe(bien.Id, numeroacte))
                    {
                        continue;
                    }

                    // One property can give several immeubles. Each one's volumes supply the
                    // active code, and the property's own CodeSages is used when none is active.
                    ImmeubleTypeCollection icimmeubles = WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Depot);
                    foreach (var ct in icimmeubles)
                    {
                        string ch = ct.VolumeCollection.GetCodeSagesActif();
                        if (string.IsNullOrEmpty(ch))
                            ch = bien.CodeSages;
                        if (!string.IsNullOrEmpty(ch))
                        {
                            // Codes are kept once each in first-seen order: codes A, A, B across
                            // the immeubles give the list [A, B].
                            if( ! icl.Contains(ch) )
                                icl.Add(ch);
                        }
                    }
                }
            }

            return icl;
        }


        #endregion



        #region Clauses

        /// <summary>
        /// Clauses de propame
        /// </summary>
        public static readonly string[] Comptant = { "1500", "1510", "1540", "1600" }; //--permet les clauses"1500", "1510", "1540", "1600"
        public static readonly string[] Parpret = { "1550", "1551", "1552", "1553" }; // Si ParPret = Non     -- Clauses "1550", "1551", "1552", "1553"
        public static readonly string[] Horslavue = { "1530", "1570" }; //                -- Clauses "1530", "1570"
        public static readonly string[] Renteviagere = { "1700", "1710", "1720", "1730" };//     -- Clauses "1700", "1710", "1720", "1730"
        public static readonly string[] PaiementTerme = { "1580", "1582", "1584", "1586", "1590", "1592" };//       -- Clauses de paiement terme.

        /// <summary>
        /// Clauses insaisissables
        /// </summary>
        public static readonly string[] Inconnu = {"0120", "0130", "0140", "0142", "1011", "1012", "1475", "1575", "1670", "1672",  "1745" };

        /// <summary>
        /// Each list of clause ids is paired with the display text that follows it, for the elected
        /// domicile.
        /// </summary>
        public static readonly string[] ClausesDomicileEluEnLEtude = { "0111", "0112", "0113" };
        public static readonly string[] ClausesDomicileEluEnLeurDemeure = { "0114" };
        public static readonly string TexteDomicileEluEnLEtude = "En l'étude";
        public static readonly string TexteDomicileEluEnLeurDemeure = "En leur demeure et siège social respectifs";

        /// <summary>
        /// Lazy iterator: _acteNode is checked only when enumeration starts, and a null node gives
        /// an empty sequence rather than an exception.
        /// </summary>
        public IEnumerable<string> GetClauses()
        {
            if (_acteNode == null)
            {
                yield break;
            }

            // On recherche et récupère l'ensemble des noeuds XML 'clause'. Pour chaque clause, on recherche l'attribut 'id' (s'il existe)
            XElement elt = XElement.Parse(_acteNode.OuterXml);
            // Only clause elements in the root's namespace are matched, at any depth. Clauses
            // without an id attribute are skipped, and ids are returned in document order,
            // duplicates included.
            IEnumerable<string> myClauses = from e in elt.Descendants(elt.Name.Namespace + "clause")
                                            let clauseAttr = e.Attribute("id")
                                            where clauseAttr != null
                                            select clauseAttr.Value;

            foreach (var clauseAttrValue in myClauses)
            {
                yield return clauseAttrValue;
            }
        }

        #endregion
        
    }
}
