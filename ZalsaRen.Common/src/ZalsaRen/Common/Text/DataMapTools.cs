/*
 * Maps objects marked with the DataMap attributes to datamap keys of the form table.field.num,
 * optionally followed by comma-separated link values, and moves values between those objects and
 * fields embedded in text. GetDataMapTable picks the table attribute. GetDataMapFields then builds
 * the ordered key list and stores each attribute's member name in Member. The XML export, field
 * filling, write-back and code substitution methods read that name to get or set the member. Keys
 * exist only when the object has a DataMapNum member, and the renumbering methods rebuild old and
 * current keys to swap them in text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;

namespace ZalsaRen.Common.Text
{
    /// <summary>
    /// Outil pour construction des flux datamap depuis des objets
    /// </summary>
    public static class DataMapTools
    {
        /// <summary>
        /// Mise à jour des champs d'un texte avec les propriétés d'un object
        /// </summary>
        /// <param name="datamapObject"></param>
        /// <param name="texte"></param>
        /// <returns></returns>
        public static string UpdateTextFields(object datamapObject, string texte)
        {
            // Null or empty text is returned as is, before any field parsing.
            if (string.IsNullOrEmpty(texte))
                return texte;

            // Replacements go into this copy, while the original text stays available for
            // reloading the unmodified fields below.
            string textupdated = texte;

            // charger les champs du contenu
            RtfFields fieds = RtfFields.LoadFromString(texte);

            // Nothing changes when the text holds no fields or when UpdateFieldsFromDataMapObject
            // reports that no member gave a value.
            if (fieds != null && fieds.Count > 0)
            {
                // charger avec les valeurs de l'objet
                if (DataMapTools.UpdateFieldsFromDataMapObject(datamapObject, fieds))
                {
                    // recharger les champs du contenu san les charger
                    RtfFields fieldsNotUpdate = RtfFields.LoadFromString(texte);

                    // The second load gives each field's original markup; each field is matched by
                    // Code, and a field absent from the reloaded set is skipped.
                    foreach (RtfField f in fieds)
                    {
                        RtfField fieldNU = fieldsNotUpdate.FindField(f.Code);

                        if (fieldNU != null)
                        {
                            // When the value changed, the original XmlField string is replaced
                            // throughout the text by the updated field's XmlField; unchanged
                            // fields keep their markup.
                            if (fieldNU.Value != f.Value)
                                textupdated = textupdated.Replace(fieldNU.XmlField, f.XmlField);
                        }
                    }
                }
            }

            return textupdated;
        }

        /// <summary>
        /// Construction du flux xml à partir d'une class avec attribut
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static string DataMapObjectToXml(object datamapobject)
        {
            // Stays empty when the object has no applicable table attribute, or when any step of
            // the XML writing throws, since the catch below swallows the exception.
            string datamapxml = string.Empty; ;

            // type de l'objet selon la table de l'attribut
            System.Type type = datamapobject.GetType();

            DataMapTableAttribute dmtable = GetDataMapTable(datamapobject);

            if (dmtable != null)
            {
                string tablename = dmtable.Table;

                // Construction en xml
                try
                {
                    // parcourir toutes les proprietes avec attribut dmfield
                    using (var stream = new MemoryStream())
                    {                        
                        // The writer emits one indented element without an XML declaration;
                        // CheckCharacters makes invalid characters throw, which also ends in an
                        // empty result.
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.CheckCharacters = true;
                        settings.ConformanceLevel = ConformanceLevel.Document;
                        settings.Encoding = Encoding.UTF8;
                        settings.OmitXmlDeclaration = true;
                        settings.Indent = true;

                        using (XmlWriter xwriter = XmlWriter.Create(stream, settings))
                        {
                            // le bloc contient une ligne des champs de la table
                            xwriter.WriteStartElement("item");
                            // The table name comes lowercased from the attribute getter, e.g. a
                            // class marked DataMapTable("Dossier") gives table="dossier".
                            xwriter.WriteAttributeString("table", tablename);

                            // One field element per entry of GetDataMapFields, named by its full
                            // key such as dossier.nom.1; an object without a DataMapNum member
                            // yields an item element with no fields.
                            foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in GetDataMapFields(datamapobject))
                            {
                                // valeur
                                BindingFlags propertyFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod;
                                object value = null;

                                // Member may name a property, a field or a parameterless method,
                                // hence the combined binding flags; any failure to read it leaves
                                // value null and is ignored.
                                try { value = type.InvokeMember(dmfield.Value.Member, propertyFlags, null, datamapobject, null); }
                                catch { }

                                // A missing value is written as an empty value attribute.
                                if (value == null)
                                    value = string.Empty;

                                // Dates use the dd/MM/yyyy custom pattern, where the slash is the
                                // current culture's date separator; booleans below become 1 or 0.
                                if (value is DateTime)
                                {
                                    value = ((DateTime)value).ToString("dd/MM/yyyy");
                                }

                                if (value is Boolean)
                                {
                                    value = ((Boolean)value) ? "1" : "0";
                                }

                                // Fields whose composed Type contains MFR: or NFR: anywhere are
                                // left out of the XML; the search is by substring, so prefixes
                                // added by Protected, MaxLength or Editor do not hide these
                                // markers.
                                bool isMFR_NFR = false;

                                if (!string.IsNullOrEmpty(dmfield.Value.Type))
                                    isMFR_NFR = (dmfield.Value.Type.IndexOf("MFR:") >= 0 || dmfield.Value.Type.IndexOf("NFR:") >= 0);


                                if (!isMFR_NFR)
                                {
                                    xwriter.WriteStartElement("field");
                                    xwriter.WriteAttributeString("name", dmfield.Key);
                                    xwriter.WriteAttributeString("value", value.ToString());
                                    xwriter.WriteEndElement();
                                }
                            }

                            xwriter.WriteEndElement();
                            // Pushes buffered output into the stream before it is read back.
                            xwriter.Flush();
                        }

                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            // Writing leaves the stream positioned at its end, so it is rewound
                            // before the whole document is read back as text.
                            stream.Seek(0, SeekOrigin.Begin);
                            datamapxml = reader.ReadToEnd();
                        }

                    }
                }
                catch
                { }
            }

            return datamapxml;
        }

        /// <summary>
        /// recherche les attributs datamapfield sur la class et propertyname de l'objet,
        /// qui matche avec le condition(datamapobject)
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="propertyname"></param>
        /// <returns></returns>
        public static string GetDataMapFieldType(object datamapobject, string propertyname)
        {
            // Returns empty when no property matches or when it carries no DataMapField attribute.
            string typeretour = string.Empty;

            // acceder directement à la prétée
            BindingFlags methodFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod;
            Type type = datamapobject.GetType();
            // An exact name match is tried first; the fallback accepts a property whose name ends
            // with a dot plus the given name, as with explicit interface implementations, whose
            // names are qualified by the interface.
            PropertyInfo property = type.GetProperty(propertyname, methodFlags);

            // tester le end with sur la propriété (si var contient un .)
            if (property == null)
                property = type.GetProperties(methodFlags).Find(p => p.Name.EndsWith("." + propertyname));

            if (property != null)
            {
                // Only the first DataMapField attribute is used and its Condition is not
                // evaluated; its Type is the composed string from the attribute getter.
                DataMapFieldAttribute[] fieldattribs = (DataMapFieldAttribute[])property.GetCustomAttributes(typeof(DataMapFieldAttribute), false);

                if (fieldattribs.Length > 0)
                    typeretour = fieldattribs[0].Type;
            }

            return typeretour;
        }

        /// <summary>
        /// Recherche l'attribut d'une table sur un object, en fonction de sa condition si il existe
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static DataMapTableAttribute GetDataMapTable(object datamapobject)
        {
            // A single table attribute is returned without evaluating its condition; with several,
            // the first whose condition method returns true wins, and null means no attribute or
            // no valid condition.
            Type type = datamapobject.GetType();
            DataMapTableAttribute[] attribs = (DataMapTableAttribute[])type.GetCustomAttributes(typeof(DataMapTableAttribute), false);

            if (attribs.Length == 1)
            {
                return attribs[0];
            }
            else if (attribs.Length > 1)
            {
                foreach (DataMapTableAttribute attrib in attribs)
                {
                    if (attrib.IsConditionValid(datamapobject))
                        return attrib;
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne le nom DataMap d'une propriété à partir d'une object
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="propertyname"></param>
        /// <returns></returns>
        public static string GetDataMapFieldName(object datamapobject, string propertyname)
        {
            // acceder directement à la prétée
            BindingFlags methodFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod;
            // Builds the key for one property as table.field, then .num and ,links when an
            // occurrence number exists; the result is empty when the property, the table attribute
            // or the field attribute is missing.
            Type type = datamapobject.GetType();
            PropertyInfo property = type.GetProperty(propertyname, methodFlags);

            // tester le end with sur la propriété (si var contient un .)
            if (property == null)
                property = type.GetProperties(methodFlags).Find(p => p.Name.EndsWith("." + propertyname));

            if (property == null)
                return "";

            DataMapTableAttribute dmtable = GetDataMapTable(datamapobject);

            if (dmtable == null)
                return "";


            // Only the first DataMapField attribute counts, with no condition check; Table and
            // Field are lowercased by their getters.
            DataMapFieldAttribute[] fieldattribs = (DataMapFieldAttribute[])property.GetCustomAttributes(typeof(DataMapFieldAttribute), false);

            // recupère le nombre d'occurence de la table si besoin
            string tablenb = "";
            // Unlike GetDataMapFields, every DataMapNum member is read and the last non-null value
            // wins, there is no fallback to the attribute's Num text, and exceptions from the
            // invoked members propagate to the caller.
            MemberInfo[] members = type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (MemberInfo member in members)
            {
                object[] objects = member.GetCustomAttributes(typeof(DataMapNumAttribute), false);

                if (objects.Length > 0)
                {
                    // la propriété

                    object nvalue = type.InvokeMember(member.Name, methodFlags, null, datamapobject, null);

                    if (nvalue != null)
                        tablenb = nvalue.ToString();
                }
            }

            string tablelinkid = "";
            // Link values are placed by their 1-based LinkID: a value is inserted at LinkID-1 only
            // when that position already exists, otherwise appended; e.g. LinkID 2 returning 5
            // read before LinkID 1 returning 7 gives [5], then [7, 5].
            List<string> tablelinks = new List<string>();

            foreach (MemberInfo member in members)
            {
                object[] objects = member.GetCustomAttributes(typeof(DataMapLinkIDAttribute), false);

                if (objects.Length > 0)
                {
                    int linkid = ((DataMapLinkIDAttribute)objects[0]).LinkID;

                    // la propriété
                    object nvalue = type.InvokeMember(member.Name, methodFlags, null, datamapobject, null);

                    if (nvalue != null)
                    {
                        string svalue = nvalue.ToString();

                        // An empty string from any link member makes the whole method return an
                        // empty name.
                        if (string.IsNullOrEmpty(svalue))
                            return "";

                        if (tablelinks.Count > 0 && linkid > 0 && linkid <= tablelinks.Count)
                            tablelinks.Insert(linkid - 1, svalue);
                        else
                            tablelinks.Add(svalue);
                    }
                }
            }

            // Joins the link values with commas, e.g. [7, 5] becomes 7,5.
            foreach (string svalue in tablelinks)
            {
                if (!string.IsNullOrEmpty(tablelinkid))
                    tablelinkid += ",";

                tablelinkid += svalue;
            }

            if (fieldattribs.Length > 0)
            {
                // Example: table Dossier, field Nom, num value 2 and links 7,5 give
                // dossier.nom.2,7,5; without a num value the result is dossier.nom and the links
                // are dropped.
                var datamapname = dmtable.Table + "." + fieldattribs[0].Field;

                if (!string.IsNullOrEmpty(tablenb))
                {
                    datamapname += "." + tablenb;

                    if (!string.IsNullOrEmpty(tablelinkid))
                        datamapname += "," + tablelinkid;
                }

                return datamapname;
            }

            return "";
        }

        /// <summary>
        /// Génération du glossaire avec les valeurs juridiques vers le modèle datamap
        /// avec les valeurs de l'objet
        /// </summary>
        /// <param name="type"></param>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static string UpdateCodesJuridique(string type, object datamapobject)
        {
            // on met déjà à jour le Type en remplacant les variables juridiques par les codes datamap
            string textype = type;

            // Null or empty input is returned unchanged.
            if (!string.IsNullOrEmpty(textype))
            {
                // Each CodeVariableJuridique found in the string is replaced by its datamap key in
                // the order of GetDataMapFields; replacement is by plain substring, so the outcome
                // depends on that order when one code occurs inside another.
                foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in GetDataMapFields(datamapobject))
                {
                    if (!string.IsNullOrEmpty(dmfield.Value.CodeVariableJuridique))
                        textype = textype.Replace(dmfield.Value.CodeVariableJuridique, dmfield.Key);
                }
            }

            return textype;
        }

        /// <summary>
        /// Retourne la liste des champs datamap sur un objet
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, DataMapFieldAttribute>> GetDataMapFields(object datamapobject)
        {
            // Null for the forced number makes the occurrence number come from the DataMapNum
            // member.
            return GetDataMapFields(datamapobject, null);
        }
        
        /// <summary>
        /// Retourne la liste des champs datamap sur un objet en forcant une valeur pour num
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static List<KeyValuePair<string, DataMapFieldAttribute>> GetDataMapFields(object datamapobject, object forcedatamapnum)
        {
            // libellé datamap <table>.<champ>
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = new List<KeyValuePair<string, DataMapFieldAttribute>>();

            // type de l'objet selon la table de l'attribut
            System.Type type = datamapobject.GetType();
            BindingFlags propertyFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod;

            // Without an applicable table attribute the returned list is empty.
            DataMapTableAttribute dmtable = GetDataMapTable(datamapobject);

            if (dmtable != null)
            {
                // recupère le nombre d'occurence de la table si besoin
                string tablenb = "";
                MemberInfo[] members = type.GetMembers(propertyFlags);
                
                // Only the first member carrying DataMapNum is used, because of the break below.
                foreach (MemberInfo member in members)
                {
                    object[] objects = member.GetCustomAttributes(typeof(DataMapNumAttribute), false);
                    if (objects.Length > 0)
                    {
                        // paramètre réservé à l'occurence à chaque ligne de document
                        if (forcedatamapnum != null)
                        {
                            // A forced number replaces the member's value, which lets
                            // ChangeDataMapObjectNum rebuild the keys the object had under an
                            // earlier number.
                            tablenb = forcedatamapnum.ToString();
                        }
                        else
                        {
                            // cas normal 1 seul occurence par document
                            tablenb = ((DataMapNumAttribute)objects[0]).Num;

                            // la propriété
                            object nvalue = type.InvokeMember(member.Name, propertyFlags, null, datamapobject, null);

                            // The attribute's Num text is the default used when the member returns
                            // null; e.g. DataMapNum("1") on a member returning 3 gives 3, or 1 if
                            // it returns null.
                            if (nvalue != null)
                                tablenb = nvalue.ToString();
                        }

                        break;
                    }
                }

                string tableid = dmtable.Table;

                // With no occurrence number at all, no keys are produced and the list stays empty.
                if (!string.IsNullOrEmpty(tablenb))
                {
                    string tablelinkid = "";

                    List<string> tablelinks = new List<string>();

                    foreach (MemberInfo member in members)
                    {
                        object[] objects = member.GetCustomAttributes(typeof(DataMapLinkIDAttribute), false);

                        if (objects.Length > 0)
                        {
                            int linkid = ((DataMapLinkIDAttribute)objects[0]).LinkID;

                            // la propriété
                            object nvalue = type.InvokeMember(member.Name, propertyFlags, null, datamapobject, null);

                            if (nvalue != null)
                            {
                                string svalue = nvalue.ToString();

                                // Same 1-based insertion rule as in GetDataMapFieldName, but an
                                // empty link value does not abort the build here.
                                if (tablelinks.Count > 0 && linkid > 0 && linkid <= tablelinks.Count)
                                    tablelinks.Insert(linkid-1, svalue);
                                else
                                    tablelinks.Add(svalue);
                            }
                        }
                    }

                    foreach(string svalue in tablelinks)
                    {
                        if (!string.IsNullOrEmpty(tablelinkid))
                            tablelinkid += ",";

                        tablelinkid += svalue;
                    }

                    // parcourir toutes les proprietes avec attribut dmfield
                    foreach (MemberInfo member in members)
                    {
                        // The list follows the order of the members array; ChangeDataMapObjectNum
                        // pairs two such lists by index.
                        DataMapFieldAttribute[] listfields = (DataMapFieldAttribute[])member.GetCustomAttributes(typeof(DataMapFieldAttribute), false);

                        // Among several DataMapField attributes on one member, only the first
                        // whose condition holds is kept, so each member contributes at most one
                        // entry.
                        foreach (DataMapFieldAttribute attrib in listfields)
                        {
                            // inclure que les propriétés qui matchent avec la condition
                            if (attrib.IsConditionValid(datamapobject))
                            {
                                // construire la clé
                                string datamapname = (tableid + "." + attrib.Field + "." + tablenb).ToLower();

                                // Table, field and number are lowercased together, while the link
                                // suffix is appended as is; e.g. table Dossier, field Nom, number
                                // 3 and link 12 give dossier.nom.3,12.
                                if (!string.IsNullOrEmpty(tablelinkid))
                                   datamapname += "," + tablelinkid;

                                // The attribute in the returned pair carries this member name to
                                // DataMapObjectToXml, UpdateFieldsFromDataMapObject and
                                // UpdateDataMapObject, which read or set the member through it.
                                attrib.Member = member.Name;

                                datamaplist.Add(new KeyValuePair<string, DataMapFieldAttribute>(datamapname, attrib));
                                break;
                            }                            
                        }
                    }
                }
            }                        

            return datamaplist;
        }

        /// <summary>
        /// Rédigé les variables juridiques avec les valeurs de l'objet
        /// </summary>
        /// <param name="text"></param>
        /// <param name="datamapobject"></param>
        /// <returns></returns>
        public static string RedigerGlossaire(string text, object datamapobject)
        {
            // Same as passing false, so the placeholders get filled with the object's values.
            return RedigerGlossaire(text, datamapobject, false);
        }

        /// <summary>
        /// Rédigé les variables juridiques avec les valeurs de l'objet
        /// </summary>
        /// <param name="text"></param>
        /// <param name="datamapobject"></param>
        /// <param name="usePlusPlusFields">si vrai laisse vides les champs datamap not updatables</param>
        /// <returns></returns>
        public static string RedigerGlossaire(string text, object datamapobject, bool usePlusPlusFields)
        {
            // générer le glossaire
            RtfFields fields = new RtfFields();

            // Each CodeVariableJuridique in the text is replaced by the markup of a new field
            // coded <key> with value ++++, numbered from 500 in list order; e.g. the first two
            // coded entries get 500 and 501.
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = GetDataMapFields(datamapobject);

            int cpt = 0;
            foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in datamaplist)
            {
                if (!string.IsNullOrEmpty(dmfield.Value.CodeVariableJuridique))
                {
                    string type = dmfield.Value.Type;

                    // The field's Type gets every code replaced by its key, as in
                    // UpdateCodesJuridique, but from the list already built.
                    if (!string.IsNullOrEmpty(type))
                    {
                        foreach (KeyValuePair<string, DataMapFieldAttribute> dmvfield in datamaplist)
                        {
                            if (!string.IsNullOrEmpty(dmvfield.Value.CodeVariableJuridique))
                                type = type.Replace(dmvfield.Value.CodeVariableJuridique, dmvfield.Key);
                        }
                    }

                    RtfField newfield = new RtfField(500 + cpt, "<" + dmfield.Key + ">", "++++");
                    newfield.Type = type;

                    fields.Add(newfield);
                    // Every occurrence of the code in the text is replaced, so all of them point
                    // to the same field markup.
                    text = text.Replace(dmfield.Value.CodeVariableJuridique, newfield.XmlField);

                    // The counter only advances for entries that have a code, so the numbers stay
                    // consecutive.
                    cpt++;
                }
            }

            // When usePlusPlusFields is true, the fields keep the ++++ value inserted above.
            if (!usePlusPlusFields)
            {
                // mettre à jour le glossaire avec les valeurs de la personne
                UpdateFieldsFromDataMapObject(datamapobject, fields);

                // The text holds each field's markup as built with ++++; XmlField is read with
                // Value set back to ++++ to reproduce that markup, then the filled value is
                // restored, and any differing markup is swapped in; fields whose member returned
                // null keep ++++ and stay unchanged.
                foreach (RtfField f in fields)
                {
                    // forcer les fields to add à la "+++"
                    string oldstr = f.Value;
                    f.Value = "++++";
                    string oldxmltemp = f.XmlField;
                    f.Value = oldstr;

                    // si le XmlField change des champs sont non editables
                    if (oldxmltemp != f.XmlField)
                        text = text.Replace(oldxmltemp, f.XmlField);
                }
            }

            return text;
        }

        /// <summary>
        /// Modification de la valeur des champs DataMap d'un class index par rapport à une autre
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="fields"></param>
        public static string ChangeDataMapObjectNum(string fulltext, object datamapobject, Object oldDatamapNumValue)
        {
            // A null text is handled as empty.
            if (fulltext == null)
                fulltext = string.Empty;

            string ret = fulltext;

            // Keys under the old number are rebuilt by forcing that number, while the link values
            // come from the object's current state.
            List<KeyValuePair<string, DataMapFieldAttribute>> olddatamaplist = GetDataMapFields(datamapobject, oldDatamapNumValue);

            // remplacement des datamap field traduit les index
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = GetDataMapFields(datamapobject);

            // Lists of different length cannot be paired by index, so the text is returned as it
            // was.
            if (olddatamaplist.Count != datamaplist.Count)
                return ret;

            for (int i = 0; i < olddatamaplist.Count; i++)
            {
                KeyValuePair<string, DataMapFieldAttribute> olddmfield = olddatamaplist[i];
                KeyValuePair<string, DataMapFieldAttribute> dmfield = datamaplist[i];

                // Example: old key dossier.nom.2,5 and new key dossier.nom.3,5 rewrite every whole
                // occurrence of the old key.
                ret = ReplaceKey(ret, olddmfield.Key, dmfield.Key);

                // When the old key has a link suffix, the forms with ,-1 and ,0 after its
                // table.field.num part also map to the new key, e.g. dossier.nom.2,-1 and
                // dossier.nom.2,0 become dossier.nom.3,5.
                int indexvirg = olddmfield.Key.IndexOf(",");
                if (indexvirg >= 0)
                {
                    string firstkey = olddmfield.Key.Substring(0, indexvirg);

                    if (!string.IsNullOrEmpty(firstkey))
                    {
                        ret = ReplaceKey(ret, firstkey + ",-1", dmfield.Key);
                        ret = ReplaceKey(ret, firstkey + ",0", dmfield.Key);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Remplace une clé datamap entière, sans toucher une clé dont le nombre continue
        /// </summary>
        private static string ReplaceKey(string text, string oldkey, string newkey)
        {
            // The negative lookahead rejects a match followed by a digit, so replacing
            // dossier.nom.1 leaves dossier.nom.12 alone; the match evaluator inserts newkey
            // literally, so a $ in it is not read as a substitution.
            return Regex.Replace(text, Regex.Escape(oldkey) + "(?![0-9])", m => newkey);
        }

        /// <summary>
        /// Modification des linkscode des champs sur la base d'un objet
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="fields"></param>
        public static string ChangeDataMapObjectLinkID(string fulltext, object datamapobject, Object oldDatamapLinkIDValue)
        {
            // remplacement des datamap field traduit les index
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = GetDataMapFields(datamapobject);

            // For each key with a link suffix, the text with the old link value after the
            // table.field.num part is replaced by the current key by plain substring, without
            // ReplaceKey's digit check; e.g. current key dossier.nom.1,9 and old value 4 turn
            // dossier.nom.1,4 into dossier.nom.1,9.
            foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in datamaplist)
            {
                int indexvirg = dmfield.Key.IndexOf(",");
                if (indexvirg >= 0)
                {
                    string newvalue = dmfield.Key.Substring(0, indexvirg) + "," + oldDatamapLinkIDValue.ToString();

                    fulltext = fulltext.Replace(newvalue, dmfield.Key);
                }
            }

            return fulltext;
        }

        /// <summary>
        /// Change les valeurs d'un object avec des valeurs de champ rtf
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="fields"></param>
        public static void UpdateDataMapObject(object datamapobject, RtfFields fields)
        {
            // parcourir toutes les proprietes avec attribut dmfield
            Type type = datamapobject.GetType();

            // Writes field values back into the object: every RtfField whose Code equals <key> for
            // a datamap entry sets the matching property, converted according to the name of the
            // property type.
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = GetDataMapFields(datamapobject);

            foreach (RtfField field in fields)
            {
                // Only public properties are found, so a Member that names a field, a method or a
                // non-public property is skipped.
                foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in datamaplist)
                {
                    // la propriété
                    PropertyInfo property = type.GetProperty(dmfield.Value.Member);

                    // tester le end with sur la propriété (si var contient un .)
                    if (property == null)
                        property = type.GetProperties().Find(pr => pr.Name.EndsWith("." + dmfield.Value.Member));

                    if (property != null)
                    {
                        // tester le nom du champ
                        string codefield = "<" + dmfield.Key + ">";

                        // Types other than Decimal, Int32, DateTime and String are left unchanged,
                        // and that includes nullable types, whose name is Nullable`1.
                        if (codefield == field.Code)
                        {
                            // changer la valeur de la propriété
                            if (property.PropertyType.Name.Equals("decimal", StringComparison.OrdinalIgnoreCase))
                            {
                                decimal numvalue;
                                // A value that does not parse stores zero, so a ++++ placeholder
                                // becomes 0.
                                decimal.TryParse(field.Value, out numvalue);

                                property.SetValue(datamapobject, numvalue, null);
                            }
                            else if (property.PropertyType.Name.Equals("int", StringComparison.OrdinalIgnoreCase) || property.PropertyType.Name.Equals("int32", StringComparison.OrdinalIgnoreCase))
                            {
                                int numvalue;
                                int.TryParse(field.Value, out numvalue);

                                property.SetValue(datamapobject, numvalue, null);
                            }
                            else if (property.PropertyType.Name.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                            {
                                DateTime numvalue;
                                // Parsing uses the current culture, and a failure stores
                                // DateTime.MinValue, which UpdateFieldsFromDataMapObject shows
                                // again as ++++.
                                DateTime.TryParse(field.Value, out numvalue);

                                property.SetValue(datamapobject, numvalue, null);
                            }
                            else if (property.PropertyType.Name.Equals("string", StringComparison.OrdinalIgnoreCase))
                                property.SetValue(datamapobject, field.Value, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Charge les champs dans un document
        /// </summary>
        /// <param name="datamapobject"></param>
        /// <param name="fields"></param>
        public static bool UpdateFieldsFromDataMapObject(object datamapobject, RtfFields fields)
        {
            // Fills each RtfField's Value from the member of the datamap entry whose key matches
            // the field code, and returns true when at least one member gave a non-null value.
            bool isupdated = false;

            // No fields or no datamap entries means nothing is updated and false is returned.
            if (fields.Count <= 0)
                return false;

            // parcourir toutes les proprietes avec attribut dmfield
            List<KeyValuePair<string, DataMapFieldAttribute>> datamaplist = GetDataMapFields(datamapobject);

            if (datamaplist.Count <= 0)
                return false;

            foreach (RtfField field in fields)
            {
                foreach (KeyValuePair<string, DataMapFieldAttribute> dmfield in datamaplist)
                {
                    // tester le nom du champ
                    string codefield = "<" + dmfield.Key + ">";

                    // A field code may be stored with or without the angle brackets: both
                    // <dossier.nom.1> and dossier.nom.1 match.
                    if (codefield == field.Code || codefield == "<" + field.Code + ">")
                    {
                        // la valeur de la propriété                    
                        BindingFlags propFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod;
                        Type type = datamapobject.GetType();
                        // Exceptions from the invoked member propagate to the caller.
                        object value = type.InvokeMember(dmfield.Value.Member, propFlags, null, datamapobject, null);

                        // A null member value leaves the field as it was and does not count as an
                        // update.
                        if (value != null)
                        {
                            // Type is the composed string, so a Protected, MaxLength or Editor
                            // prefix stops the exact comparisons with D:d MMMM yyyy and NC:0,00
                            // from matching; such dates use the current culture's short date
                            // pattern.
                            if (value is DateTime)
                            {
                                DateTime dtime = (DateTime)value;

                                // An unset date is shown as the ++++ placeholder.
                                if (dtime == DateTime.MinValue)
                                {
                                    field.Value = "++++";
                                }
                                else if (dmfield.Value.Type == "D:d MMMM yyyy")
                                {
                                    // texte uniquement
                                    field.Value = dtime.ToString("d MMMM yyyy");

                                    // The d pattern has no leading zero, so day 1 always starts
                                    // with the single character 1, which becomes 1er; month names
                                    // follow the current culture.
                                    if (dtime.Day == 1)
                                        field.Value = "1er" + field.Value.Substring(1);
                                }
                                else
                                    field.Value = dtime.ToShortDateString();
                            }
                            else
                            {
                                // NC:0,00 values are converted to decimal and printed with the F
                                // format, whose number of decimals comes from the current
                                // culture's number format.
                                if (dmfield.Value.Type.EqualsIgnoreCase("NC:0,00"))
                                    field.Value = value.ToString().ToDecimal().ToString("F");
                                else
                                    field.Value = value.ToString();
                            }

                            // An empty result is also replaced by ++++, so a filled field is never
                            // blank.
                            if (string.IsNullOrEmpty(field.Value))
                                field.Value = "++++";

                            isupdated = true;
                        }
                    }
                }
            }

            return isupdated;
        }
    }

    #region Attributs

    /// <summary>
    /// Attribute utilisé pour indiqué le nom de la table sur une class
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DataMapTableAttribute : System.Attribute
    {
        /// <summary>
        /// Names the datamap table of a class; AllowMultiple lets a class declare several tables,
        /// each guarded by the name of a public parameterless method returning bool, and
        /// GetDataMapTable chooses among them.
        /// </summary>
        string _table;
        string _condition;

        public DataMapTableAttribute(string table, string conditionMethod)
        {
            _table = table;
            _condition = conditionMethod;
        }

        public DataMapTableAttribute(string table)
        {
            _table = table;
        }

        public string Table
        {
            // Lowercased on read, so generated keys are lowercase whatever case the declaration
            // uses.
            get { return _table.ToLower(); }
            set { _table = value; }
        }

        /// <summary>
        /// A null object or a missing condition counts as valid; otherwise the named public method
        /// is invoked without arguments and only a bool result decides, with any other result or a
        /// missing method giving false; exceptions from the method are not caught here.
        /// </summary>
        public bool IsConditionValid(object datamapObject)
        {
            // pas de condition tjrs valide
            if (datamapObject == null)
                return true;

            if (string.IsNullOrEmpty(_condition))
                return true;

            Type type = datamapObject.GetType();
            MethodInfo method = type.GetMethod(_condition);

            if (method != null)
            {
                object value = method.Invoke(datamapObject, null);

                if (value is bool)
                    return (bool)value;
            }

            return false;
        }
    }

    /// <summary>
    /// Attribute utilisé pour indiqué le nom de champ et la valeur du champ de base
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class DataMapFieldAttribute : System.Attribute
    {
        /// <summary>
        /// Describes one datamap field on a property: Field is the datamap field name,
        /// CodeVariableJuridique the code replaced in text, and Type the composed type string;
        /// Member is filled in by GetDataMapFields, not by the declaration.
        /// </summary>
        string _field;
        string _valbase;
        string _type;
        string _member;
        string _condition;
        string _editor;
        /// <summary>
        /// -1 means no maximum length; only positive values are written into Type.
        /// </summary>
        int _maxLen = -1;
        /// <summary>
        /// Set through Protected; it adds the U prefix to Type.
        /// </summary>
        bool _islocked = false;

        public DataMapFieldAttribute(string field)
        {
            _field = field;
        }

        public DataMapFieldAttribute(string field, string valbasejuri)
        {
            _field = field;
            _valbase = valbasejuri;
        }

        public DataMapFieldAttribute(string field, string valbasejuri, string type)
        {
            _field = field;
            _valbase = valbasejuri;
            _type = type;
        }

        public string Field
        {
            get { return _field.ToLower(); }
            set { _field = value; }
        }

        public string CodeVariableJuridique
        {
            get { return _valbase; }
            set { _valbase = value; }
        }

        public string Type
        {
            get
            {
                // mettre a jour avant de remonter le datamap type
                StringBuilder sbtype = new StringBuilder();

                // Type is composed on every read in a fixed order: U, then <maxlen=n>, then
                // <editor=name>, then the declared type; e.g. Protected, MaxLength 30, Editor memo
                // and NC:0,00 give U<maxlen=30><editor=memo>NC:0,00; the setter stores only the
                // declared part, so writing back a read value repeats the prefixes.
                if (_islocked)
                    sbtype.Append("U");

                if (_maxLen > 0)
                    sbtype.AppendFormat("<maxlen={0}>", _maxLen);

                if (!string.IsNullOrEmpty(_editor))
                    sbtype.AppendFormat("<editor={0}>", _editor);

                if (!string.IsNullOrEmpty(_type))
                    sbtype.Append(_type);

                return sbtype.ToString();
            }
            set
            {
                _type = value;
            }
        }

        public string Member
        {
            get { return _member; }
            set { _member = value; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>
        /// Same rule as the table condition, except that exceptions from the condition method are
        /// swallowed and give false; the method is virtual, so a derived attribute may replace the
        /// test.
        /// </summary>
        public virtual bool IsConditionValid(object datamapObject)
        {
            // pas de condition tjrs valide
            if (datamapObject == null)
                return true;

            if (string.IsNullOrEmpty(this._condition))
                return true;

            Type type = datamapObject.GetType();
            MethodInfo method = type.GetMethod(this._condition);

            if (method != null)
            {
                try
                {
                    object value = method.Invoke(datamapObject, null);

                    if (value is bool)
                        return (bool)value;
                }
                catch
                { }
            }

            return false;
        }

        public int MaxLength
        {
            get { return _maxLen; }
            set { _maxLen = value; }
        }

        public bool Protected
        {
            get { return _islocked; }
            set { _islocked = value; }
        }

        public string Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }
    }

    /// <summary>
    /// Attribute utilisé pour indiqué le nom de champ et la valeur du Num
    /// </summary>
    public class DataMapNumAttribute : System.Attribute
    {
        /// <summary>
        /// Marks the member that holds the table occurrence number; the constructor text is the
        /// default number GetDataMapFields uses when the member returns null, and with no
        /// AttributeUsage the defaults apply: any target, one per member.
        /// </summary>
        string _field;

        public DataMapNumAttribute(string field)
        {
            _field = field;
        }

        public string Num
        {
            get { return _field; }
            set { _field = value; }
        }
    }

    /// <summary>
    /// Attribute utilisé pour indiqué le nom de champ et la valeur du LinkID
    /// </summary>
    public class DataMapLinkIDAttribute : System.Attribute
    {
        /// <summary>
        /// Marks a member whose value joins the link suffix of every key; the 1-based position
        /// defaults to 1 and decides where the value goes in that suffix.
        /// </summary>
        int _linkid = 1;
        
        public DataMapLinkIDAttribute(int linkidposition)
        {
            _linkid = linkidposition;
        }

        public DataMapLinkIDAttribute()
        { }

        public int LinkID
        {
            get { return _linkid; }
            set { _linkid = value; }
        }
    }


    #endregion

}
