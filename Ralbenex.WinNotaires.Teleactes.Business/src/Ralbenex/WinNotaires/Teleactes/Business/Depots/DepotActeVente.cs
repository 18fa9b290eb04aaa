/*
 * Builds, loads, edits and saves a sale-deed filing: a transmission title built from the source
 * deed, sellers and buyers kept in a lookup keyed by party identifier, and an XML snapshot of the
 * whole object stored through the database filing row and its document row. Loading takes the
 * filing row, extracts its stored document, deserializes it, attaches both database rows, fills
 * empty deed texts from the deed's Word 2003 XML, and finally marks the object clean. Saving does
 * the reverse: it assigns identifiers to a new filing, copies filing fields onto the document row,
 * links later formalities, writes the XML to a temporary file and saves both rows. Adding parties
 * goes through AjouterVendeur and AjouterAcquereur, so the lookup and the seller and buyer lists
 * change together.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
// unused alias of a type the tree lacks: using ACCategories = Ralbenex.WinNotaires.Teleactes.Common.Depot.ActeDeVente.Categories;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Attr;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Uri;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Xml;
using System.Runtime.Serialization;
using ZalsaRen.WinNotaires.Business.ActeDroit;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.PiecesAPostposter;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.Common.Enums;
using Ralbenex.WinNotaires.Teleactes.Business.MentionsLegales;
using System.Text;
using System.Linq;
using System.Xml;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.Lexique;
using Ralbenex.WinNotaires.Data.Etude;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.Actes;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Data store class.
    /// </summary>
    public partial class DepotActeVente : ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        /// <summary>
        /// Generate a dépot title from an existing acte.
        /// </summary>
        /// <param name="acte">Source acte</param>
        /// <param name="depot">Depot to update</param>
        /// <param name="multiCh">Does the depot has only one ch child</param>
        public static void UpdateTitre(Acte acte, DepotActeVente depot, bool multiCh)
        {
            // The prefix names the filing type: DEPOT for an ordinary sale, then ATTR, ATTE or
            // SERV for the three special types; the title is the prefix followed by the deed's
            // first name with disallowed characters stripped.
            string prefixe = "DEPOT ";
            if (depot.TypeDeDepot == TypeDepot.AttestationRectificative)
            {
                prefixe = "ATTR ";
            }
            else if (depot.TypeDeDepot == TypeDepot.AttestationImmobiliere)
            {
                prefixe = "ATTE ";
            }
            else if (depot.TypeDeDepot == TypeDepot.ConstitutionServitude)
            {
                prefixe = "SERV ";
            }

            // The allowed-character set depends on the project version: the 2007 set also accepts
            // Ÿ and ÿ, the 2008 set drops them, and later versions add ~ + % and €.
            if (depot.VersionCH == VersionProjet.Version2007)
            {
                depot.Titre = prefixe + acte.Nom1.KeepOnlyAllowedChars("[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]").Trim();
            }
            else if (depot.VersionCH == VersionProjet.Version2008)
            {
                depot.Titre = prefixe + acte.Nom1.KeepOnlyAllowedChars("[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
            }
            else
            {
                // A certificate or default-type filing with a non-zero parent number gets an "(S)
                // " marker plus the deed name and the SAGES label, and is cut to 30 characters;
                // for example, "DEPOT (S) " uses 10 of them, so only the first 20 characters of
                // the name survive.
                if ((depot.TypeDeDepot == TypeDepot.AttestationImmobiliere || depot.TypeDeDepot == default(TypeDepot)) && depot.NumeroMere != decimal.Zero)
                {
                    string nomActe = (acte.Nom1 + " " + depot.LibelleSages).KeepOnlyAllowedChars("[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
                    prefixe += "(S) " + nomActe;
                    depot.Titre = prefixe.Length > 30 ? prefixe.Substring(0, 30) : prefixe;
                }
                else
                {
                    // In the other branch only multiCh adds the "(P) " marker, and the title is
                    // not truncated.
                    string libelleFA = string.Empty;
                    if (multiCh)
                        libelleFA = "(P) ";
                    depot.Titre = prefixe + libelleFA + acte.Nom1.KeepOnlyAllowedChars("[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]").Trim();
                }
            }
        }

        /// <summary>
        /// Load a DepotBase from the specified numero dépot.
        /// </summary>
        /// <param name="numeroDepot">The numero dépot.</param>
        /// <returns>A depot</returns>
        public static DepotActeVente Load(decimal numeroDepot)
        {
            // Resolves the database filing row by its filing number and hands it to LoadFromDepot,
            // which does all the work and throws if no row is found.
            return LoadFromDepot(Depot.GetDepotFromDepNum(numeroDepot));
        }

        /// <summary>
        /// Load a DepotBase from the specified numero document.
        /// </summary>
        /// <param name="numeroDocument">The numero document.</param>
        /// <returns>A depot</returns>
        public static DepotActeVente LoadFromDocNum(decimal numeroDocument)
        {
            // Same as Load but looks the filing row up by document number.
            return LoadFromDepot(Depot.GetDepotFromDocNum(numeroDocument));
        }

        /// <summary>
        /// Load a DepotBase from the specified DB Depot.
        /// </summary>
        /// <param name="dbDepot">La fiche DepÖt.</param>
        /// <returns>A depot</returns>
        public static DepotActeVente LoadFromDepot(Depot dbDepot)
        {
            // The filing row is required; the document row is optional and is only attached when
            // found.
            dbDepot.ThrowIfNull("Impossible de trouver la fiche dépot (table depot).");
            DocaAct docActBdd = DocaAct.GetDocaAct(dbDepot.NumeroDocument);
            string docXml = dbDepot.ExtractDocument().ThrowIfNullOrEmpty("Impossible d'extraire le document.");
            // XmlSerializer builds the instance through the parameterless constructor, so a fresh
            // Depot and a DocaAct with Code "D" already exist before the database rows replace
            // them.
            DepotActeVente loadedDepot = XmlSerialization.LoadFromFile<DepotActeVente>(docXml, true).ThrowIfNull("Impossible d'ouvrir le dépôt (XmlSerialize).");
            // The extracted file is only needed for deserialization and is removed before the
            // database rows are attached.
            dbDepot.DeleteExtractedDocument();
            loadedDepot._depotBDD = dbDepot;
            // When no document row exists, the DocaAct created by the constructor stays in place,
            // so Save still has a document row to fill and insert.
            if (docActBdd != null)
                loadedDepot._docaactBDD = docActBdd;
            loadedDepot.RefreshFormalitesPosterieures();
            // Only the text block matching the filing type is checked; each helper leaves the
            // stored text unchanged unless it is still the empty template.
            if (loadedDepot.TypeDeDepot == TypeDepot.AttestationRectificative)
                loadedDepot.TexteAttr = UpdateTexteAttrIfEmpty(loadedDepot.TexteAttr, dbDepot.NumeroActe);
            else if (loadedDepot.TypeDeDepot == TypeDepot.ConstitutionServitude)
                loadedDepot.TexteServitude = UpdateTexteServitudeIfEmpty(loadedDepot.TexteServitude, dbDepot.NumeroActe);
            else if (loadedDepot.TypeDeDepot == TypeDepot.AttestationImmobiliere)
                loadedDepot.TexteAtte = UpdateTexteAtteIfEmpty(loadedDepot.TexteAtte, dbDepot.NumeroActe);
            else
                loadedDepot.TexteActe = UpdateTexteActeIfEmpty(loadedDepot.TexteActe, dbDepot.NumeroActe);

            loadedDepot.UpdateRuleset(string.Empty);
            loadedDepot.ImportDepotsLies();
            // Marking clean last keeps the text refresh, ruleset update and linked-filing import
            // from flagging a freshly loaded filing as modified.
            loadedDepot.MarkClean();
            return loadedDepot;
        }

        /// <summary>
        /// Gets the dictionnaire parties. Doit être nulle au chargement du depot.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe> GetDictionnaireParties()
        {
            // The lookup is built lazily on first use, so sellers and buyers loaded by
            // deserialization are indexed the first time anyone asks.
            if (_dictionnaireParties == null)
                InitDictionnary();
            return _dictionnaireParties;
        }

        /// <summary>
        /// Initializes the dictionnary.
        /// On y ajoute les vendeurs et les acquéreurs
        /// </summary>
        private void InitDictionnary()
        {
            // Sellers are indexed first; a party present in both lists keeps the seller entry, and
            // any later duplicate identifier is skipped rather than throwing.
            _dictionnaireParties = new Dictionary<string, Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe>();

            foreach (Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe p in Vendeurs)
                if (!_dictionnaireParties.ContainsKey(p.Identifiant))
                    _dictionnaireParties.Add(p.Identifiant, p);

            foreach (Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe p in Acquereurs)
                if (!_dictionnaireParties.ContainsKey(p.Identifiant))
                    _dictionnaireParties.Add(p.Identifiant, p);
        }

        /// <summary>
        /// Abonne le dépot aux modifications de la formalité.
        /// </summary>
        private void InitEvents()
        {
            // Called from the constructor so that any change in the formality is reported as a
            // change of this filing.
            DepotActeDeVente.Formalite.PropertyChanged += new PropertyChangedEventHandler(Formalite_PropertyChanged);
        }

        private void Formalite_PropertyChanged(object sender, EventArgs e)
        {
            // Every formality change, whatever the property, is relayed under the single name
            // "Formalite".
            NotifyPropertyChanged("Formalite");
        }

        /// <summary>
        /// Reinit le dictionnaire.
        /// </summary>
        public void ResetDictionnaireParties()
        {
            // Clearing before rebuilding empties the old dictionary, so a caller still holding the
            // previous reference from GetDictionnaireParties sees it empty, not stale.
            if (_dictionnaireParties != null)
                _dictionnaireParties.Clear();
            InitDictionnary();
        }

        /// <summary>
        /// Permet d'ajouter un vendeur et de mettre à jour le dictionnaire
        /// </summary>
        /// <param name="partie"></param>
        public void AjouterVendeur(Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe partie)
        {
            // A null party is ignored; a party whose identifier is already indexed, as seller or
            // buyer, is not added again, so the list and the lookup never disagree.
            if (partie != null)
            {
                if (!GetDictionnaireParties().ContainsKey(partie.Identifiant))
                {
                    GetDictionnaireParties().Add(partie.Identifiant, partie);
                    Vendeurs.Add(partie);
                }
            }
        }

        /// <summary>
        /// Permet d'ajouter un acquéreur et de mettre à jour le dictionnaire
        /// </summary>
        /// <param name="partie"></param>
        public void AjouterAcquereur(Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe partie)
        {
            if (partie != null)
            {
                // The check covers the whole lookup, so a party already present as a seller cannot
                // also be added as a buyer.
                if (!GetDictionnaireParties().ContainsKey(partie.Identifiant))
                {
                    GetDictionnaireParties().Add(partie.Identifiant, partie);
                    Acquereurs.Add(partie);
                }
            }
        }

        /// <summary>
        /// Renvoye un arraylist avec tous les Ids des parties.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetArrayListPartieIDs()
        {
            ArrayList result = new ArrayList();

            // Each string key is converted with ToDecimal, so the result holds decimals in
            // dictionary enumeration order.
            foreach (string str in GetDictionnaireParties().Select(d => d.Key).ToList())
                result.Add(str.ToDecimal());

            return result;
        }

        /// <summary>
        /// Saves the depot.
        /// </summary>
        public bool Save()
        {
            // Without a filing row nothing is written and the method returns false.
            if (_depotBDD != null)
            {
                // Only a new filing receives a document number and a filing-register number; an
                // existing one keeps its numbers.
                if (_depotBDD.IsNew())
                {
                    _depotBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    _depotBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }
                // The document row mirrors the filing row's number, date, title, deed and file, so
                // these copies must follow the ID assignment above.
                if (_docaactBDD.IsNew()) _docaactBDD.Code = "D";
                _docaactBDD.Num = _depotBDD.NumeroDocument;
                _docaactBDD.Date = _depotBDD.DateCreation;
                _docaactBDD.Titre = _depotBDD.Titre;
                _docaactBDD.ActNum = _depotBDD.NumeroActe;
                _docaactBDD.DosNum = _depotBDD.NumeroDossier;

                // Plus-values and inscriptions are linked to the filing number before the XML is
                // written, so the serialized snapshot carries those links.
                SaveFormalitePosterieures();

                string depotFilename = _depotBDD.DocumentFilename;
                // With no document file name the XML step is skipped and only the two rows are
                // saved below.
                if (!string.IsNullOrEmpty(depotFilename))
                {
                    try
                    {
                        string xml;
                        using (MemoryStream output = new MemoryStream())
                        {
                            XmlWriterSettings settings = new XmlWriterSettings();
                            settings.CheckCharacters = true;
                            settings.ConformanceLevel = ConformanceLevel.Document;
                            settings.Encoding = Encoding.UTF8;
                            settings.OmitXmlDeclaration = false;
                            settings.Indent = true;

                            // Disposing the XmlWriter flushes the serialized bytes into the memory
                            // stream before they are read back.
                            using (XmlWriter xmlWriter = XmlWriter.Create(output, settings))
                            {
                                XmlSerializer s = new XmlSerializer(typeof(DepotActeVente));
                                s.Serialize(xmlWriter, this);
                            }

                            using (StreamReader sr = new StreamReader(output, System.Text.Encoding.UTF8))
                            {
                                // The writer leaves the stream position at its end, so it is
                                // rewound before ReadToEnd; otherwise the string would be empty.
                                output.Seek(0, SeekOrigin.Begin);
                                xml = sr.ReadToEnd();
                            }
                        }
                        string fichier = System.IO.Path.Combine(ParametresIni.RepertoireTemporaire, depotFilename);
                        // Deleting first makes AppendAllText write a fresh file instead of
                        // appending to an earlier snapshot.
                        System.IO.File.Delete(fichier);
                        System.IO.File.AppendAllText(fichier, xml);

                        // If SaveDocument returns false, the save reports failure. If Save returns
                        // false here, execution falls through to the plain _depotBDD.Save() below,
                        // outside the try block.
                        if (!_depotBDD.SaveDocument())
                            return false;
                        if (_depotBDD.Save())
                            {
                                _docaactBDD.Save();
                                MarkClean();
                                return true;
                            }

                    }
                    catch (Exception ex)
                    {
                        // Any failure while serializing, writing the file or saving the rows in
                        // this block reaches the caller as a SerializationException that wraps the
                        // original exception.
                        throw new SerializationException("Erreur lors de la sauvegarde du dépôt", ex);
                    }
                }
                // The document row is saved only after the filing row saves, and the object is
                // marked clean only when both saves complete.
                if (_depotBDD.Save())
                {
                    _docaactBDD.Save();
                    MarkClean();
                    return true;
                }
            }
            return false;
        }

        private void SaveFormalitePosterieures()
        {
            // Each later formality loaded on this filing is linked to the current filing number;
            // null collections are skipped.
            if (_plusValues != null)
            {
                foreach (PlusValuesImmo plusv in _plusValues)
                    plusv.LinkToDepot(Numero);
            }

            if (_inscriptions != null)
            {
                foreach (InscriptionHypothecaire ihyp in _inscriptions)
                    ihyp.LinkToDepot(Numero);
            }
        }

        private bool SaveState()
        {
            // Relies on the order of EtatDepot values: only filings at Depose or a later state are
            // saved, and earlier states return false without touching the database.
            if (Etat >= EtatDepot.Depose)
                return Save();
            return false;
        }

        private static TexteActe UpdateTexteActeIfEmpty(TexteActe texteActe, decimal numeroActe)
        {
            // On ne fait ces opérations que si les trames sont vides
            TexteActe empty = new TexteActe { PartieNormalisee = { AutresOperationsPublier = new AutresOperationsPublie(), ChargesConditions = new Paragraphes(), DateRedacteur = new Paragraphes(), DeclFiscale = new Paragraphes(), DesignationImmeuble = new Paragraphes(), EffetRelatif = new Paragraphes(), EtatCivilParties = new Paragraphes(), MentionCloture = new Paragraphes(), PrixModalitesPaiement = new Paragraphes(), ProjetLiqDroits = new Paragraphes(), ProprieteEntreeJouissance = new Paragraphes(), QualificationJuridique = new Paragraphes(), RenvoisInFine = new Paragraphes() } };
            // The text is rebuilt only when its standard part matches a template in which every
            // section is an empty paragraph set.
            if (texteActe.PartieNormalisee == empty.PartieNormalisee)
            {
                Acte acteBdd = Acte.GetActe(numeroActe);
                if (acteBdd != null)
                {
                    // The rebuild needs a stored deed and its Word 2003 XML; if either is missing,
                    // the stored text is returned unchanged.
                    string acteXml = acteBdd.ExtractWord2003XmlDocument();
                    if (!string.IsNullOrEmpty(acteXml))
                    {
                        XmlActeParser parser = new XmlActeParser().ParseFile(acteXml);
                        XmlDataMapImporter importer = XmlDataMapImporter.Create(parser.XmlDataMap, acteBdd.Num);
                        // Only whether Create returns an importer decides whether the parsed XML
                        // becomes the new text.
                        if (importer != null)
                            return TexteActe.FromString(parser.Xml);
                    }
                }
            }
            return texteActe;
        }

        private static TexteAttr UpdateTexteAttrIfEmpty(TexteAttr texteAttr, decimal numeroActe)
        {
            TexteAttr empty = new TexteAttr { PartieNormalisee = { AttestationRectificative = new Paragraphes(), Rectifications = new Paragraphes(), RejetFormalite = new Paragraphes() } };
            // Same rebuild as for the sale text, checked against an empty template of the three
            // rectification sections.
            if (texteAttr.PartieNormalisee == empty.PartieNormalisee)
            {
                Acte acteBdd = Acte.GetActe(numeroActe);
                if (acteBdd != null)
                {
                    string acteXml = acteBdd.ExtractWord2003XmlDocument();
                    if (!string.IsNullOrEmpty(acteXml))
                    {
                        XmlActeParser parser = new XmlActeParser().ParseFile(acteXml);
                        XmlDataMapImporter importer = XmlDataMapImporter.Create(parser.XmlDataMap, acteBdd.Num);
                        if (importer != null)
                            return TexteAttr.FromString(parser.Xml);
                    }
                }
            }
            return texteAttr;
        }

        private static TexteAtte UpdateTexteAtteIfEmpty(TexteAtte texteAtte, decimal numeroActe)
        {
            TexteAtte empty = new TexteAtte();
            // Here the whole text object, not only its standard part, is compared with a freshly
            // constructed one.
            if (texteAtte == empty)
            {
                Acte acteBdd = Acte.GetActe(numeroActe);
                if (acteBdd != null)
                {
                    string acteXml = acteBdd.ExtractWord2003XmlDocument();
                    if (!string.IsNullOrEmpty(acteXml))
                    {
                        XmlActeParser parser = new XmlActeParser().ParseFile(acteXml);
                        XmlDataMapImporter importer = XmlDataMapImporter.Create(parser.XmlDataMap, acteBdd.Num);
                        if (importer != null)
                            return TexteAtte.FromString(parser.Xml);
                    }
                }
            }
            return texteAtte;
        }

        private static TexteServitude UpdateTexteServitudeIfEmpty(TexteServitude texteServitude, decimal numeroActe)
        {
            TexteServitude empty = new TexteServitude();
            // Same rule as for the certificate text, applied to the easement text.
            if (texteServitude == empty)
            {
                Acte acteBdd = Acte.GetActe(numeroActe);
                if (acteBdd != null)
                {
                    string acteXml = acteBdd.ExtractWord2003XmlDocument();
                    if (!string.IsNullOrEmpty(acteXml))
                    {
                        XmlActeParser parser = new XmlActeParser().ParseFile(acteXml);
                        XmlDataMapImporter importer = XmlDataMapImporter.Create(parser.XmlDataMap, acteBdd.Num);
                        if (importer != null)
                            return TexteServitude.FromString(parser.Xml);
                    }
                }
            }
            return texteServitude;
        }

        /// <summary>
        /// Default ruleset name; LoadFromDepot calls UpdateRuleset with an empty string after
        /// deserialization.
        /// </summary>
        private string _ruleset = "Ruleset2009";
        private string _fluxSigne = string.Empty;
        private string _acteSigne = string.Empty;
        private string _inscriptionsSigne = string.Empty;
        private string _pviSigne = string.Empty;
        /// <summary>
        /// Starts as an empty collection, so a new filing never holds a null extension list.
        /// </summary>
        private Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHFCollection _prorogations = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHFCollection();
        private int _nbConjointAdresseDifferentes = 0;
        private int _nombreDePVIACreer = -1;
        private int _nombreDePVIACreerRefreshHandle = -1;

        /// <summary>
        /// Initializes a new instance of the DepotActeVente class.
        /// </summary>
        public DepotActeVente()
        {
            // A new filing records the last connected user's initials and the creation time; it
            // gets its numbers only in Save.
            _depotBDD = new Depot
            {
                Initiales = ParametresIni.DernierConnecte,
                DateCreation = DateTime.Now
            };
            // Code "D" is also what Save assigns to a new document row, so both paths agree.
            _docaactBDD = new DocaAct { Code = "D" };

            InitEvents();
        }

        /// <summary>
        /// Permet d'insérer un bien dans le Depot
        /// </summary>
        /// <param name="biensToAdd"></param>
        public void AddPartiesOuImmeubles(BienCollection biensToAdd, ClientCollection acquereursToAdd, ClientCollection vendeursToAdd)
        {
            if (biensToAdd.Any())
            {
                // Easement deeds build their interested-party lines from the deed's easement
                // records, and the SAGES code is only replaced when the import returns a non-empty
                // one.
                if (SufBible == "SER")
                {
                    // On prépare cette collection pour construire les lignes d'intéressés de l'acte de servitude
                    ServactCollection intereses = ServactCollection.FromActNum(NumeroActe);
                    string codeSagesServitude = XmlDataMapImporter.AddServitudesToDepotActe(intereses, this, biensToAdd, true, acquereursToAdd.ToList(), vendeursToAdd.ToList());
                    if (!string.IsNullOrEmpty(codeSagesServitude)) CodeSages = codeSagesServitude;
                }
                else
                {
                    // For other deeds the SAGES code is always overwritten by the result of adding
                    // the properties.
                    CodeSages = XmlDataMapImporter.AddBiensToDepotActe(biensToAdd, this.ImmeubleActeCollection, this.Acquereurs, null, WinnotDataImporter.ImportType.Depot, null, NumeroActe);
                }
            }

            if (acquereursToAdd.Any())
                XmlDataMapImporter.AddClientsToDepotActe(ImmeubleActeCollection, acquereursToAdd, AjouterAcquereur, Enum_Qualite_intervention.B);

            if (vendeursToAdd.Any())
                XmlDataMapImporter.AddClientsToDepotActe(ImmeubleActeCollection, vendeursToAdd, AjouterVendeur, Enum_Qualite_intervention.D);

            // Runs after sellers are added so every property lists the current sellers; easement
            // deeds keep their own party lines.
            if (SufBible != "SER")
                SetVendeursImmeubles();

            // The filing is flagged as modified even when all three collections are empty.
            MarkDirty();
        }

        /// <summary>
        /// Affecte les vendeurs du dépot à chaque immeuble.
        /// </summary>
        public void SetVendeursImmeubles()
        {
            // Each property's seller list is rebuilt from scratch, so every property ends up with
            // the same list of seller identifiers, and with an empty list when there are no
            // sellers.
            foreach (ImmeubleActe immeuble in ImmeubleActeCollection)
            {
                immeuble.VendeurCollection.Clear();
                foreach (Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe vendeur in Vendeurs)
                    immeuble.VendeurCollection.Add(vendeur.Identifiant.ToString());
            }
        }
    }
}
