/*
 * Exports a property together with its owner and buyer clients as an XML exchange document, and
 * imports such a document back into a property, its lots and its clients. Export runs from the
 * public ExporterBien, which loads the entities, to the private ExporterBien, which fills a
 * BienType, picks the Perval details, folds the 4.1 fields through RepairPerval3, builds each
 * client with BuildClient, then serializes and edits the text. Import runs from the public
 * ImporterBien, which resolves an act or a case file, to the private one, which applies
 * restrictions, loads the file, matches or creates the property, saves it and calls ImporterClient
 * for each seller and buyer. Entities without a stored exchange id get a 12-character id, "22"
 * plus the local id zero-padded to ten digits, and import turns that shape back into a local
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Ralbenex.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Business.Tables;

namespace Ralbenex.WinNotaires.TransimExchange
{
    /// <summary>
    /// Root of the exchange document for XmlSerializer: the property is the "bien" element and the
    /// format version is the "version" attribute; on export the root element's name is rewritten in
    /// the text after serialization.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class EchangeTransim
    {
        /// <summary>
        /// Ids in both lists are separated by ';' and each piece goes through ToDecimal and a
        /// client lookup; pieces whose lookup returns null are dropped, so unknown ids do not stop
        /// the export. An unknown property number yields an empty string instead of XML.
        /// </summary>
        public static string ExporterBien(decimal bienNum, string propriosIds, string acquereursIds)
        {
            Bien bien = ZalsaRen.WinNotaires.Business.Bien.GetBien(bienNum);
            if (bien != null)
            {
                List<Client> proprietaires = new List<Client>();
                string[] ids = propriosIds.Split(';');
                foreach (string id in ids)
                {
                    Client client = Client.GetClient(id.ToDecimal());
                    if (client != null)
                        proprietaires.Add(client);
                }
                List<Client> acquereurs = new List<Client>();
                ids = acquereursIds.Split(';');
                foreach (string id in ids)
                {
                    Client client = Client.GetClient(id.ToDecimal());
                    if (client != null)
                        acquereurs.Add(client);
                }

                return ExporterBien(bien, proprietaires, acquereurs);
            }
            return "";
        }

        /// <summary>
        /// Maps the 4.1 land-type enumeration onto the older one member by member; Etang becomes
        /// etang, which differs only in case, and any value not listed falls back to NONCONNU.
        /// </summary>
        private static EnumTypeTerres ToTypeTerresv3(EnumTypeTerres4_1 enumTypeTerres)
        {
            switch (enumTypeTerres)
            {
                case EnumTypeTerres4_1.NONCONNU:
                    return EnumTypeTerres.NONCONNU;

                case EnumTypeTerres4_1.ARABLES:
                    return EnumTypeTerres.ARABLES;

                case EnumTypeTerres4_1.ARBORICULTURE:
                    return EnumTypeTerres.ARBORICULTURE;

                case EnumTypeTerres4_1.BOURBES:
                    return EnumTypeTerres.BOURBES;

                case EnumTypeTerres4_1.BRANDES:
                    return EnumTypeTerres.BRANDES;

                case EnumTypeTerres4_1.CULTURESMARAICHERES:
                    return EnumTypeTerres.CULTURESMARAICHERES;

                case EnumTypeTerres4_1.Etang:
                    return EnumTypeTerres.etang;

                case EnumTypeTerres4_1.FLEURS:
                    return EnumTypeTerres.FLEURS;

                case EnumTypeTerres4_1.MARECAGE:
                    return EnumTypeTerres.MARECAGE;

                case EnumTypeTerres4_1.PREPARDINS:
                    return EnumTypeTerres.PREPARDINS;

                case EnumTypeTerres4_1.SOLAGAVE:
                    return EnumTypeTerres.SOLAGAVE;

                case EnumTypeTerres4_1.VERGERARBORICULTURE:
                    return EnumTypeTerres.VERGERARBORICULTURE;

                case EnumTypeTerres4_1.VIGNOBLE:
                    return EnumTypeTerres.VIGNOBLE;
            }
            return EnumTypeTerres.NONCONNU;
        }

        /// <summary>
        /// Same member-by-member mapping for wood types, but a value not listed falls back to
        /// CHENES instead of NONCONNU.
        /// </summary>
        private static EnumTypeBois ToTypeBoisv3(EnumTypeBois4_1 value)
        {
            switch (value)
            {
                case EnumTypeBois4_1.CHENES:
                    return EnumTypeBois.CHENES;

                case EnumTypeBois4_1.FEUILLAGEMIXTE:
                    return EnumTypeBois.FEUILLAGEMIXTE;

                case EnumTypeBois4_1.FUTAIESRESINEUX:
                    return EnumTypeBois.FUTAIESRESINEUX;

                case EnumTypeBois4_1.PEUPLEMENTFEUILLUS:
                    return EnumTypeBois.PEUPLEMENTFEUILLUS;

                case EnumTypeBois4_1.TAILLISSIMPLE:
                    return EnumTypeBois.TAILLISSIMPLE;

                case EnumTypeBois4_1.TAILLISSOUSFUTAIE:
                    return EnumTypeBois.TAILLISSOUSFUTAIE;

                case EnumTypeBois4_1.NONCONNU:
                    return EnumTypeBois.NONCONNU;
            }
            return EnumTypeBois.CHENES;
        }

        /// <summary>
        /// Copies data held in 4.1-style fields into the older fields of the same details object,
        /// in place. The first pass uses reflection: a public property named X4_1 of type EnumOni
        /// whose value is Oui sets the boolean property X, or X with "Presence" removed, to true;
        /// Non and Inconnu leave the target untouched, so this pass never writes false.
        /// Type-specific conversions follow for houses, flats, buildings, farm, wine and dwelling
        /// details.
        /// </summary>
        private static void RepairPerval3(DetailBienAbstract db)
        {
            Type type = db.GetType();
            var properties = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.FlattenHierarchy);
            foreach (System.Reflection.PropertyInfo prop in properties)
            {
                // The suffix "4_1" is three characters, which is why the target name drops the
                // last three.
                if (prop.Name.EndsWith("4_1"))
                {
                    string sName = prop.Name.Substring(0, prop.Name.Length - 3);
                    if (prop.PropertyType == typeof(EnumOni))
                    {
                        EnumOni enumValue = (EnumOni)prop.GetValue(db, null);
                        if (enumValue == EnumOni.Oui)
                        {
                            var targetProp = type.GetProperty(sName);

                            // Example: PresenceX4_1 looks for PresenceX first, then for X; Replace
                            // removes every occurrence of "Presence", not only a leading one.
                            if (targetProp == null)
                            {
                                if (sName.Contains("Presence"))
                                {
                                    sName = sName.Replace("Presence", "");
                                    targetProp = type.GetProperty(sName);
                                }
                            }


                            if (targetProp != null)
                            {
                                // Targets that exist but are not Boolean are skipped, so
                                // same-named enum or text properties are never overwritten.
                                if (targetProp.PropertyType == typeof(Boolean))
                                {
                                    targetProp.SetValue(db, true, null);
                                }
                            }
                        }
                    }
                }
            }


            // The decimal value is cast to int, which drops the fraction (2.7 gives 2); clearing
            // NombreNiveau4_1 afterwards makes a second call skip this step.
            if (db as Maison != null)
            {
                var m = db as Maison;
                if(m.NombreNiveau4_1.HasValue)
                {
                    m.NombreNiveau = (int)m.NombreNiveau4_1Decimal;
                    m.NombreNiveau4_1 = null;
                }
            }
            // The usage goes from one enumeration to the other through its description text; '_'
            // means no usage was chosen, and an Inconnu heating value keeps the existing boolean.
            if (db as Appartement != null)
            {
                var a = db as Appartement;
                if (a.UsageAppartement != EnumUsageAppartement._)
                    a.Usage = EnumTools.GetDescription(a.UsageAppartement).GetCorrespondingEnumFromDescription<EnumUsageLogement>();
                
                if (a.PresenceChauffageCentral != EnumOni.Inconnu)
                    a.ChauffageCentral = a.PresenceChauffageCentral == EnumOni.Oui;
            }
            // As for flats, Inconnu leaves ChauffageCentral as it was.
            if (db as Immeuble != null)
            {
                var a = db as Immeuble;
                if (a.ChauffageCentral4_1 != EnumOni.Inconnu)
                    a.ChauffageCentral = a.ChauffageCentral4_1 == EnumOni.Oui;
            }
            // Each list is converted only while its older form is empty, and the UI list is then
            // replaced by an empty one, so a repeated call does not add the checked items twice.
            if (db as BienAgricole != null)
            {
                var ba = db as BienAgricole;

                if (ba.TypeTerres.Count == 0)
                {
                    // Only checked items with a value are converted; unchecked or null entries are
                    // ignored.
                    foreach (CheckedListItem<EnumTypeTerres4_1?> item in ba.TypeTerresUi)
                        if (item.IsChecked)
                            if (item.EnumMember.HasValue)
                                ba.TypeTerres.Add( ToTypeTerresv3(item.EnumMember.Value));
                    ba.TypeTerresUi = new BindingList<CheckedListItem<EnumTypeTerres4_1?>>();
                }

                if (ba.TypeBois.Count == 0)
                {
                    foreach(CheckedListItem<EnumTypeBois4_1?> item in ba.TypeBoisUi)
                        if(item.IsChecked)
                            if(item.EnumMember.HasValue)
                                ba.TypeBois.Add(ToTypeBoisv3(item.EnumMember.Value));
                    ba.TypeBoisUi = new BindingList<CheckedListItem<EnumTypeBois4_1?>>();
                }
            }

            // Appellations are stored as their description strings, while grape varieties keep
            // their enum values.
            if (db as BienViticole != null)
            {
                var bv = db as BienViticole;

                if (bv.Appelations.Count == 0)
                {
                    foreach (CheckedListItem<EnumAppellation?> item in bv.AppellationsUi)
                        if (item.IsChecked)
                            if (item.EnumMember.HasValue)
                                bv.Appelations.Add(EnumTools.GetDescription(item.EnumMember.Value));
                    bv.AppellationsUi = new BindingList<CheckedListItem<EnumAppellation?>>();
                }

                if (bv.Cepages.Count == 0)
                {
                    foreach (CheckedListItem<EnumTypeCepage?> item in bv.CepagesUi)
                        if (item.IsChecked)
                            if (item.EnumMember.HasValue)
                                bv.Cepages.Add(item.EnumMember.Value);
                    bv.CepagesUi = new BindingList<CheckedListItem<EnumTypeCepage?>>();
                }
            }

            // Checked renewable-energy items move to the list that the exchange serializes, and
            // the UI list is emptied the same way as above.
            if(db as DetailBienAbstractLogement != null)
            {
                var dbl = db as DetailBienAbstractLogement;
                if (dbl.EnergiesRenouvelablesPourEchangeTransim.Count == 0)
                {
                    foreach (var item in dbl.EnergiesRenouvelables)
                        if (item.IsChecked)
                            if (item.EnumMember.HasValue)
                                dbl.EnergiesRenouvelablesPourEchangeTransim.Add(item.EnumMember.Value);
                    dbl.EnergiesRenouvelables = new BindingList<CheckedListItem<EnumEquipementEnergie?>>();
                }
            }
        }

        /// <summary>
        /// Builds the whole exchange object from the property and client lists, serializes it and
        /// edits the resulting text; the returned string is the document that is sent.
        /// </summary>
        private static string ExporterBien(Bien bien, IEnumerable<Client> proprietaires, IEnumerable<Client> acquereurs)
        {
            EchangeTransim ex = new EchangeTransim();
            // The version written to the root attribute; import does not read it back.
            ex.Version = "1.1";

            BienType bt = new BienType();
            ex.Bien = bt;
            
            // ID and NumeroUnique both carry the local property id, while ExchangeID carries the
            // stored exchange id when there is one.
            bt.ID = bien.Id.ToString();
            bt.NumeroUnique = bien.Id.ToString();
            bt.ExchangeID = bien.TransimID.ToString();
            
            // Example: Id 345 with TransimID 0 is padded to "0000000345" and becomes
            // "220000000345". An id longer than ten digits is not padded, so it yields more than
            // 12 characters, which import does not treat as a local id.
            if (bien.TransimID == 0)
            {
                string s = bien.Id.ToString();
                while (s.Length < 10)
                    s = "0" + s;
                bt.ExchangeID = "22" + s;
            }

            bt.Adresse = bien.Adresse;
            bt.Adresse2 = bien.Adresse2;
            bt.CodePostal = bien.CodePostal;
            bt.Ville = bien.Ville;
            bt.Description = bien.Texte;
            bt.EtiquetteClimat = DPETransim._;
            bt.EtiquetteEnergie = DPETransim._;
            // Z means no label; otherwise the label's XML name is looked up in DPETransim, and '_'
            // stays in place when there is none.
            if (bien.EtiquetteClimat != EnumEtiquetteClimat.Z)
                bt.EtiquetteClimat = (DPETransim)EnumTools.GetEnumFromXml(typeof(DPETransim), bien.EtiquetteClimat.GetXmlLibelle());
            if (bien.EtiquetteEnergie != EnumEtiquetteEnergie.Z)
                bt.EtiquetteEnergie = (DPETransim)(EnumTools.GetEnumFromXml(typeof(DPETransim), bien.EtiquetteEnergie.GetXmlLibelle()));
            // Etude and Gie both carry the same office code taken from the parameters.
            bt.Etude = Parametres.CrpcenEtudePourTeleacte;
            bt.Gie = bt.Etude;
            // With modeSpecified false, XmlSerializer leaves the mode value out of the output.
            bt.modeSpecified = false;
            bt.Nature = bien.Genre;
            bt.TexteLot = bien.TexteLots;
            bt.TypeOffre = OffreType.Vente;

            // Default details source: the property itself, which may be replaced below by a lot's
            // details.
            bt.Details = bien.DetailsPerval;

            // The flag says oui whenever a co-ownership exists, but lots are only listed when it
            // also has a parent co-ownership.
            bt.Copropriete = new Copro_Type();
            bt.Copropriete.copro = bien.Copropriete != null ? BoolFr.oui : BoolFr.non;
            if (bien.Copropriete != null && bien.Copropriete.CoproprieteMere != null)
            {
                List<Lot_Type> lots = new List<Lot_Type>();
                var cop = bien.Copropriete.CoproprieteMere.LotsActifs;
                // Details source order: the first active lot of the parent co-ownership that is a
                // private individual dwelling, else an individual parking lot, else the property's
                // own first active lot.
                var p = cop.Find(l => l.TypeBienPerval == EnumTypeBienPerval.LOGEMENT_PRIVATIF_INDIVIDUEL);
                if (p == null)
                    p = cop.Find(l => l.TypeBienPerval == EnumTypeBienPerval.PARKING_INDIVIDUEL);
                if (p != null)
                    bt.Details = p.DetailsPerval;

                foreach (Lot l in bien.LotsActifs)
                {
                    // Setting p to the first lot makes later iterations skip this branch, so only
                    // the first lot can supply the details.
                    if (p == null)
                    {
                        bt.Details = l.DetailsPerval;
                        p = l;
                    }
                    Lot_Type lt = new Lot_Type();
                    lt.nature = l.Nature;
                    lt.numero = l.Numero;
                    // Every exported lot has principal set to non; import copies details only onto
                    // a lot marked oui.
                    lt.principal = BoolFr.non;
                    lots.Add(lt);
                }
                bt.Copropriete.lot = lots.ToArray();
            }

            // Runs after Details is last assigned (a lot's details may replace the property's above),
            // so the 4.1 fields are folded into the object that will be serialized; details without
            // a Perval type have nothing to fold.
            if (bt.Details.ActiveObject != null)
                RepairPerval3(bt.Details.ActiveObject);

            // Owners become Clients and buyers become Acquereurs, each in the order the caller
            // passed them.
            List<ClientType> listcl = new List<ClientType>();
            foreach (Client c in proprietaires)
                listcl.Add(BuildClient(c));
            bt.Clients = listcl.ToArray();
            
            listcl = new List<ClientType>();
            foreach (Client c in acquereurs)
                listcl.Add(BuildClient(c));
            bt.Acquereurs = listcl.ToArray();

            // Serialized with the system's default encoding. The Replace calls work on exact text:
            // the root is renamed to VFPData, with its attributes kept because only the opening
            // text is matched, and a zero total cadastral surface and every form of the
            // IsBienEnCopropriete element are removed.
            string strBien = XmlSerialization.ToXmlString(ex, System.Text.Encoding.Default);
            strBien = strBien.Replace("<EchangeTransim", "<VFPData");
            strBien = strBien.Replace("</EchangeTransim>", "</VFPData>");
            strBien = strBien.Replace("<SurfaceCadastraleTotale>0</SurfaceCadastraleTotale>", "");
            strBien = strBien.Replace("<IsBienEnCopropriete>O</IsBienEnCopropriete>", "");
            strBien = strBien.Replace("<IsBienEnCopropriete>N</IsBienEnCopropriete>", "");
            strBien = strBien.Replace("<IsBienEnCopropriete>I</IsBienEnCopropriete>", "");
            strBien = strBien.Replace("<IsBienEnCopropriete />", "");
            return strBien;
        }

        /// <summary>
        /// Maps one client onto the exchange record; the exchange id follows the same padded "22"
        /// scheme as the property when no exchange id is stored.
        /// </summary>
        private static ClientType BuildClient(Client client)
        {
            ClientType pt = new ClientType();

            pt.ID = client.Num.ToString();
            pt.numerounique = client.Num.ToString();
            pt.refinterne = client.Numero;
            pt.exchangeid = client.Transim.ToString();
            if (client.Transim == 0)
            {
                string s = client.Num.ToString();
                while (s.Length < 10)
                    s = "0" + s;
                pt.exchangeid = "22" + s;
            }

            pt.adresse = client.Adresse1;
            pt.adresse2 = client.Adresse2;
            pt.cp = client.CodePostal;
            pt.ville = client.Ville;
            // The e-mail address is stored in the Telex field; import writes it back to the same
            // field.
            pt.email = client.Telex;
            pt.fax = client.Fax;
            pt.nom = client.Nom;
            pt.pays = client.Pays;
            pt.prenom1 = client.Prenom;
            pt.prenoms = client.Prenoms2;
            pt.profession = client.Profession;
            pt.qualite = client.Qualite;
            pt.teldom = client.TelephoneDomicile;
            pt.telport = client.Port;
            pt.telprof = client.TelephoneProfessionnel;
            // Only PersonnePhysique gives "P"; every other client type is sent as "M".
            pt.typeclient = client.Type == TypeClientWinnot.PersonnePhysique ? "P" : "M";
            pt.principalSpecified = false;

            return pt;
        }

        /// <summary>
        /// The act is looked up first; the case file is looked up only when no act was found, so at
        /// most one of the two is passed on. Returns false when neither exists, otherwise the
        /// result of the import.
        /// </summary>
        public static bool ImporterBien(string xmlFilename, decimal acteNum, decimal dosNum, string importRestrictions)
        {
            Acte acte = null;
            Dossier dos = null;
            if (acteNum > 0)
                acte = Acte.GetActe(acteNum);
            if (acte == null && dosNum > 0)
                dos = Dossier.GetDossier(dosNum);

            if (acte == null && dos == null)
                return false;
            return ImporterBien(xmlFilename, acte, dos, importRestrictions);
        }

        /// <summary>
        /// Imports one property document and returns true when it was handled, including when
        /// restrictions skip it. importRestrictions holds entries separated by ';', each
        /// "propertyId=clientId,clientId"; entries without exactly one '=' or with an empty
        /// property part are ignored.
        /// </summary>
        private static bool ImporterBien(string xmlFilename, Acte acte, Dossier dossier, string importRestrictions)
        {

            List<decimal> AllowedBienIds = null;
            List<decimal> AllowedClientIds = null;
            if (!string.IsNullOrEmpty(importRestrictions))
            {
                var restrictions = importRestrictions.Split(';');
                foreach (string restriction in restrictions)
                {
                    var restrict = restriction.Split('=');
                    if (restrict.Length == 2)
                    {
                        if (!string.IsNullOrEmpty(restrict[0]))
                        {
                            // Both lists are created together on the first valid entry; client ids
                            // from all entries go into one shared list and are not tied to their
                            // own property.
                            if (AllowedBienIds == null)
                                AllowedBienIds = new List<decimal>();
                            if (AllowedClientIds == null)
                                AllowedClientIds = new List<decimal>();
                            AllowedBienIds.Add(restrict[0].ToDecimal());
                            var clIds = restrict[1].Split(',');
                            foreach (string clId in clIds)
                            {
                                if (!string.IsNullOrEmpty(clId))
                                    AllowedClientIds.Add(clId.ToDecimal());
                            }
                        }
                    }
                }
            }
            // - Chargement du fichier XML TEMP
            EchangeTransim ex = LoadFromFile(xmlFilename);
            // A document without a bien element is rejected with false.
            if (ex.Bien == null)
                return false;

            // The id checked against the restrictions is ExchangeID, or ID when the document has
            // no ExchangeID.
            decimal importingBienTransimID = ex.Bien.ExchangeID == null ? ex.Bien.ID.ToDecimal() : ex.Bien.ExchangeID.ToDecimal();
            // With restrictions active, a property not in the list is skipped: the method returns
            // true without changing anything.
            if (AllowedBienIds != null)
            {
                if (AllowedBienIds == null || (AllowedBienIds != null && !AllowedBienIds.Contains(importingBienTransimID)))
                {
                    return true;
                }
            }

            Bien bien = null;
            // Example: "220000000345" drops the first two characters, leaving "0000000345", and
            // looks up local property 345. Any other id is looked up as a stored exchange id.
            if (ex.Bien.ExchangeID != null && ex.Bien.ExchangeID.Length == 12 && ex.Bien.ExchangeID.StartsWith("22"))
            {
                decimal winnotID = ex.Bien.ExchangeID.Substring(2).ToDecimal();
                bien = ZalsaRen.WinNotaires.Business.Bien.GetBien(winnotID);
                 
            }
            else
                bien = BienCollection.FindBienFromTransimId (ex.Bien.ExchangeID.ToDecimal());
            
            // A new property is created as LotissementManuel when copro is non and as MANUEL
            // otherwise.
            if (bien == null)
                bien = new Bien((ex.Bien.Copropriete.copro == BoolFr.non) ? TypeBien.LotissementManuel : TypeBien.MANUEL);
            // The full exchange id is stored, so a later export sends it unchanged instead of
            // building the padded form.
            bien.TransimID = ex.Bien.ExchangeID.ToDecimal();

            // Existing addresses are cleared so the imported address is the only one left.
            bien.Adresses.Clear();
            bien.Adresses.ImportAdresse(ex.Bien.Adresse, ex.Bien.Adresse2, ex.Bien.CodePostal, ex.Bien.Ville, "");
            // SousNature is preferred; Nature is used only when it is null or empty.
            bien.Genre = ex.Bien.SousNature;
            if (string.IsNullOrEmpty(bien.Genre))
                bien.Genre = ex.Bien.Nature;
            bien.CriteresDeRechercheRapide = ex.Bien.Description;
            bien.Texte = ex.Bien.TexteLot;
            bien.Daptn = ex.Bien.Prix;
            // '_' means no label and leaves the property's current label as it is.
            if (ex.Bien.EtiquetteClimat != DPETransim._)
                bien.EtiquetteClimat = (EnumEtiquetteClimat)(EnumTools.GetEnumFromXml(typeof(EnumEtiquetteClimat), ex.Bien.EtiquetteClimat.ToString()));
            if(ex.Bien.EtiquetteEnergie != DPETransim._)
                bien.EtiquetteEnergie = (EnumEtiquetteEnergie)(EnumTools.GetEnumFromXml(typeof(EnumEtiquetteEnergie), ex.Bien.EtiquetteEnergie.ToString()));

            // Lots are matched by number only on a property that already exists; unmatched lots
            // are created and added. Only a lot marked principal receives the document's details.
            if (ex.Bien.Copropriete != null && ex.Bien.Copropriete.copro == BoolFr.oui)
            {
                foreach (Lot_Type lt in ex.Bien.Copropriete.lot)
                {
                    Lot l = null;
                    if (!bien.IsNew() && bien.Lots != null)
                        l = bien.Lots.Find(f => f.Numero == lt.numero);
                    if (l == null)
                    {
                        l = new Lot(bien, false);
                        bien.Lots.Add(l);
                    }

                    l.Numero = lt.numero;
                    l.Nature = lt.nature;
                    if (lt.principal == BoolFr.oui)
                        l.DetailsPerval = ex.Bien.Details;

                }
            }
            else
            {
                // Without co-ownership, the details replace the property's only when the document
                // has some.
                if (ex.Bien.Details != null)
                    bien.DetailsPerval = ex.Bien.Details;
            }

            // The property is saved before its clients are imported and before it is added to the
            // act.
            bien.Save();

            if (ex.Bien.Clients != null)
            { 
                foreach (ClientType clt in ex.Bien.Clients)
                {
                    // Client filter id: exchangeid, or ID when exchangeid is empty; a null list
                    // means no restriction.
                    decimal currentClientTransimId = !string.IsNullOrEmpty(clt.exchangeid) ? clt.exchangeid.ToDecimal() : clt.ID.ToDecimal();
                    if (AllowedClientIds == null || (AllowedClientIds != null && AllowedClientIds.Contains(currentClientTransimId)))
                        ImporterClient(acte, dossier, clt, CodesVariableActe.Vendeurs);
                }
            }
            
            // Buyers go through the same filter and are attached under the buyers variable instead
            // of the sellers one.
            if (ex.Bien.Acquereurs != null)
            {
                foreach (ClientType clt in ex.Bien.Acquereurs)
                {
                    decimal currentClientTransimId = !string.IsNullOrEmpty(clt.exchangeid) ? clt.exchangeid.ToDecimal() : clt.ID.ToDecimal();
                    if (AllowedClientIds == null || (AllowedClientIds != null && AllowedClientIds.Contains(currentClientTransimId)))
                        ImporterClient(acte, dossier, clt, CodesVariableActe.Acquereurs);
                }
            }

            // The property is linked only to an act, and only when the act has a properties
            // variable that does not already hold it; the act is saved in either case. With a case
            // file the property is not linked.
            if (acte != null)
            {
                if (acte.Variables[CodesVariableActe.Biens] != null && !acte.Variables[CodesVariableActe.Biens].Biens.Contains(bien))
                {
                    acte.Variables[CodesVariableActe.Biens].Biens.Add(bien);
                    acte.Variables[CodesVariableActe.Biens].Biens.Save();
                }
                acte.Save();
            }

            return true;
        }

        /// <summary>
        /// Finds the client the same way as the property (padded "22" id to local id, otherwise the
        /// stored exchange id) or creates one, copies the exchange fields, saves it and links it.
        /// </summary>
        private static void ImporterClient(Acte acte, Dossier dossier, ClientType clt, CodesVariableActe type)
        {
            Client client = null;
            if (clt.exchangeid != null && clt.exchangeid.Length == 12 && clt.exchangeid.StartsWith("22"))
            {
                decimal winnotID = clt.exchangeid.Substring(2).ToDecimal();
                client = Client.GetClient(winnotID);
            }
            else
                client = ClientCollection.FindClientFromTransimId(clt.exchangeid.ToDecimal());
            
            if (client == null)
                client = new Client();

            // Titles are compared in upper case. "MONSIEUR ET MADAME" marks the client married and
            // leaves Type unchanged; the three single titles give PersonnePhysique; any other
            // value gives PersonneMorale.
            if (clt.qualite.ToUpper() == "MONSIEUR ET MADAME")
            {
                client.Qualite = "Monsieur";
                client.Situation = SituationMatrimonialeClient.Marie;
            }
            else if (clt.qualite.ToUpper() == "MONSIEUR"
                || clt.qualite.ToUpper() == "MADAME"
                || clt.qualite.ToUpper() == "MADEMOISELLE")
                client.Type = TypeClientWinnot.PersonnePhysique;
            else
                client.Type = TypeClientWinnot.PersonneMorale;

            client.Nom = clt.nom;
            client.Prenom = clt.prenom1;

            client.Qualite = clt.qualite;
            client.Ville = clt.ville;
            client.CodePostal = clt.cp;
            client.Adresse1 = clt.adresse;
            client.Adresse2 = clt.adresse2;
            client.TelephoneDomicile = clt.teldom;
            client.TelephoneProfessionnel = clt.telprof;
            client.Port = clt.telport;
            client.Fax = clt.fax;
            client.Telex = clt.email;
            client.Divers = clt.notes;
            // The full exchange id is stored as in the import of the property.
            client.Transim = clt.exchangeid.ToDecimal();
            // Country and country of birth are set to FRANCE without reading the document's
            // country.
            client.Pays = "FRANCE";
            client.PaysNaissance = "FRANCE";
            client.Save();

            // Linked under the act's sellers or buyers variable when it exists and does not
            // already hold the client. At most one of the act and the case file is non-null on the
            // public path.
            if (acte != null)
            {
                if (acte.Variables[type] != null && !acte.Variables[type].Clients.Contains(client))
                {
                    acte.Variables[type].Clients.Add(client);
                    acte.Variables[type].Clients.Save();
                }
            }

            if (dossier != null)
            {
                if (!dossier.Clients.Contains(client))
                {
                    dossier.Clients.Add(client);
                    dossier.Clients.Save();
                }
            }
        }

        /// <summary>
        /// Reads the whole file and renames the descriptif element to description only when it sits
        /// exactly between prix and textelot with CRLF and two-tab indentation; other layouts keep
        /// descriptif. The edited text is then deserialized.
        /// </summary>
        private static EchangeTransim LoadFromFile(string filename)
        {
            string content = File.ReadAllText(filename);
            content = content.Replace("</prix>\r\n\t\t<descriptif>", "</prix>\r\n\t\t<description>");
            content = content.Replace("</descriptif>\r\n\t\t<textelot>", "</description>\r\n\t\t<textelot>");
            return XmlSerialization.LoadFromString<EchangeTransim>(content, true);
        }

        [XmlElement("bien")]
        public BienType Bien { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }
    }
}
