/*
 * Fills a PDF questionnaire form from a property object (Bien or Lot) and reads a filled form back
 * into one, using iTextSharp AcroFields. Write stamps hidden NumeroBien and TypeBien fields, the
 * address and folder reference, then every detail property marked with
 * NomFormFieldFormulaireAttribute, then type-specific fields for vineyard, local, garage and land
 * details. Importer reads those hidden fields to find or check the target object. It then copies
 * field values back onto the active detail object by reflection, followed by the local and
 * vineyard special cases. During import, a PropertyChanged handler records into a static list the
 * name of each property that changes, and that list is the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralbenex.Common;
using Ralbenex.WinNotaires.Business;
using iTextSharp.text.pdf;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Holds no state apart from the _propertyNames list, which each Importer call clears and
    /// fills.
    /// </summary>
    public static class QuestionnairePerval
    {
        /// <summary>
        /// Imports with the type and number checks enabled, that is with forcerImport false.
        /// </summary>
        public static List<string> Importer(string pdfPath, ref IPervalObject po)
        {
            return Importer(pdfPath, ref po, false);
        }
        /// <summary>
        /// Returns the names of properties raised through PropertyChanged during the import, with
        /// repeats when a property changes more than once. Throws ApplicationException for an empty
        /// path, a missing file or a file PdfReader can't open, and when neither poCible nor the
        /// PDF names an object. A non-null poCible is kept and only checked against the object
        /// named in the PDF; a null one is replaced.
        /// </summary>
        public static List<string> Importer(string pdfPath, ref IPervalObject poCible, bool forcerImport)
        {
            if (String.IsNullOrEmpty(pdfPath))
                throw new ApplicationException("Aucun document à importer.");
            if (!System.IO.File.Exists(pdfPath))
                throw new ApplicationException(string.Format("Le fichier {0} n'existe pas.", pdfPath));

            PdfReader pdfReader = null;
            // Any opening failure is rethrown as ApplicationException carrying only the file name,
            // so the caller sees a single exception type.
            try
            {
                pdfReader = new PdfReader(pdfPath);
            }catch (Exception) {
                throw new ApplicationException(string.Format("Le fichier {0} n'a pas pu être ouvert.", System.IO.Path.GetFileName(pdfPath)));
            }

            if (pdfReader == null) return null;

            AcroFields fields = pdfReader.AcroFields;

            // Null when the hidden NumeroBien field is absent or not a number, or when TypeBien is
            // neither Bien nor Lot; see GetImportDataBien.
            IPervalObject poImport = GetImportDataBien(fields);
            // With no target, the object named by the PDF's hidden fields becomes the target and
            // is handed back through the ref parameter.
            if (poCible == null)
            {
                poCible = poImport;
                if (poCible == null)
                    throw new ApplicationException("Aucun bien n'est référencé dans ce document.");
            }else
                if (poImport != null && !forcerImport)
                {
                    // A property type mismatch stops the import even when the numbers match.
                    if (poCible.TypeBienPerval != poImport.TypeBienPerval)
                    {
                        throw new ImportTypePervalObjectDifferentsException() { TypeBienFromPdf = poImport.TypeBienPerval, TypeBienCible = poCible.TypeBienPerval };
                    }
                    else if (poCible.TypePervalObject == poImport.TypePervalObject && poCible.PrimaryKey != poImport.PrimaryKey) //si on a importé un lot et que le détail cible est un bien ou lot, pas besoin de vérifier l'égalité
                    {
                        throw new ImportNumeroBienDifferentsException() { BienFromPdf = poCible, BienCible = poImport };
                    }
                }
            

            // The list is shared by all calls, so it is emptied before subscribing; the caller
            // receives this same instance, which the next import clears again.
            _propertyNames.Clear();
            // Subscribing before the copy steps lets obj_PropertyChanged record each property that
            // the three import steps below change.
            poCible.DetailsPerval.ActiveObject.PropertyChanged += new PropertyChangedEventHandler(obj_PropertyChanged);

            // The generic reflection copy runs first and the Local and BienViticole steps after
            // it, so their values take precedence for any property both touch.
            ImportDetailBienFromReflexion(fields, poCible.DetailsPerval.ActiveObject);
            ImportLocal(fields, poCible);
            ImportViticole(fields, poCible);
            return _propertyNames;
        }
        

        /// <summary>
        /// Copies AcroField values onto each property of obj carrying
        /// NomFormFieldFormulaireAttribute. A property with a field name takes that field's text,
        /// converted by property type. A property whose field name is empty is an enum or a
        /// checkbox list whose members carry their own field names, and is filled from the
        /// checkboxes set to "Oui".
        /// </summary>
        private static void ImportDetailBienFromReflexion(AcroFields fields, DetailBienAbstract obj)
        {

            // Maps every form field name to its current text value, for example a checked checkbox
            // to "Oui".
            var pdfDict = fields.Fields
                    .OfType<DictionaryEntry>()
                    .ToDictionary(kvp => kvp.Key.ToString(), kvp => fields.GetField(kvp.Key.ToString()));
            // Runs before pdfDictTrue is built, so removed fields are skipped by both the direct
            // lookup and the checkbox lookup.
            ImportExceptions(pdfDict);
            // Only checked boxes; the empty-name branch treats a field as selected only when its
            // value is exactly "Oui".
            var pdfDictTrue = pdfDict.Where(o => o.Value == "Oui").ToDictionary(o => o.Key, o => o.Value);

            

            //Recuperer les proprietes possédant un attribut NomFormFieldFormulaireAttribute
            var props = obj.GetType().GetProperties();
            var propsWithAttr = props.Select(pi => new
            {
                pi = pi,
                attr = (NomFormFieldFormulaireAttribute)pi.GetCustomAttributes(typeof(NomFormFieldFormulaireAttribute), false).FirstOrDefault()
            }).Select(a => new { attr = a.attr, pi = a.pi })
                .ToList();
            // Properties without the attribute are ignored entirely.
            propsWithAttr = propsWithAttr.Where(o => o.attr != null).ToList();

            foreach (var item in propsWithAttr)
            {
                //Si du champs existe dans le pdf, on fait la valeur de ce champ là
                if (item.attr.NomFormField != null && pdfDict.ContainsKey(item.attr.NomFormField))
                {
                    string valeurNotaire = pdfDict[item.attr.NomFormField];
                    // Enum fields hold the ChoixFormulaireAttribute value of a member, such as a
                    // radio value; text matching no member returns null and leaves the property
                    // unchanged.
                    if (item.pi.PropertyType.IsEnum)
                    {
                        object o = EnumToolsGeneric<ChoixFormulaireAttribute>.GetEnumValueFromAttributeValue(item.pi.PropertyType, valeurNotaire); ;
                        if (o != null)
                        {
                            item.pi.SetValue(obj, o, null);
                        }
                    }
                    else if (item.pi.PropertyType == typeof(int) || item.pi.PropertyType == typeof(int?)) 
                    {
                        // When the text doesn't parse, TryParse leaves res at 0 and 0 is written,
                        // so an empty field sets an int? property to 0 rather than null.
                        int res;
                        if (int.TryParse(valeurNotaire, out res))
                        {
                        }
                        item.pi.SetValue(obj, res, null);
                    }
                    else if (item.pi.PropertyType == typeof(decimal) || item.pi.PropertyType == typeof(decimal?))
                    {
                        // Same as the int case: unparsable or empty text writes 0m, and parsing
                        // follows the current culture's decimal separator.
                        decimal res;
                        if (decimal.TryParse(valeurNotaire, out res))
                        {
                        }
                        item.pi.SetValue(obj, res, null);
                    }
                    else if (item.pi.PropertyType == typeof(string))
                    {
                        // Strings are copied as they are, empty text included.
                        item.pi.SetValue(obj, valeurNotaire, null);
                    }
                    //mise à jour des propriétés dépendantes de la propriété modifiée
                    //attention à l'ordre des pi dans DetailBienAbstract
                    UpdateDependingValues(obj, item.pi.Name);
                }
                else if (String.IsNullOrEmpty(item.attr.NomFormField))//si aucun champs est attribué, on récupere la valeur en fonction des champs possédant NomFormFieldFomulaireAttribute
                {
                    // Each enum member may name its own checkbox. Every member whose box is "Oui"
                    // is written in turn, so if several are checked the last one in declaration
                    // order wins.
                    if (item.pi.PropertyType.IsEnum)
                    {
                        //parcourir les FieldInfos de l'enum
                        var fieldinfos = item.pi.PropertyType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
                        foreach (var fieldInfo in fieldinfos)
                        {
                            //récupérer la valeur de l'attribut 
                            var oFormField = EnumToolsGeneric<NomFormFieldFormulaireAttribute>.GetAttributeValueFromField(fieldInfo);
                            if (oFormField != null
                                && pdfDictTrue.ContainsKey(oFormField.ToString())
                            )
                            {
                                object valeurEnum = EnumToolsGeneric<NomFormFieldFormulaireAttribute>.GetEnumValueFromAttributeValue(item.pi.PropertyType, oFormField.ToString());
                                if (valeurEnum != null)
                                {
                                    item.pi.SetValue(obj, valeurEnum, null);
                                }

                            }
                        }
                    }
                    else if (item.pi.PropertyType.GetInterfaces().Contains(typeof(IList))) //A partir d'une liste de checkbox, on va chercher si les NomFormFieldFormulaireAttribute sont présent dans la liste
                    {
                        // The list is the existing collection on obj, changed in place; nothing is
                        // assigned back to the property.
                        var v = item.pi.GetValue(obj, null);
                        IList list = v as IList;

                        // Each call handles only items of its own CheckedListItem<T> type, so a
                        // list of any of these three enum types is covered by the three calls.
                        WriteToCheckedListItemCollection<EnumEquipementEnergie?>(pdfDictTrue, list);
                        WriteToCheckedListItemCollection<EnumTypeBois4_1?>(pdfDictTrue, list);
                        WriteToCheckedListItemCollection<EnumTypeTerres4_1?>(pdfDictTrue, list);
                    }
                }

            }
        }

        /// <summary>
        /// Only AnneeConstruction has a dependent update: for an IEfa that is also IConstruction
        /// with a non-zero AnneeConstructionInteger, the EFA values are recomputed from the year.
        /// </summary>
        private static void UpdateDependingValues(DetailBienAbstract obj, string propertyName)
        {
            if (obj is IEfa && propertyName == "AnneeConstruction" && obj is IConstruction && ((IConstruction)obj).AnneeConstructionInteger != 0)
                ((IEfa)obj).UpdateFromAnneeConstruction();
        }
        /// <summary>
        /// Removes fields that must not override others before the reflection import reads them.
        /// For example, annee "1975" removes epoque and aMoinsde5ans so only the year is imported.
        /// An empty annee with an epoque other than Inconnu removes only aMoinsde5ans. A
        /// dependances value mapped to EnumOni.Non removes nb-batiments.
        /// </summary>
        private static void ImportExceptions(Dictionary<string, string> pdfDict)
        {
            if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].annee[0]") && !string.IsNullOrEmpty(pdfDict[@"topmostSubform[0].Page1[0].annee[0]"]))
            {
                if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].epoque[0]"))
                {
                    pdfDict.Remove(@"topmostSubform[0].Page1[0].epoque[0]");
                }
                if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].aMoinsde5ans[0]"))
                {
                    pdfDict.Remove(@"topmostSubform[0].Page1[0].aMoinsde5ans[0]");
                }

            }


            if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].annee[0]") && string.IsNullOrEmpty(pdfDict[@"topmostSubform[0].Page1[0].annee[0]"]))
            {
                if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].epoque[0]"))
                {
                    var valeurEnum = (EnumEpoqueConstruction?)EnumToolsGeneric<ChoixFormulaireAttribute>.GetEnumValueFromAttributeValue(typeof(EnumEpoqueConstruction), pdfDict[@"topmostSubform[0].Page1[0].epoque[0]"]);
                    if (valeurEnum.HasValue && valeurEnum.Value != EnumEpoqueConstruction.Inconnu)
                    {
                        if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].aMoinsde5ans[0]"))
                        {
                            pdfDict.Remove(@"topmostSubform[0].Page1[0].aMoinsde5ans[0]");
                        }
                    }
                }
            }

            if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].dependances[0]"))
            {
                var valeurEnum = (EnumOni?)EnumToolsGeneric<ChoixFormulaireAttribute>.GetEnumValueFromAttributeValue(typeof(EnumOni), pdfDict[@"topmostSubform[0].Page1[0].dependances[0]"]);
                if (valeurEnum.HasValue && valeurEnum.Value == EnumOni.Non)
                {
                    if (pdfDict.Keys.Contains(@"topmostSubform[0].Page1[0].nb-batiments[0]"))
                    {
                        pdfDict.Remove(@"topmostSubform[0].Page1[0].nb-batiments[0]");
                    }
                }
            }
            
        }

        /// <summary>
        /// Syncs a checkbox list with the checked form fields; liste pairs each
        /// CheckedListItem&lt;T&gt; with the field name on its enum member's
        /// NomFormFieldFormulaireAttribute.
        /// </summary>
        private static void WriteToCheckedListItemCollection<T>(Dictionary<string, string> pdfDict, IList elements)
        {
            var liste = elements.OfType<CheckedListItem<T>>().Where(o => o.EnumMember != null).Select(o => new
            {
                CheckedListItem = o,
                EnumMember = o.EnumMember,
                IsChecked = o.IsChecked,
                ValeurAttribut = EnumToolsGeneric<NomFormFieldFormulaireAttribute>.GetAttrValueOfEnum(o.EnumMember as Enum)
            }).ToList();

            
                
            // Checked form fields that belong to this list.
            var valeurPdfDictEligible =  pdfDict.Where(o => liste.Select(c => c.ValeurAttribut).Contains(o.Key.ToString())).Select(o => o.Key);
            
            var valeurEligibles = liste.Where(o=> o.IsChecked).Select(o=> o.ValeurAttribut);

            // The list is rewritten only when some checked form field is not already checked in
            // the list. Example: items A, B, C with A checked, and the form has A and B at "Oui":
            // the intersection {A} gives 1 of 2, so A and B become checked and C unchecked. If the
            // form had only A, nothing changes and any extra checked items stay checked.
            if ( !(valeurPdfDictEligible.Intersect(valeurEligibles).Count() == valeurPdfDictEligible.Count()))
                foreach (var item in liste)
                {

                    // pdfDict here is the "Oui"-only dictionary, so ContainsKey means the box is
                    // checked.
                    item.CheckedListItem.IsChecked = pdfDict.ContainsKey(item.ValeurAttribut);
                }
        }
        static List<string> _propertyNames = new List<string>();

        /// <summary>
        /// Handler attached to the active detail object in Importer; appends each changed property
        /// name, repeats included.
        /// </summary>
        private static void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _propertyNames.Add(e.PropertyName);
        }

        /// <summary>
        /// Resolves the object named by the hidden NumeroBien and TypeBien fields that
        /// WriteImportData stamps. A missing or non-numeric NumeroBien gives null. Enum.Parse
        /// throws when TypeBien is null or names no TypePervalObject member. Bien and Lot are
        /// looked up by number, and any other type gives null.
        /// </summary>
        private static IPervalObject GetImportDataBien(AcroFields fields)
        {
            IPervalObject po = null;
            var strNumeroBien = fields.GetField("NumeroBien");
            
            decimal numeroBien;
            if (!decimal.TryParse(strNumeroBien, out numeroBien))
                return null;

            var strTypeBien = fields.GetField("TypeBien");
            switch ((TypePervalObject)Enum.Parse(typeof(TypePervalObject), strTypeBien)) 
            {
                case TypePervalObject.Bien:
                    po = Bien.GetBien(numeroBien);
                    break;
                case TypePervalObject.Lot:
                    po = Lot.GetLot(numeroBien);
                    break;
                default:
                    return null;
            }
            return po;
        }
        /// <summary>
        /// Each checkbox maps "Oui" to EnumOni.Oui and "Off" to EnumOni.Non; any other value, a
        /// missing field included, leaves the property as it was.
        /// </summary>
        private static void ImportLocal(AcroFields fields, IPervalObject po)
        {
            if (!(po.DetailsPerval.ActiveObject is Local)) return;
            var local = po.DetailsPerval.ActiveObject as Local;
            if (local == null) return;
            if (fields.GetField(@"topmostSubform[0].Page1[0].cave[0]") == "Oui")
            {
                local.PresenceCave4_1 = EnumOni.Oui;
            }else if (fields.GetField(@"topmostSubform[0].Page1[0].cave[0]") == "Off")
            {
                local.PresenceCave4_1 = EnumOni.Non;
            }

            if (fields.GetField(@"topmostSubform[0].Page1[0].reserve[0]") == "Oui")
            {
                local.PresenceReserve4_1 = EnumOni.Oui;
            }
            else if (fields.GetField(@"topmostSubform[0].Page1[0].reserve[0]") == "Off")
            {
                local.PresenceReserve4_1 = EnumOni.Non;
            }

            if (fields.GetField(@"topmostSubform[0].Page1[0].cellier[0]") == "Oui")
            {
                local.PresenceCellier4_1 = EnumOni.Oui;
            }
            else if (fields.GetField(@"topmostSubform[0].Page1[0].cellier[0]") == "Off")
            {
                local.PresenceCellier4_1 = EnumOni.Non;
            }


        }

        
        /// <summary>
        /// Reads the comma-separated cepage and appellation text back into the checked items, then
        /// the single vinAOC radio into three flags.
        /// </summary>
        private static void ImportViticole(AcroFields fields, IPervalObject po)
        {
            if (!(po.DetailsPerval.ActiveObject is BienViticole)) return;
            var bienVit = po.DetailsPerval.ActiveObject as BienViticole;
            if (bienVit == null) return;
            var strCepages = fields.GetField(@"topmostSubform[0].Page1[0].cepage[0]");
            if (!string.IsNullOrEmpty(strCepages))
            {
                
                List<string> listItemCepages = strCepages.Split(',').ToList();
                List<string> itemsCepages = bienVit.CepagesUi.Select(o => ZalsaRen.Common.EnumTools.GetDescription(o.EnumMember)).ToList();
                // Write joins with ", ", so each piece after the first keeps a leading space and
                // fails the exact Intersect match. A list of two or more entries therefore
                // normally goes through the loop, whose case-insensitive containment test
                // tolerates the space. An item is checked when its description appears inside any
                // piece, and pieces matching no item are dropped.
                if (!(listItemCepages.Intersect(itemsCepages).Count() == listItemCepages.Count()))
                    foreach (var item in bienVit.CepagesUi)
                    {
                        item.IsChecked = listItemCepages.Where(o => o.IndexOf(ZalsaRen.Common.EnumTools.GetDescription(item.EnumMember), StringComparison.OrdinalIgnoreCase) != -1).Any();
                    }
            }
            var strAppellations = fields.GetField(@"topmostSubform[0].Page1[0].appellation[0]");
            if (!string.IsNullOrEmpty(strAppellations))
            {
                List<string> listItemAppellations  = strAppellations.Split(',').ToList();
                List<string> itemsAppellations = bienVit.AppellationsUi.Select(o => ZalsaRen.Common.EnumTools.GetDescription(o.EnumMember)).ToList();
                if (!(listItemAppellations.Intersect(itemsAppellations).Count() == listItemAppellations.Count()))
                    foreach (var item in bienVit.AppellationsUi)
                    {
                        item.IsChecked = listItemAppellations.Where(o => o.IndexOf(ZalsaRen.Common.EnumTools.GetDescription(item.EnumMember), StringComparison.OrdinalIgnoreCase) != -1).Any();

                    }
            }

            // vinAOC is one radio field: Choix1, Choix2 or Choix3 sets exactly one of the three
            // flags to Oui and the other two to Non, and any other value, empty included, sets all
            // three to Non.
            if (fields.GetField(@"topmostSubform[0].Page1[0].vinAOC[0]") == "Choix1")
            {
                bienVit.AocOni = EnumOni.Oui;
            }
            else
            {
                bienVit.AocOni = EnumOni.Non;
            }
            if (fields.GetField(@"topmostSubform[0].Page1[0].vinAOC[0]") == "Choix2")
            {
                bienVit.VdqsOni = EnumOni.Oui;
            }
            else
            {
                bienVit.VdqsOni = EnumOni.Non;
            }
            if (fields.GetField(@"topmostSubform[0].Page1[0].vinAOC[0]") == "Choix3")
            {
                bienVit.VqprdOni = EnumOni.Oui;
            }
            else
            {
                bienVit.VqprdOni = EnumOni.Non;
            }
            

        }

        /// <summary>
        /// Creates templatePathNew, overwriting any existing file, from the template and fills it
        /// for the first selected Biens variable. Usage rights are removed before stamping, and the
        /// stamper works in append mode, adding changes as an incremental update. Later steps
        /// overwrite fields set by earlier ones, so WriteDetailBien's type-specific values win over
        /// the reflection pass. Fields stay unflattened, which keeps them readable by Importer.
        /// </summary>
        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, DocaAct docaact)
        {
            if (string.IsNullOrEmpty(templatePath) || String.IsNullOrEmpty(templatePathNew))
                throw new ApplicationException("Aucun formulaire à rédiger.");

            IPervalObject po = variablesFormulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).FirstOrDefault();
            if (po == null)
                throw new ApplicationException("Aucun bien sélectionné pour ce formulaire. Impossible de rédiger le document.");
            PdfReader pdfReader = new PdfReader(templatePath);
            pdfReader.RemoveUsageRights();
            PdfStamper pdfStamper = new PdfStamper(pdfReader, new System.IO.FileStream(templatePathNew, System.IO.FileMode.Create), '\0', true);
            AcroFields fields = pdfStamper.AcroFields;

            // Stamps the hidden NumeroBien and TypeBien fields that GetImportDataBien reads on
            // import.
            WriteImportData(fields, variablesFormulaire, po, docaact);
            WriteElementsCommuns(fields, po, variablesFormulaire.Dossier, variablesFormulaire.Acte);
            WriteDetailBienFromReflexion(fields, po.DetailsPerval.ActiveObject);
            WriteDetailBien(po, fields);
            pdfStamper.FormFlattening = false;
            pdfStamper.Close();
            pdfReader.Close();
        }

        /// <summary>
        /// Writes each property carrying NomFormFieldFormulaireAttribute into the field it names;
        /// null values are skipped, so the template's value stays.
        /// </summary>
        private static void WriteDetailBienFromReflexion(AcroFields form, DetailBienAbstract obj)
        {
            var props = obj.GetType().GetProperties();
            foreach (var pi in props)
            {
                object[] attributes = pi.GetCustomAttributes(typeof(NomFormFieldFormulaireAttribute), false);

                if (attributes.Length == 0)
                {
                    continue;
                }

                NomFormFieldFormulaireAttribute attr = attributes.First() as NomFormFieldFormulaireAttribute;

                if (attr == null)
                {
                    continue;
                }


                // Only non-nullable enum properties match here, since a Nullable<T> type has
                // ValueType as its base; a nullable enum falls to the last branch and is written
                // with ToString.
                if (pi.PropertyType.BaseType == typeof(Enum))
                {
                    Enum enumValue = pi.GetValue(obj, null) as Enum;
                    

                    // A member with a ChoixFormulaireAttribute writes that value into the
                    // property's field, the reverse of the enum case in
                    // ImportDetailBienFromReflexion.
                    string valeur = Ralbenex.Common.EnumToolsGeneric<ChoixFormulaireAttribute>.GetAttrValueOfEnum(enumValue);
                    if (!string.IsNullOrEmpty(valeur))
                    {
                        form.SetField(attr.NomFormField, valeur);
                    }
                    else
                    {
                        //Vérifier si l'enum est accompagnée d'un nomchamp, la couleur d'une check box par exemple
                        //dans ce cas le champs viendrai du nom
                        string nomField = Ralbenex.Common.EnumToolsGeneric<NomFormFieldFormulaireAttribute>.GetAttrValueOfEnum(enumValue);

                        if (!string.IsNullOrEmpty(nomField))
                        {
                            form.SetField(nomField, "Oui");
                        }
                    }
                }
                else if(pi.PropertyType.BaseType.GetInterfaces().Contains(typeof(IList)) && pi.PropertyType.IsGenericType)
                {
                    var v = pi.GetValue(obj, null);
                    IList list = v as IList;
                    WriteFromCheckedListItem<EnumEquipementEnergie?>(form, list);
                    WriteFromCheckedListItem<EnumTypeBois4_1?>(form, list);
                    WriteFromCheckedListItem<EnumTypeTerres4_1?>(form, list);
                }
                else
                {
                    var o = pi.GetValue(obj, null);
                    if (o != null)
                    {
                        
                        string valeur = null;
                        if (o is bool)
                        {
                            // A bool maps to a two-choice radio, true to Choix1 and false to
                            // Choix2; other values use ToString, so decimals follow the current
                            // culture.
                            valeur = (bool)o ? "Choix1" : "Choix2";
                        }else
                        {
                            valeur = o.ToString();
                        }

                        if (!string.IsNullOrEmpty(valeur))
                            form.SetField(attr.NomFormField, valeur);
                    }
                }
            }
        }

        /// <summary>
        /// Sets to "Oui" the field named on each checked item's enum member; unchecked items are
        /// not written, so their boxes keep the template's value.
        /// </summary>
        private static void WriteFromCheckedListItem<T>(AcroFields fields, IList elements)
        {
            var listInitiale = elements.OfType<CheckedListItem<T>>().Where(o => o.IsChecked && o.EnumMember != null).Select(o => o.EnumMember).ToList();
            foreach (var item in listInitiale)
            {
                string valeur = EnumToolsGeneric<NomFormFieldFormulaireAttribute>.GetAttrValueOfEnum(item as Enum);
                fields.SetField(valeur, "Oui");
            }
        }

        /// <summary>
        /// WriteViticole is called for every object and returns early unless the details are
        /// BienViticole. For land, garage and local details, copropriete is Choix1 for a Lot and
        /// Choix2 otherwise.
        /// </summary>
        private static void WriteDetailBien(IPervalObject po, AcroFields fields)
        {
            WriteViticole(po,fields);
            if (po.DetailsPerval.ActiveObject is TerrainNonAgricole || po.DetailsPerval.ActiveObject is Garage || po.DetailsPerval.ActiveObject is Local)
            {
                WriteLocal(po, fields);
                if (po.TypePervalObject == TypePervalObject.Lot)
                {
                    fields.SetField(@"topmostSubform[0].Page1[0].copropriete[0]", "Choix1");
                    var lot = po as Lot;
                    if (lot != null && lot.Bien != null && lot.Bien.Copropriete != null)
                    {
                        // Lot numbers come from GetLastEddModificatifAsResultant, joined as for
                        // example "12, 13". A garage also gets the sum of its parent Bien's
                        // cadastre surfaces, and a local only the numbers.
                        var lastEdd = lot.Bien.Copropriete.GetLastEddModificatifAsResultant(lot);
                        if (lastEdd != null && lastEdd.LotsResultants != null)
                        {
                            string lotsRes = string.Join(", ", lastEdd.LotsResultants.Select(o => o.Numero).ToArray());
                            if (po.DetailsPerval.ActiveObject is Garage)
                            {
                                fields.SetField(@"topmostSubform[0].Page1[0].num-lot[0]", lotsRes);
                                decimal surface = lot.Bien.Cadastres.Sum(o => o.Surface);
                                fields.SetField(@"topmostSubform[0].Page1[0].surface-lot[0]", surface.ToString());
                            }
                            if (po.DetailsPerval.ActiveObject is Local)
                            {
                                fields.SetField(@"topmostSubform[0].Page1[0].lot[0]", lotsRes);
                            }
                        }
                    }
                    
                }
                else
                {
                    fields.SetField(@"topmostSubform[0].Page1[0].copropriete[0]", "Choix2");
                }
            }
            
        }
        /// <summary>
        /// Writes checked cepages and appellations as their descriptions joined with ", ", the
        /// format ImportViticole splits. vinAOC is one field, so when several flags are Oui the
        /// last write wins: Choix3 over Choix2 over Choix1. With none Oui, the template's value
        /// stays.
        /// </summary>
        private static void WriteViticole(IPervalObject po, AcroFields fields)
        {
            if (!(po.DetailsPerval.ActiveObject is BienViticole)) return;
            var bienVit = po.DetailsPerval.ActiveObject as BienViticole;
            if (bienVit == null) return;
            string cepageStr = string.Join(", ", bienVit.CepagesUi.Where(o => o.IsChecked).Select(o => ZalsaRen.Common.EnumTools.GetDescription(o.EnumMember.Value)).ToArray());
            fields.SetField(@"topmostSubform[0].Page1[0].cepage[0]", cepageStr);

            string appellationsStr = string.Join(", ", bienVit.AppellationsUi.Where(o => o.IsChecked).Select(o => ZalsaRen.Common.EnumTools.GetDescription(o.EnumMember.Value)).ToArray());
            fields.SetField(@"topmostSubform[0].Page1[0].appellation[0]", appellationsStr);
            if (bienVit.AocOni == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].vinAOC[0]", "Choix1");
            }
            if (bienVit.VdqsOni == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].vinAOC[0]", "Choix2");
            }
            if (bienVit.VqprdOni == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].vinAOC[0]", "Choix3");
            }
        }
        /// <summary>
        /// Called only from WriteElementsCommuns when both dossier and acte exist, and objects
        /// whose details are not IEfa get nothing. A Sufb containing "VFA" selects Choix1, and
        /// anything else selects Choix2.
        /// </summary>
        private static void WriteEfa(AcroFields fields, Acte acte, IPervalObject po)
        {
            if (acte == null || !(po.DetailsPerval.ActiveObject is IEfa)) return;
            if (acte.Sufb.Contains("VFA"))
            {
                fields.SetField(@"topmostSubform[0].Page1[0].formaliteDepot[0]", "Choix1");
            }else
            {
                fields.SetField(@"topmostSubform[0].Page1[0].formaliteDepot[0]", "Choix2");
            }
                
        }
        /// <summary>
        /// Only Oui values are written; Non or unset leaves the checkbox as it is in the template.
        /// </summary>
        private static void WriteLocal(IPervalObject po, AcroFields fields )
        {
            if (!(po.DetailsPerval.ActiveObject is Local)) return;
            var local = po.DetailsPerval.ActiveObject as Local;
            if (local == null) return;
            if (local.PresenceCave4_1 == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].cave[0]", "Oui");
            }
            if (local.PresenceReserve4_1 == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].reserve[0]", "Oui");
            }
            if (local.PresenceCellier4_1 == EnumOni.Oui)
            {
                fields.SetField(@"topmostSubform[0].Page1[0].cellier[0]", "Oui");
            }
        }

        /// <summary>
        /// docaact is optional; without it NumeroDocument keeps the template's value.
        /// </summary>
        private static void WriteImportData(AcroFields fields, VariablesFormulaire variablesFormulaire, IPervalObject po, DocaAct docaact)
        {
            fields.SetField("NumeroBien", po.PrimaryKey.ToString());
            fields.SetField("TypeBien", po.TypePervalObject.ToString());
            if (docaact != null)
                fields.SetField("NumeroDocument", docaact.Num.ToString());
        }

        /// <summary>
        /// The folder reference is written whenever dossier is set, and the EFA choice only when
        /// acte is also set.
        /// </summary>
        private static void WriteElementsCommuns(AcroFields fields, IPervalObject iPervalObject, Dossier dossier, Acte acte)
        {
            if (dossier != null)
            {
                string refDossier = dossier.Nom;
                fields.SetField(@"topmostSubform[0].Page1[0].reference-dossier[0]", refDossier);
                if (acte != null)
                {
                    refDossier = acte.Nom1;
                    WriteEfa(fields, acte, iPervalObject);
                }
            }

            if (iPervalObject == null) return;
            
            var adrs =  iPervalObject.Adresses;
            // The principal address of a non-empty Adresses collection is preferred. A Bien
            // without addresses falls back to its flat Adresse, CodePostal and Ville, and a Lot
            // without addresses gets no address fields.
            if (adrs != null && adrs.Count > 0)
            {
                var adrPrincipal = adrs.GetAdressePrincipale();
                fields.SetField(@"topmostSubform[0].Page1[0].numero[0]", adrPrincipal.VoieNumero);
                fields.SetField(@"topmostSubform[0].Page1[0].extensionNumero[0]", adrPrincipal.VoieExtension);
                // Type and name are joined with two spaces, for example "rue  Haute", and empty
                // parts leave stray spaces.
                fields.SetField(@"topmostSubform[0].Page1[0].typeVoie-et-voie[0]", string.Format("{0}  {1}",adrPrincipal.VoieType , adrPrincipal.VoieNom));
                fields.SetField(@"topmostSubform[0].Page1[0].complement-1-et-2[0]", string.Format("{0}  {1}", adrPrincipal.Ligne1, adrPrincipal.Ligne2));
                fields.SetField(@"topmostSubform[0].Page1[0].Code-postal[0]" ,  adrPrincipal.CodePostal);
                fields.SetField(@"topmostSubform[0].Page1[0].localite[0]" ,  adrPrincipal.LibelleCommune);
            }else if(iPervalObject is Bien)
            {
                var bien = iPervalObject as Bien;
                fields.SetField(@"topmostSubform[0].Page1[0].typeVoie-et-voie[0]", bien.Adresse);
                fields.SetField(@"topmostSubform[0].Page1[0].Code-postal[0]", bien.CodePostal);
                fields.SetField(@"topmostSubform[0].Page1[0].localite[0]", bien.Ville);
            }
        }

        
    }

}
