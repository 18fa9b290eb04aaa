/*
 * Turns the parsed data-map tables into business objects and adds them to the importer's lists:
 * loans, guarantees, cancelled sureties, properties, questions, clients by role, couples,
 * servitudes and taxes. Most record kinds are resolved the same way: first the importer's object
 * cache, then a database lookup by ID, then (for some kinds) a new object. Only the fields present
 * in the source row overwrite values. Properties are read from entities when `_entities` is set
 * and from plain tables otherwise. `UpdateBien` then fills their cadastre, relative-effect and EDD
 * data, and child lots of a copropriété later receive their parent's data.
 */
using Ralbenex.Common.Core;
using Ralbenex.Common.Data;
using static Ralbenex.Common.Log;
using Ralbenex.Common.Query;
using Ralbenex.Common.Tools;
using Ralbenex.WinNotaires.Business;
using ZalsaRen.Common;
using ZalsaRen.Common.Exceptions;
using ZalsaRen.Common.Security;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    public partial class XmlDataMapImporter
    {
        /// <summary>
        /// Runs the import sections in a fixed order. Properties must be fully updated before the
        /// child-lot pass that copies parent data. The shared client list must be filled by the
        /// role passes before the conjoint pass searches it.
        /// </summary>
        private void BuildDataObjects()
        {
            // Loans are keyed by `Num`. The cache is searched first so a loan met earlier in the
            // same import is reused rather than loaded again. If neither the cache nor the
            // database has it, a new loan is created with that number.
            using (IEnumerator<XmlDataMapImporter.TableInfo> enumerator = this.tables.GetPrets().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.TableInfo current = enumerator.Current;
                    Creance creance = (Creance)null;
                    List<Creance> cachedObjects = this.GetCachedObjects<Creance>();
                    if (cachedObjects != null)
                        creance = cachedObjects.Find((Predicate<Creance>)(e => e.Num == current.ID));
                    if (creance == null)
                        creance = Creance.GetCreance(current.ID);
                    if (creance == null)
                        creance = new Creance()
                        {
                            Num = current.ID
                        };
                    // The object is cached before its fields are set, so later
                    // `GetCachedObjects<Creance>` calls return this same instance with its
                    // updates.
                    this.AddToCache((object)creance);
                    // An absent field leaves the loaded value untouched, so a partial row updates
                    // only the columns it carries.
                    if (current.FieldExists("pre_nature"))
                        creance.Nature = current.GetField("pre_nature");
                    if (current.FieldExists("pre_montan"))
                        creance.Montant = current.GetDecimalField("pre_montan");
                    // The duration is read as an integer and widened to decimal, so a fractional
                    // source value is handled by `GetIntField`, not kept as a decimal.
                    if (current.FieldExists("pre_duree"))
                        creance.Duree = (Decimal)current.GetIntField("pre_duree");
                    if (current.FieldExists("pre_taux"))
                        creance.Taux = current.GetDecimalField("pre_taux");
                    if (current.FieldExists("pre_eche1"))
                        creance.PremiereEcheance = current.GetDateField("pre_eche1");
                    if (current.FieldExists("pre_eche2"))
                        creance.DerniereEcheance = current.GetDateField("pre_eche2");
                    if (current.FieldExists("pre_mtech"))
                        creance.MontantEcheance = current.GetDecimalField("pre_mtech");
                    this.Prets.Add(creance);
                }
            }
            using (IEnumerator<XmlDataMapImporter.TableInfo> enumerator = this.tables.GetGaranties().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.TableInfo current = enumerator.Current;
                    Garantie garantie = (Garantie)null;
                    List<Garantie> cachedObjects = this.GetCachedObjects<Garantie>();
                    if (cachedObjects != null)
                        garantie = cachedObjects.Find((Predicate<Garantie>)(e => e.Num == current.ID));
                    if (garantie == null)
                        garantie = Garantie.GetGarantie(current.ID);
                    if (garantie == null)
                        garantie = new Garantie()
                        {
                            Num = current.ID
                        };
                    // Guarantees follow the same cache, database, then new-object sequence as
                    // loans, keyed by `Num`.
                    this.AddToCache((object)garantie);
                    if (current.FieldExists("mntaccess"))
                        garantie.MontantAccessoires = current.GetDecimalField("mntaccess");
                    if (current.FieldExists("mont_gar"))
                        garantie.Montant = current.GetDecimalField("mont_gar");
                    if (current.FieldExists("montrech"))
                        garantie.MontantRechargeable = current.GetDecimalField("montrech");
                    // The inscription date is parsed from raw text with `DateTime.TryParse` under
                    // the current culture. Text that does not parse leaves the existing date
                    // unchanged instead of failing the import.
                    if (current.FieldExists("date_inscr"))
                    {
                        string field = current.GetField("date_inscr");
                        DateTime result;
                        if (DateTime.TryParse(field, out result))
                            garantie.DateInscription = result;
                    }
                    this.Garanties.Add(garantie);
                }
            }
            // Cancelled sureties are matched on `Numero`, then looked up by ID, then by act
            // number.
            using (IEnumerator<XmlDataMapImporter.TableInfo> enumerator = this.tables.GetSuretesRadiees().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.TableInfo current = enumerator.Current;
                    Radact radact = (Radact)null;
                    List<Radact> cachedObjects = this.GetCachedObjects<Radact>();
                    if (cachedObjects != null)
                        radact = cachedObjects.Find((Predicate<Radact>)(e => e.Numero == current.ID));
                    if (radact == null)
                        radact = Radact.GetRadact(current.ID);
                    // Unlike loans and guarantees, no new `Radact` is created. A row matching
                    // neither lookup is skipped and never reaches `SuretesRadiees`.
                    if (radact == null)
                    {
                        radact = Radact.GetRadactFromActNum(current.ID);
                        if (radact == null)
                            continue;
                    }
                    this.AddToCache((object)radact);
                    if (current.FieldExists("rad_chle"))
                    {
                        string field = current.GetField("rad_chle");
                        DateTime result;
                        if (DateTime.TryParse(field, out result))
                            radact.ChDate = result;
                    }
                    if (current.FieldExists("rad_chcod"))
                        radact.ChCode = current.GetField("rad_chcod");
                    if (current.FieldExists("rad_t1an"))
                        radact.Type1Annee = current.GetField("rad_t1an");
                    if (current.FieldExists("rad_t1let"))
                        radact.Type1Lettre = current.GetField("rad_t1let");
                    if (current.FieldExists("rad_t1num"))
                        radact.Type1Numero = current.GetField("rad_t1num");
                    if (current.FieldExists("rad_t2dat"))
                    {
                        string field = current.GetField("rad_t2dat");
                        DateTime result;
                        if (DateTime.TryParse(field, out result))
                            radact.Type2Date = result;
                    }
                    // The registration amount is parsed with `Decimal.TryParse` on the raw text. A
                    // value that does not parse keeps the previous amount.
                    if (current.FieldExists("rad_mtinsc"))
                    {
                        Decimal result;
                        if (Decimal.TryParse(current.GetField("rad_mtinsc"), out result))
                            radact.MontantInscription = result;
                    }
                    if (current.FieldExists("rad_t2vol"))
                        radact.Type2Volume = current.GetField("rad_t2vol");
                    if (current.FieldExists("rad_t2num"))
                        radact.Type2Numero = current.GetField("rad_t2num");
                    this.SuretesRadiees.Add(radact);
                }
            }
            // Collects copropriété parent properties. They are kept out of `Immeubles` and used
            // only in the child-lot pass below to share their data.
            List<Bien> bienList = new List<Bien>();
            // A non-null `_entities` selects the entity-based path, with caching and `FindTable`
            // per entity. Otherwise properties come straight from `tables.GetBiens()`.
            if (this._entities != null)
            {
                using (IEnumerator<XmlDataMapImporter.Entity> enumerator = this.FindEntities("desaact").GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        XmlDataMapImporter.Entity entity = enumerator.Current;
                        // `FindTable` may return null. The property is then still cached and
                        // passed to `UpdateBien`, which skips field mapping but still runs the
                        // cadastre, relative-effect and EDD updates.
                        XmlDataMapImporter.TableInfo xmlData = this.FindTable("desaact", entity.ID);
                        Bien bien = (Bien)null;
                        List<Bien> cachedObjects = this.GetCachedObjects<Bien>();
                        if (cachedObjects != null)
                            bien = cachedObjects.Find((Predicate<Bien>)(e => e.Id == entity.ID));
                        if (bien == null)
                            bien = Bien.GetBien(entity.ID);
                        if (bien == null)
                        {
                            bien = new Bien();
                            bien.Id = entity.ID;
                            if (xmlData != null)
                                bien.IsCopropriete = xmlData.ConjointOf > Decimal.Zero;
                        }
                        this.AddToCache((object)bien);
                        this.UpdateBien(bien, xmlData);
                        // The `Contains` checks keep a property that appears under several
                        // entities from being listed twice.
                        if (bien.IsCopropriete)
                        {
                            if (!bienList.Contains(bien))
                                bienList.Add(bien);
                        }
                        else if (!this.Immeubles.Contains(bien))
                            this.Immeubles.Add(bien);
                    }
                }
            }
            else
            {
                // The table path does not use the object cache. Each row is loaded from the
                // database or created new, then updated.
                foreach (XmlDataMapImporter.TableInfo biene in this.tables.GetBiens())
                {
                    Bien bien = Bien.GetBien(biene.ID);
                    if (bien == null)
                    {
                        bien = new Bien();
                        bien.Id = biene.ID;
                    }
                    Bien immeuble = bien;
                    this.UpdateBien(immeuble, biene);
                    if (immeuble.IsCopropriete && !bienList.Contains(immeuble))
                        bienList.Add(immeuble);
                    else if (!this.Immeubles.Contains(immeuble))
                        this.Immeubles.Add(immeuble);
                }
                // Second pass over the same rows. Each positive `ConjointOf` names another
                // property that is loaded. If it is a child lot of a copropriété and not yet
                // listed, it is added to `Immeubles`, so the lot pass below can reach it.
                foreach (XmlDataMapImporter.TableInfo biene in this.tables.GetBiens())
                {
                    if (biene.ConjointOf > Decimal.Zero)
                    {
                        Bien bien = Bien.GetBien(biene.ConjointOf);
                        if (bien != null && bien.IsFilleCopropriete && !this.Immeubles.Contains(bien))
                            this.Immeubles.Add(bien);
                    }
                }
            }
            // For every child lot in `Immeubles`, finds the parent property whose `Id` equals the
            // lot's `CoproprieteMereNum`. It then copies the parent's copropriété, EDDs, relative
            // effects and cadastres onto the lot.
            foreach (Bien bien in this.Immeubles)
            {
                if (bien.IsFilleCopropriete)
                {
                    foreach (Bien coproBien in bienList)
                    {
                        if (bien.CoproprieteMereNum == coproBien.Id)
                        {
                            // The parent's EDDs are read before `bien.Copropriete` is replaced.
                            // They are then set on the new copropriété object only if there is at
                            // least one.
                            IEnumerable<Edd> edds = (IEnumerable<Edd>)null;
                            if (coproBien.Copropriete != null)
                                edds = coproBien.Copropriete.GetEDDs();
                            bien.Copropriete = Copropriete.GetCopropriete(coproBien);
                            if (edds != null && edds.Count<Edd>() > 0)
                                bien.Copropriete.SetExternalEddList(edds);
                            // The lot receives the very same list instance as the parent when the
                            // parent has relative effects, or when the bible is "BOR" even with an
                            // empty list. Otherwise both parent and lot are cleared to null.
                            if (coproBien.EffetsRelatifs != null && (coproBien.EffetsRelatifs.Any<EffetRelatif>() || this.Bible == "BOR"))
                            {
                                bien.EffetsRelatifs = coproBien.EffetsRelatifs;
                            }
                            else
                            {
                                coproBien.EffetsRelatifs = (IList<EffetRelatif>)null;
                                bien.EffetsRelatifs = (IList<EffetRelatif>)null;
                            }
                            // Cadastres follow the same rule without the bible exception. A
                            // non-empty parent list is shared by reference, and an empty or
                            // missing one sets both to null.
                            if (coproBien.Cadastres != null && coproBien.Cadastres.Count > 0)
                            {
                                bien.Cadastres = coproBien.Cadastres;
                            }
                            else
                            {
                                coproBien.Cadastres = (IList<Cadastre>)null;
                                bien.Cadastres = (IList<Cadastre>)null;
                            }
                        }
                    }
                }
            }
            // Every field of every question row becomes a question entry. When a field name
            // repeats, the first value read is kept and later ones are ignored.
            foreach (XmlDataMapImporter.TableInfo question in this.tables.GetQuestions())
            {
                foreach (XmlDataMapImporter.FieldInfo field in question.Fields)
                {
                    if (!this.Questions.ContainsKey(field.Name))
                        this.Questions.Add(field.Name, field.Value);
                }
            }
            // Shared list of every client built in the four role passes, in order: lenders,
            // sellers, buyers, guarantors. It is passed to each `BuildClient` call and grows after
            // each non-null result, and the conjoint pass later searches it.
            List<Client> list = new List<Client>();
            foreach (XmlDataMapImporter.TableInfo preteur in this.tables.GetPreteurs())
            {
                Client client = this.BuildClient(preteur, list);
                if (client != null)
                {
                    list.Add(client);
                    this.Preteurs.Add(client);
                }
            }
            // A null result from `BuildClient` leaves the client out of both the shared list and
            // the role list.
            foreach (XmlDataMapImporter.TableInfo vendeur in this.tables.GetVendeurs())
            {
                Client client = this.BuildClient(vendeur, list);
                if (client != null)
                {
                    list.Add(client);
                    this.Vendeurs.Add(client);
                }
            }
            foreach (XmlDataMapImporter.TableInfo acquereur in this.tables.GetAcquereurs())
            {
                Client client = this.BuildClient(acquereur, list);
                if (client != null)
                {
                    list.Add(client);
                    this.Acquereurs.Add(client);
                }
            }
            foreach (XmlDataMapImporter.TableInfo caution in this.tables.GetCautions())
            {
                Client client = this.BuildClient(caution, list);
                if (client != null)
                {
                    list.Add(client);
                    this.Cautions.Add(client);
                }
            }
            // For a "SUC" bible, clients are built into a separate list that is not merged into
            // the shared list. Each client's file role then decides how it is classified.
            if (this.Bible.EqualsIgnoreCase("SUC"))
            {
                List<Client> clientList = new List<Client>();
                foreach (XmlDataMapImporter.TableInfo client1 in this.tables.GetClients())
                {
                    Client client = this.BuildClient(client1, clientList);
                    if (client != null)
                        clientList.Add(client);
                }
                foreach (Client client in clientList)
                {
                    string roleDossier = this.GetRoleDossier(client);
                    // A client with role "ECACQ" becomes an heir unless marked as renouncing. A
                    // client with role "ECVND" becomes a deceased. The two tests are independent
                    // and case-insensitive.
                    if (roleDossier.EqualsIgnoreCase("ECACQ") && !this.IsRenoncant(client))
                        this.Heritiers.Add(client);
                    if (roleDossier.EqualsIgnoreCase("ECVND"))
                        this.Defunts.Add(client);
                }
            }
            // Each conjoint row links two client numbers. Both must resolve in the shared list and
            // both must have a `Concubin` record before the two are linked to each other.
            // Otherwise the row changes nothing.
            foreach (XmlDataMapImporter.TableInfo table in this.tables.GetConjoints())
            {
                Client client1 = FindClient(list, table.LinkIDNum);
                Concubin concubin1 = (Concubin)null;
                if (client1 != null)
                    concubin1 = Concubin.GetConcubin(client1.Num);
                Client client2 = FindClient(list, table.LinkID2Num);
                Concubin concubin2 = (Concubin)null;
                if (client2 != null)
                    concubin2 = Concubin.GetConcubin(client2.Num);
                if (concubin1 != null && concubin2 != null)
                {
                    ((Client)concubin1).Conjoint = concubin2;
                    ((Client)concubin2).Conjoint = concubin1;
                }
            }
            // Servitudes are matched on `Numero`, then by ID, then by act number. No new object is
            // created, so an unmatched row is skipped.
            using (IEnumerator<XmlDataMapImporter.TableInfo> enumerator = this.tables.GetServitudes().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.TableInfo current = enumerator.Current;
                    Servact servact = (Servact)null;
                    List<Servact> cachedObjects = this.GetCachedObjects<Servact>();
                    if (cachedObjects != null)
                        servact = cachedObjects.Find((Predicate<Servact>)(e => e.Numero == current.ID));
                    if (servact == null)
                        servact = Servact.GetServact(current.ID);
                    if (servact == null)
                    {
                        servact = Servact.GetServactFromActNum(current.ID);
                        if (servact == null)
                            continue;
                    }
                    this.AddToCache((object)servact);
                    if (current.FieldExists("SRA_TITRE"))
                        servact.Titre = current.GetField("SRA_TITRE");
                    if (current.FieldExists("SRA_MNT"))
                        servact.Montant = current.GetDecimalField("SRA_MNT");
                    if (current.FieldExists("SRA_TYPE"))
                        servact.Type = current.GetDecimalField("SRA_TYPE");
                    if (current.FieldExists("SRA_TYPFIC"))
                        servact.TypeFicheServitude = current.GetDecimalField("SRA_TYPFIC");
                    if (current.FieldExists("SRA_TYPMON"))
                        servact.TypeMontant = current.GetDecimalField("SRA_TYPMON");
                    this.Servitudes.Add(servact);
                }
            }
            // Tax rows are reused from the cache or loaded by ID only. A row with no existing
            // record is skipped, since no new `TaxeDroi` is created.
            using (IEnumerator<XmlDataMapImporter.TableInfo> enumerator = this.tables.GetTaxesDroits().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.TableInfo current = enumerator.Current;
                    ZalsaRen.WinNotaires.Business.TaxeDroi taxeDroi = (ZalsaRen.WinNotaires.Business.TaxeDroi)null;
                    List<ZalsaRen.WinNotaires.Business.TaxeDroi> cachedObjects = this.GetCachedObjects<ZalsaRen.WinNotaires.Business.TaxeDroi>();
                    if (cachedObjects != null)
                        taxeDroi = cachedObjects.Find((Predicate<ZalsaRen.WinNotaires.Business.TaxeDroi>)(e => e.Num == current.ID));
                    if (taxeDroi == null)
                        taxeDroi = ZalsaRen.WinNotaires.Business.TaxeDroi.GetTaxeDroi(current.ID);
                    if (taxeDroi == null)
                        continue;
                    this.AddToCache((object)taxeDroi);
                    if (current.FieldExists("TDLIB"))
                        taxeDroi.Libelle = current.GetField("TDLIB");
                    if (current.FieldExists("TDSRANUM"))
                        taxeDroi.SraNum = current.GetDecimalField("TDSRANUM");
                    if (current.FieldExists("TDACTNUM"))
                        taxeDroi.ActNum = current.GetDecimalField("TDACTNUM");
                    if (current.FieldExists("TDASS"))
                        taxeDroi.Assiette = current.GetDecimalField("TDASS");
                    if (current.FieldExists("TDTAXE"))
                        taxeDroi.Taxe = current.GetDecimalField("TDTAXE");
                    if (current.FieldExists("TDTAUX"))
                        taxeDroi.Taux = current.GetDecimalField("TDTAUX");
                    // `TDTYPE` is read as an integer, unlike the other numeric tax fields, which
                    // are read as decimals.
                    if (current.FieldExists("TDTYPE"))
                        taxeDroi.TypTax = current.GetIntField("TDTYPE");
                    this.TaxesDroits.Add(taxeDroi);
                }
            }
        }
        /// <summary>
        /// Loads the act on each call and returns the client's role in that act's file. It returns
        /// an empty string when the act, the client-file link or the role is missing, so callers
        /// can compare it without a null check.
        /// </summary>
        private string GetRoleDossier(Client client)
        {
            Acte acte = Acte.GetActe(this.ActeNum);
            if (acte == null)
                return string.Empty;
            return Cliados.GetCliados(client.Num, acte.Dosnum)?.RoleDossier ?? string.Empty;
        }
        /// <summary>
        /// The renouncing flag is consulted only when the client-file link has a non-empty
        /// `Varcode`. Without a link or code the client is treated as not renouncing.
        /// </summary>
        private bool IsRenoncant(Client client)
        {
            Acte acte = Acte.GetActe(this.ActeNum);
            if (acte == null)
                return false;
            Cliados cliados = Cliados.GetCliados(client.Num, acte.Dosnum);
            if (cliados != null && !string.IsNullOrEmpty(cliados.Varcode))
                return cliados.Varrenonc;
            return false;
        }
        /// <summary>
        /// Handles married clients whose conjoint's address differs in any of postal code, city or
        /// either address line, compared case-insensitively. If no data-map row with that client's
        /// ID carries a `cliadres1` field, the client's four address fields are blanked. For
        /// example, client 42 whose spouse lives in another city, with no row for 42 holding
        /// `cliadres1`, ends with an empty address.
        /// </summary>
        private void CheckAndProcessAdressOfCouple(IEnumerable<Client> clients, IEnumerable<XmlDataMapImporter.TableInfo> datamapClients)
        {
            foreach (Client client in clients)
            {
                if (!(client.Conjoint == null) && client.Situation == SituationMatrimonialeClient.Marie && (!string.Equals(((Client)client.Conjoint).CodePostal, client.CodePostal, StringComparison.OrdinalIgnoreCase) || !string.Equals(((Client)client.Conjoint).Ville, client.Ville, StringComparison.OrdinalIgnoreCase) || (!string.Equals(((Client)client.Conjoint).Adresse1, client.Adresse1, StringComparison.OrdinalIgnoreCase) || !string.Equals(((Client)client.Conjoint).Adresse2, client.Adresse2, StringComparison.OrdinalIgnoreCase))))
                {
                    string clinum = client.Num.ToString();
                    if (datamapClients.Where<XmlDataMapImporter.TableInfo>((Func<XmlDataMapImporter.TableInfo, bool>)(table =>
                     {
                         if (table.FieldExists("cliadres1"))
                             return string.Equals(table.ID.ToString(), clinum, StringComparison.Ordinal);
                         return false;
                     })).Count<XmlDataMapImporter.TableInfo>() == 0)
                    {
                        client.Ville = string.Empty;
                        client.Adresse1 = string.Empty;
                        client.CodePostal = string.Empty;
                        client.Adresse2 = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Copies source fields onto any object by reflection. `DataMapTools.GetDataMapFields`
        /// supplies, for each mapped property, the property name and the source field name.
        /// Properties that are missing, have no public setter, or have no matching field are left
        /// unchanged.
        /// </summary>
        public void UpdateDataMapObject(object datamapobject, XmlDataMapImporter.TableInfo src)
        {
            Type type = datamapobject.GetType();
            List<KeyValuePair<string, DataMapFieldAttribute>> dataMapFields = DataMapTools.GetDataMapFields(datamapobject);
            foreach (KeyValuePair<string, DataMapFieldAttribute> keyValuePair in dataMapFields)
            {
                string member = keyValuePair.Value.Member;
                // `NonPublic` lets the lookup find non-public properties. The no-argument
                // `GetSetMethod()` returns only a public setter, so properties with a non-public
                // setter are skipped.
                PropertyInfo property = type.GetProperty(member, BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property != (PropertyInfo)null && property.GetSetMethod() != (MethodInfo)null)
                {
                    DataMapFieldAttribute mapFieldAttribute = keyValuePair.Value;
                    if (src.FieldExists(mapFieldAttribute.Field))
                    {
                        object obj;
                        // The order of the reader tests matters.
                        // `IsAssignableFrom(typeof(Decimal))` is also true for types that accept a
                        // decimal, such as `object` or `decimal?`, so those properties are filled
                        // by the decimal reader before the int and date tests are reached.
                        if (property.PropertyType.IsAssignableFrom(typeof(Decimal)))
                            obj = (object)src.GetDecimalField(mapFieldAttribute.Field);
                        else if (property.PropertyType.IsAssignableFrom(typeof(int)))
                            obj = (object)src.GetIntField(mapFieldAttribute.Field);
                        else if (property.PropertyType.IsAssignableFrom(typeof(DateTime)))
                            obj = (object)src.GetDateField(mapFieldAttribute.Field);
                        else
                            obj = (object)src.GetField(mapFieldAttribute.Field);
                        // A value that was read is converted to the exact property type. A null
                        // value becomes an empty string for string properties and stays null
                        // otherwise; the name test matches `String` because it ignores case.
                        if (obj != null)
                            obj = Convert.ChangeType(obj, property.PropertyType);
                        else if (property.PropertyType.Name.Equals("string", StringComparison.OrdinalIgnoreCase))
                            obj = (object)string.Empty;
                        // String results are trimmed, so padded source text does not reach the
                        // object.
                        if (obj is string)
                            obj = (object)(obj as string).Trim();
                        property.SetValue(datamapobject, obj, (object[])null);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing for a null property. A null source skips only the field mapping, and the
        /// cadastre, relative-effect and EDD updates still run in that order.
        /// </summary>
        private void UpdateBien(Bien desaact, XmlDataMapImporter.TableInfo src)
        {
            if (desaact == null)
                return;
            if (src != null)
                this.UpdateDataMapObject((object)desaact, src);
            this.UpdateCadastres(desaact);
            this.UpdateEffetsRelatifs(desaact);
            this.UpdateEdds(desaact);
        }
        /// <summary>
        /// Applies only on the entity path and only when the property has a copropriété. The EDD
        /// cache is filled from this property's EDDs only when no `Edd` is cached yet.
        /// </summary>
        private void UpdateEdds(Bien desaact)
        {
            if (this._entities == null)
                return;
            if (desaact.Copropriete == null)
                return;
            List<Edd> edds = this.GetCachedObjects<Edd>();
            if (edds == null)
            {
                edds = new List<Edd>(desaact.Copropriete.GetEDDs());
                this.AddObjectsToCache((IList)edds);
            }
            EddCollection eddCollection = new EddCollection(desaact);
            // A child lot looks up EDD entities under its parent's number, so the lot and its
            // parent read the same EDD entries.
            decimal num = desaact.Id;
            if (desaact.IsFilleCopropriete)
                num = desaact.CoproprieteMereNum;
            using (IEnumerator<XmlDataMapImporter.Entity> enumerator = this.FindEntities("edd", num).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    XmlDataMapImporter.Entity entity = enumerator.Current;
                    Edd edd = edds.Find((Predicate<Edd>)(e => e.Id == entity.ID));
                    if (edd == null)
                        edd = Edd.GetEdd(entity.ID);
                    if (edd == null)
                    {
                        // An EDD found neither in the cache nor the database is created as
                        // ordinary with a modificative formality. A non-empty role below overrides
                        // both.
                        edd = new Edd(desaact, TypeEdd.Ordinaire);
                        edd.BienId = desaact.Id;
                        edd.Id = entity.ID;
                        edd.TypeFormalite = TypeFormalite.Modificative;
                    }
                    if (!string.IsNullOrEmpty(entity.Role))
                    {
                        // The role packs two values. The tens decide ordinary versus modificative
                        // and the units give the formality. For example, "13" gives modificative
                        // with formality 3, "4" gives ordinary with formality 4, and a unit digit
                        // of 9 is mapped to `UsageEcrit2`.
                        int role = entity.Role.ToInteger();
                        bool isModificatif = role >= 10;
                        int formalite = role % 10;
                        edd.TypeEDD = isModificatif ? TypeEdd.Modificatif : TypeEdd.Ordinaire;
                        edd.TypeFormalite = (TypeFormalite)formalite;
                        if (formalite == 9)
                            edd.TypeFormalite = TypeFormalite.UsageEcrit2;
                    }
                    XmlDataMapImporter.TableInfo xmlData = this.FindTable("edd", entity.ID);
                    if (xmlData != null)
                        this.UpdateDataMapObject((object)edd, xmlData);
                    // The EDD text is looked up only when the formality is `Modificative`,
                    // `UsageEcrit2` or `Syndicaliste`. An empty lookup keeps any existing text.
                    if (!(edd.TypeFormalite != TypeFormalite.Modificative && edd.TypeFormalite != TypeFormalite.UsageEcrit2) || edd.TypeFormalite == TypeFormalite.Syndicaliste)
                    {
                        string text = this.FindText("EDD", "EDD_TEXTE", entity.ID);
                        if (!string.IsNullOrEmpty(text))
                            edd.Texte = text;
                    }
                    if (!eddCollection.Contains(edd))
                        ((DatabaseCollection<Edd>)eddCollection).Add(edd);
                }
            }
            // The copropriété's EDD list is replaced by the collection built here, which holds
            // only the EDDs named by entities for this property.
            desaact.Copropriete.SetExternalEddList((IEnumerable<Edd>)eddCollection);
        }
        /// <summary>
        /// Rebuilds a property's relative effects. For a child lot, new effects are attached to the
        /// parent property and looked up under the parent's number, while `BienId` still records
        /// the lot's own ID.
        /// </summary>
        private void UpdateEffetsRelatifs(Bien desaact)
        {
            Bien bien = desaact;
            if (desaact.IsFilleCopropriete && desaact.Copropriete != null)
                bien = desaact.Copropriete.CoproprieteMere;
            decimal num = desaact.Id;
            if (desaact.IsFilleCopropriete)
                num = desaact.CoproprieteMereNum;
            List<EffetRelatif> effetRelatifList = new List<EffetRelatif>();
            if (this._entities != null)
            {
                // When no `EffetRelatif` is cached yet, the cache is filled from this property's
                // current list, so later properties search that set.
                List<EffetRelatif> er = this.GetCachedObjects<EffetRelatif>();
                if (er == null)
                {
                    er = new List<EffetRelatif>((IEnumerable<EffetRelatif>)desaact.EffetsRelatifs);
                    this.AddObjectsToCache((IList)er);
                }
                using (IEnumerator<XmlDataMapImporter.Entity> enumerator = this.FindEntities("desefr", num).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        XmlDataMapImporter.Entity entity = enumerator.Current;
                        XmlDataMapImporter.TableInfo xmlData = this.FindTable("desefr", entity.ID);
                        EffetRelatif effetRelatif = er.Find((Predicate<EffetRelatif>)(e => e.Id == entity.ID));
                        if (effetRelatif == null)
                            effetRelatif = EffetRelatif.GetEffetRelatif(entity.ID);
                        if (effetRelatif == null)
                        {
                            effetRelatif = new EffetRelatif(bien);
                            effetRelatif.BienId = desaact.Id;
                            effetRelatif.Id = entity.ID;
                            effetRelatif.Type = EffetRelatifStructureType.Type3;
                        }
                        if (!string.IsNullOrEmpty(entity.Role))
                        {
                            // A role of 1 or 2 selects structure type 1 or 2, and any other number
                            // gives type 3. With an empty role, the type is taken from the fields
                            // present further down.
                            switch (entity.Role.ToInteger())
                            {
                                case 1:
                                    effetRelatif.Type = EffetRelatifStructureType.Type1;
                                    break;
                                case 2:
                                    effetRelatif.Type = EffetRelatifStructureType.Type2;
                                    break;
                                default:
                                    effetRelatif.Type = EffetRelatifStructureType.Type3;
                                    break;
                            }
                        }
                        if (xmlData != null)
                        {
                            this.UpdateDataMapObject((object)effetRelatif, xmlData);
                            // Without a role, the type follows from the fields present. A year
                            // field means type 1, a volume field means type 2, and anything else
                            // type 3.
                            if (string.IsNullOrEmpty(entity.Role))
                            {
                                if (xmlData.FieldExists("efr_annee"))
                                    effetRelatif.Type = EffetRelatifStructureType.Type1;
                                else if (xmlData.FieldExists("efr_volume"))
                                    effetRelatif.Type = EffetRelatifStructureType.Type2;
                                else
                                    effetRelatif.Type = EffetRelatifStructureType.Type3;
                            }
                            if (xmlData.FieldExists("efr_texte"))
                                effetRelatif.Texte = xmlData.GetField("efr_texte");
                        }
                        else
                        {
                            // Without a source table, the text is looked up separately and
                            // converted with `RtfTools.Winnot2Txt`. Text from a table row is
                            // stored as read.
                            string text = this.FindText("DESEFR", "EFR_TEXTE", entity.ID);
                            if (!string.IsNullOrEmpty(text))
                                effetRelatif.Texte = RtfTools.Winnot2Txt(text);
                        }
                        effetRelatifList.Add(effetRelatif);
                    }
                }
                // On the entity path the list is always replaced, even when empty, so effects no
                // longer named by an entity are dropped.
                desaact.EffetsRelatifs = (IList<EffetRelatif>)effetRelatifList;
            }
            else
            {
                // The table path maps each field explicitly rather than by reflection, and loads
                // effects from the database without using the cache.
                foreach (XmlDataMapImporter.TableInfo efrRelatif in this.tables.GetEffetsRelatifs(num))
                {
                    EffetRelatif effetRelatif = EffetRelatif.GetEffetRelatif(efrRelatif.ID);
                    if (effetRelatif == null)
                    {
                        effetRelatif = new EffetRelatif(bien);
                        effetRelatif.BienId = desaact.Id;
                        effetRelatif.Id = efrRelatif.ID;
                    }
                    EffetRelatif effr = effetRelatif;
                    if (efrRelatif.FieldExists("efr_annee"))
                        effr.Type = EffetRelatifStructureType.Type1;
                    else if (efrRelatif.FieldExists("efr_volume"))
                        effr.Type = EffetRelatifStructureType.Type2;
                    else
                        effr.Type = EffetRelatifStructureType.Type3;
                    if (efrRelatif.FieldExists("efr_annee"))
                        effr.Annee = efrRelatif.GetIntField("efr_annee");
                    if (efrRelatif.FieldExists("efr_lettre"))
                        effr.Lettre = efrRelatif.GetField("efr_lettre");
                    if (efrRelatif.FieldExists("efr_numenl"))
                        effr.NumeroEnliassement = efrRelatif.GetIntField("efr_numenl");
                    if (efrRelatif.FieldExists("efr_date"))
                        effr.Date = efrRelatif.GetDateField("efr_date");
                    if (efrRelatif.FieldExists("efr_volume"))
                        effr.Volume = efrRelatif.GetDecimalField("efr_volume");
                    if (efrRelatif.FieldExists("efr_numvol"))
                        effr.NumeroVolume = efrRelatif.GetDecimalField("efr_numvol");
                    if (efrRelatif.FieldExists("efr_texte"))
                        effr.Texte = efrRelatif.GetField("efr_texte");
                    effetRelatifList.Add(effr);
                }
                // When no rows are found the existing list is kept. The entity path above replaces
                // it with an empty list instead.
                if (effetRelatifList.Count <= 0)
                    return;
                desaact.EffetsRelatifs = (IList<EffetRelatif>)effetRelatifList;
            }
        }
    }
}
