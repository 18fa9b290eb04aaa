/*
 * Builds DepotActeVente deposit objects for three kinds of filing (sale, servitude and
 * rectification) from data this importer has already loaded, such as price, notary name, buyers,
 * sellers, properties, servitudes, clauses and taxes. The sale import adds buyers, then
 * properties, payment methods, sellers, servitudes, the disposant and beneficiaire, the
 * multidisposition flag and finally taxes; that order matters because property rights are matched
 * against buyers already added, and sellers are pushed into properties already created. The
 * servitude import builds properties and parties through the servitude step instead. The
 * rectification import copies its parties and properties from a RegulElement and reuses the RIB of
 * the deposit already sent. FillModalitePaiement turns clause codes found by ClauseExists into
 * payment methods.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    using Ralbenex.Common.Tools.Collections;
    using Ralbenex.WinNotaires.Business;
    using Ralbenex.WinNotaires.Common.Teleactes;
    using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;
    using Ralbenex.WinNotaires.Teleactes.Business.Depots;
    using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
    using Ralbenex.WinNotaires.Teleactes.Common;
    using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
    using Ralbenex.WinNotaires.Teleactes.Common.Depot;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using ZalsaRen.WinNotaires.Common;

    /// <summary>
    /// Classe permettant de convertir un fichier XmlDatamap généré par Planète Notaire en objet de type ActeVente.
    /// </summary>
    public partial class XmlDataMapImporter
    {
        #region Public methods
        /// <summary>
        /// Imports the << depot acte vente.
        /// </summary>
        /// <param name="xmlDataMap">The XML data map.</param>
        /// <param name="chPrincipale">The ch principale.</param>
        /// <returns></returns>
        public DepotActeVente ImportDepotActeVente(string xmlDataMap, CodeSages chPrincipale)
        {
            // The price of the property share wins; only an exact zero falls back to the overall
            // sale price. For example, a share price of 0 and a sale price of 150000 give
            // PrixTransaction 150000, while any non-zero share price is kept as it is.
            var montant = GetPrixVentePartieImmeuble();
            if (montant == 0)
                montant = GetPrixVente();
            var depot = new DepotActeVente
            {
                Redacteur = { Nom = GetNomNotaire() },
                PrixVente =
                {
                    PrixTransaction = montant,
                    ChargeAugmentative = GetChargesAugmentatives()
                }
            };

            // Date de l'acte le cas echeant
            depot.DepotActeDeVente.Formalite.DateActe = GetDateActe();

            // Buyers must be added before AddBiensToDepotActe, which receives depot.Acquereurs to
            // link acquirer rights to parties by Identifiant. With quality B the property
            // collection passed here is not touched.
            AddClientsToDepotActe(depot.ImmeubleActeCollection, Acquereurs, depot.AjouterAcquereur, Enum_Qualite_intervention.B);

            // Description des immeubles
            depot.CodeSages = AddBiensToDepotActe(Immeubles, depot.ImmeubleActeCollection, depot.Acquereurs, chPrincipale);

            // Traitement des bibles
            FillModalitePaiement(depot, Bible);

            // Sellers are added after the properties exist, because for quality D every
            // ImmeubleActe already in the collection gets each seller's number in its
            // VendeurCollection. Properties added later would have no sellers.
            AddClientsToDepotActe(depot.ImmeubleActeCollection, Vendeurs, depot.AjouterVendeur, Enum_Qualite_intervention.D);
            // In a sale, servitudes are added with the flag false and no buyer or seller lists,
            // since the parties are already on the deposit.
            AddServitudesToDepotActe(Servitudes, depot, Immeubles, false, null, null);

            // Disposant beneficiaire
            depot.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(depot.Vendeurs);
            depot.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(depot.Acquereurs);
            // Called only after both the disposant and the beneficiaire have been assigned from
            // the seller and buyer lists.
            depot.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();

            // Multidisposition
            depot.DepotActeDeVente.Formalite.Multidisposition = IsMultidisposition(ActeNum);

            // Taxes and duties are added last, once all parties and properties are on the deposit.
            AddTaxesDroits(depot, TaxesDroits, ActeNum);
            
            return depot;
        }
        /// <summary>
        /// Determine s'il y a plusieurs propriétaires.
        /// </summary>
        /// <param name="actNum"></param>
        /// <returns></returns>
        public static bool IsMultidisposition(decimal actNum)
        {
            // The act counts as multidisposition when it has at least one AOP record or at least
            // one servitude record. A null collection from either lookup counts as none, so two
            // null results give false.
            var aops = AopActCollection.FromActNum(actNum);
            var aopMultipleCilients = aops != null && aops.Any();
            var servitudes = ServactCollection.FromActNum(actNum);
            var servitudesMultipleClients = servitudes != null && servitudes.Any();
            return aopMultipleCilients || servitudesMultipleClients;
        }

        /// <summary>
        /// Imports the << depot servitude.
        /// </summary>
        /// <param name="xmlDataMap">The XML data map.</param>
        /// <returns></returns>
        public DepotActeVente ImportDepotServitude(string xmlDataMap)
        {
            var montant = GetPrixVentePartieImmeuble();
            if (montant == 0)
                montant = GetPrixVente();
            var depot = new DepotActeVente
            {
                Redacteur = { Nom = GetNomNotaire() },
                PrixVente =
                {
                    PrixTransaction = montant,
                    ChargeAugmentative = GetChargesAugmentatives()
                }
            };

            // Date de l'acte le cas echeant
            depot.DepotActeDeVente.Formalite.DateActe = GetDateActe();
            // Unlike the sale import, properties, buyers and sellers come in through the servitude
            // step (flag true, with both client lists). The SAGES code is then derived from the
            // raw XML rather than from the properties.
            AddServitudesToDepotActe(Servitudes, depot, Immeubles, true, Acquereurs, Vendeurs);
            depot.UpdateCodeSages(xmlDataMap);

            // Traitement des bibles
            FillModalitePaiement(depot, Bible);

            // Disposant beneficiaire
            depot.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(depot.Vendeurs);
            depot.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(depot.Acquereurs);
            depot.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();

            AddTaxesDroits(depot, TaxesDroits, ActeNum);

            return depot;
        }

        /// <summary>
        /// Imports the rectification deposit.
        /// </summary>
        /// <param name="regulElement">The regul element.</param>
        /// <param name="xmlDataMap">The XML data map.</param>
        /// <returns></returns>
        public DepotActeVente ImportAttr(RegulElement regulElement, string xmlDataMap)
        {
            // Same price rule as the other imports: a zero share price falls back to the overall
            // sale price.
            var montant = GetPrixVentePartieImmeuble();
            if (montant == 0)
                montant = GetPrixVente();
            var depot = new DepotActeVente
            {
                Redacteur = { Nom = GetNomNotaire() },
                PrixVente =
                {
                    PrixTransaction = montant,
                    ChargeAugmentative = GetChargesAugmentatives()
                },
                ReguLElement = regulElement
            };

            // Depot parent
            depot.NumeroMere = regulElement.DepotBase.NumeroDocument;

            // Date de l'acte le cas echeant
            depot.DepotActeDeVente.Formalite.DateActe = GetDateRectif();

            // Parties and properties are not read from the importer data but rebuilt from the
            // rectification element. Each one is added as the result of its Clone() call rather
            // than as the element's own instance.
            depot.Acquereurs = new PartiesActeCollection();
            foreach (var pa in regulElement.ElementsAModifierDepot.Acquereurs)
                depot.Acquereurs.Add((PartiesActe)pa.Clone());

            depot.ImmeubleActeCollection = new ImmeubleActeCollection();
            foreach (var pa in regulElement.ElementsAModifierDepot.Biens)
                depot.ImmeubleActeCollection.Add(pa.Clone());

            // The SAGES code is taken from the rectified deposit's info instead of being
            // recomputed from properties.
            depot.CodeSages = regulElement.InfoDepot.CodeSages;

            // Traitement des bibles
            FillModalitePaiement(depot, Bible);

            depot.Vendeurs = new PartiesActeCollection();

            foreach (var pa in regulElement.ElementsAModifierDepot.Vendeurs)
                depot.Vendeurs.Add((PartiesActe)pa.Clone());

            // Disposant beneficiaire
            if (depot.Vendeurs.Count > 0 && depot.Acquereurs.Count > 0)
            {
                // Set only when there is at least one seller and at least one buyer. Otherwise
                // Personnes keeps whatever the new deposit started with, and FillDefaultValues is
                // not called.
                depot.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(depot.Vendeurs);
                depot.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(depot.Acquereurs);
                depot.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();
            }

            //Update du RIB avec le depot deja envoye
            var depotBase = DepotActeVente.LoadFromDocNum(regulElement.InfoDepot.DocNum);
            // When a deposit with the rectified DocNum is found, its RIB is used to build a new
            // RibType for this deposit. When none is found, the new deposit's own RIB is left in
            // place.
            if (depotBase != null)
                depot.Usager.Rib_usager = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.RibType(depotBase.Usager.Rib_usager);

            return depot;
        }
        #endregion
        #region Private and internal methods
        /// <summary>
        /// A null or empty bible code adds no payment method. The code is upper-cased and trimmed
        /// first, so " lic " matches the LIC case. Within a case each clause group is tested on its
        /// own, so one document can receive several payment methods.
        /// </summary>
        private void FillModalitePaiement(DepotActeVente dav, string bible)
        {
            if (string.IsNullOrEmpty(bible))
                return;
            bible = bible.ToUpper().Trim();

            switch (bible)
            {
                case "SER":
                    // "0614" appears in both SER groups, so a document holding that clause gets
                    // both _3 and _1.
                    var comptantSer = new[] { "0612", "0614" };
                    if (ClauseExists(comptantSer))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._3);

                    var differeSer = new[] { "0616", "0614" };
                    if (ClauseExists(differeSer))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._1);
                    break;
                case "LIC":
                    var comptant = new[] { "1500" };
                    if (ClauseExists(comptant))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._3);

                    var terme = new[] { "1550" };
                    if (ClauseExists(terme))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._4);

                    var horsVue = new[] { "1530" };
                    if (ClauseExists(horsVue))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._1);

                    var rente = new[] { "1570" };
                    if (ClauseExists(rente))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                    break;

                // VFA, VPF and JVE map their first group to _4 and the second to _5, unlike SER
                // and LIC, which use _3 for their first group.
                case "VFA":
                    var comptantVfa = new[] { "1424" };
                    if (ClauseExists(comptantVfa))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._4);                   

                    var rdvVfa = new[] { "1418", "1421", "1427" };
                    if (ClauseExists(rdvVfa))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                    break;

                case "VPF":
                    var comptantVpf = new[] { "1025" };
                    if (ClauseExists(comptantVpf))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._4);
                    
                    var differeVpf = new[] { "1015" };
                    if (ClauseExists(differeVpf))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                    break;
                case "JVE":
                        var comptantJve = new[] { "0140", "0142" };
                        if (ClauseExists(comptantJve))
                            dav.PrixVente.AjouterModalitePaie(ModalitePaiement._4);

                        var differeJve = new[] { "0144" };
                        if (ClauseExists(differeJve))
                            dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                        break;
                // Any other bible code uses the importer's own clause lists (Comptant, Parpret,
                // Horslavue, Renteviagere) instead of fixed code arrays.
                default:
                    if (ClauseExists(Comptant))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._3);
                    if (ClauseExists(Parpret))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._4);
                    if (ClauseExists(Horslavue))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._1);
                    if (ClauseExists(Renteviagere))
                        dav.PrixVente.AjouterModalitePaie(ModalitePaiement._2);
                    // Only Version2009 projects can get _6 (PaiementTerme), and they take their _5
                    // codes from the Inconnu list. Other versions use the fixed list below for _5
                    // and never add _6.
                    if (dav.VersionCH == VersionProjet.Version2009)
                    {
                        if (ClauseExists(PaiementTerme))
                            dav.PrixVente.AjouterModalitePaie(ModalitePaiement._6);
                        if (ClauseExists(Inconnu))
                            dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                    }
                    else
                    {
                        var inconnu = new[] { "0120", "0130", "0140", "0142", "1011", "1012", "1475", "1510", "1540", "1575", "1580", "1582", "1584", "1586", "1590", "1592", "1670", "1672", "1700", "1710", "1745" };
                        if (ClauseExists(inconnu))
                            dav.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
                    }
                    break;
            }
        }

        private string AddBiensToDepotActe(IEnumerable<Bien> source, BindingList<ImmeubleActe> dest, IEnumerable<PartiesActe> parties, CodeSages chPrincipale)
        {
            // Instance shortcut that fixes the import type to Depot and supplies this importer's
            // tables and act number.
            return AddBiensToDepotActe(source, dest, parties, chPrincipale, WinnotDataImporter.ImportType.Depot, tables, ActeNum);
        }

        /// <summary>
        /// Adds the biens to depot actes.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="dest">The dest.</param>
        /// <param name="parties">The parties.</param>
        /// <param name="chPrincipale">The ch principale.</param>
        /// <param name="importType">Type of the import.</param>
        /// <param name="tables">The tables.</param>
        /// <param name="actNum">The act number.</param>
        /// <returns></returns>
        public static string AddBiensToDepotActe(IEnumerable<Bien> source, BindingList<ImmeubleActe> dest, IEnumerable<PartiesActe> parties, CodeSages chPrincipale, WinnotDataImporter.ImportType importType, TableInfoCollection tables, decimal actNum)
        {
            // Returns the code of the last building kept. It stays empty when no property is
            // kept.
            string codeSages = string.Empty;
            // codeSages is recomputed for every building, including those filtered out, while
            // codeSagesRetenu changes only when a building is actually added.
            string codeSagesRetenu = string.Empty;
            foreach (var item in source)
            {
                // Goods not sold in this act are skipped.
                if (!BiensActe.IsBienVenduActe(item.Id, actNum))
                    continue;
                // Goods whose Id already matches the Identifiant of a property in dest are
                // skipped, so calling this again on the same collection does not add them twice.
                if (dest.Any(b => (b.Immeuble != null && b.Immeuble.Identifiant == item.Id.ToString())))
                    continue;

                // One good can yield several buildings, and each building is handled separately
                // below.
                var immeubles = WinnotDataImporter.BienToImmeubles(item, importType);
                foreach (var immeuble in immeubles)
                {
                    // The active code of the building's volumes is preferred; when it is empty,
                    // the good's own code is used.
                    codeSages = immeuble.VolumeCollection.GetCodeSagesActif();
                    if (string.IsNullOrEmpty(codeSages))
                        codeSages = item.CodeSages;
                    // The ruleset depends on the teletransmission version of that code and is
                    // later used to build each acquirer's Personne.
                    var rulesetImmeuble = Constantes.Teleactes.GetRuleset(CodeSages.GetVersionTa(codeSages));
                    // Every effet relatif and every other published formality is stamped with the
                    // code before the filter below, so buildings that are then skipped are stamped
                    // too.
                    foreach (var effetRelatif in immeuble.Effet_relatifCollection)
                        effetRelatif.Code_ch_depot = codeSages;
                    foreach (var effetRelatif in immeuble.Autre_formalite_publieeCollection)
                    {
                        effetRelatif.Code_ch_depot = codeSages;
                    }

                    // With a principal office given, only buildings whose code equals it, ignoring
                    // case, are kept. For example, principal "7504" and a building code "7501"
                    // skip the building. A null principal keeps every building.
                    if (chPrincipale != null && !codeSages.EqualsIgnoreCase(chPrincipale.Code))
                        continue;
                    codeSagesRetenu = codeSages;

                    // AddNew appends a new item to the BindingList and returns it for filling.
                    var immeubleActe = dest.AddNew();
                    if (immeubleActe != null)
                        immeubleActe.Immeuble = immeuble;
                    // Acquirer rights are imported only when tables are supplied.
                    if (tables != null)
                        ImportDroitsAcqu(item, immeubleActe, parties, rulesetImmeuble, tables);
                }
            }
            return codeSagesRetenu;
        }
        private static void ImportDroitsAcqu(Bien bien, ImmeubleActe immActe, IEnumerable<PartiesActe> parties, string ruleset, TableInfoCollection tables)
        {
            // The number of rights rows linked to this good chooses the kind of right. For
            // example, two rows linked to good 12 give nbDroits 2, so a qp_pp field becomes PI,
            // whereas a single row would give TP.
            int nbDroits = 0;
            foreach (var pai in tables.GetDroitsAcquereurs())
            {
                if (pai.LinkID == bien.Id.ToString())
                    nbDroits++;
            }

            foreach (var pai in tables.GetDroitsAcquereurs())
            {
                if (pai.LinkID == bien.Id.ToString())
                {
                    // A row is treated as a couple when any of its fields is named qp_couple,
                    // whatever its value.
                    var isCouple = false;
                    foreach (var fi in pai.Fields)
                    {
                        if (fi.Name == "qp_couple")
                        {
                            isCouple = true;
                            break;
                        }
                    }
                    // Each recognised field of a row yields its own right, so a row holding both
                    // qp_pp and qp_uf creates two rights. Other field names are ignored.
                    foreach (var fi in pai.Fields)
                    {
                        var drr = new DroitAcquereurType();
                        var droitReconnu = false;

                        if (fi.Name == "qp_pp")
                        {
                            if (nbDroits > 1)
                                drr.TypeDroit = Enum_Type_Droit.PI;
                            else
                                drr.TypeDroit = Enum_Type_Droit.TP;
                            droitReconnu = true;
                        }
                        if (fi.Name == "qp_np")
                        {
                            if (nbDroits > 1)
                                drr.TypeDroit = Enum_Type_Droit.NI;
                            else
                                drr.TypeDroit = Enum_Type_Droit.NP;
                            droitReconnu = true;
                        }
                        if (fi.Name == "qp_uf")
                        {
                            if (nbDroits > 1)
                                drr.TypeDroit = Enum_Type_Droit.UI;
                            else
                                drr.TypeDroit = Enum_Type_Droit.US;
                            droitReconnu = true;
                        }

                        if (!droitReconnu)
                            continue;

                        foreach (var pa in parties)
                        {
                            // Parties are matched by Identifiant, which holds the client number as
                            // a string, against the table row ID.
                            if (pa.Identifiant == pai.ID.ToString())
                            {
                                var personne = GetPersonneFromPartie(pa, ruleset);
                                drr.Acquereur = personne;
                                immActe.DroitAcquereurCollection.Add(drr);
                                if (isCouple)
                                {
                                    // Finds the spouse's ID by scanning all acquirers, either a
                                    // row naming this one as ConjointOf or this row's own positive
                                    // ConjointOf. The last match wins, and -1 means no spouse was
                                    // found.
                                    decimal id = -1;
                                    foreach (var pai2 in tables.GetAcquereurs())
                                    {
                                        if (pai2.ConjointOf == pai.ID)
                                            id = pai2.ID;
                                        if (pai2.ID == pai.ID && pai2.ConjointOf > 0)
                                            id = pai2.ConjointOf;
                                    }

                                    TableInfo conjoint = null;
                                    if (id >= 0)
                                    {
                                        foreach (var pai2 in tables.GetAcquereurs())
                                        {
                                            if (pai2.ID == id)
                                            {
                                                conjoint = pai2;
                                                break;
                                            }
                                        }
                                    }

                                    if (conjoint != null)
                                    {
                                        foreach (var pa2 in parties)
                                        {
                                            if (pa2.Identifiant == conjoint.ID.ToString())
                                            {
                                                var personneConjoint = GetPersonneFromPartie(pa2, ruleset);
                                                // The spouse gets a separate right object with the
                                                // same right type, added next to the partner's
                                                // right.
                                                var drr2 = new DroitAcquereurType
                                                {
                                                    TypeDroit = drr.TypeDroit,
                                                    Acquereur = personneConjoint
                                                };
                                                immActe.DroitAcquereurCollection.Add(drr2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the personne from partie.
        /// </summary>
        /// <param name="partie">The partie.</param>
        /// <param name="ruleset">The ruleset.</param>
        /// <returns></returns>
        public static Personne GetPersonneFromPartie(PartiesActe partie, string ruleset = "Ruleset2009")
        {
            // The Identifiant is always carried over. A legal entity is checked first. When the
            // party holds neither kind of client, only the Identifiant is set.
            var personne = new Personne { Identifiant = partie.Identifiant };
            if (partie.ClientPersonneMorale != null)
            {
                personne.Nom = partie.ClientPersonneMorale.Nom;
                personne.Prenom = partie.ClientPersonneMorale.Prenom;
                // Only the legal entity's quality depends on the ruleset; the natural person's
                // quality does not take it.
                personne.Qualite = partie.ClientPersonneMorale.GetQualite(ruleset);
            }
            else if (partie.ClientPersonnePhysique != null)
            {
                personne.Nom = partie.ClientPersonnePhysique.GetNom();
                personne.Prenom = partie.ClientPersonnePhysique.GetPrenom();
                personne.Qualite = partie.ClientPersonnePhysique.GetQualite();
            }
            return personne;
        }

        /// <summary>
        /// Adds the clients to depot act.
        /// </summary>
        /// <param name="immeubles">The immeubles.</param>
        /// <param name="source">The source.</param>
        /// <param name="ajouter">The ajouter.</param>
        /// <param name="enumQualite">The enum qualite.</param>
        public static void AddClientsToDepotActe(IEnumerable<ImmeubleActe> immeubles, IEnumerable<Client> source, DepotActeVente.AjouterPartie ajouter, Enum_Qualite_intervention enumQualite)
        {
            foreach (var client in source)
            {
                // The client number becomes the Identifiant that ImportDroitsAcqu later compares
                // with table row IDs.
                var partie = new PartiesActe { Qualite = enumQualite, Identifiant = client.Num.ToString() };
                if (client.IsPP())
                {
                    partie.ClientPersonnePhysique = WinnotDataImporter.Client2PersonnePhysique(client);

                    // Cas des des successions non partagées (1 seul héritier)
                    // Ajout d'une adresse correspondant au lieu de dernier domicile du défunt.
                    if (client.DateDeces != new DateTime() && partie.ClientPersonnePhysique.AdresseCollection.Count == 0)
                    {
                        // For a deceased client with no address, the place of death is used as the
                        // address, with the country always set to FRANCE.
                        var adresse = new AdresseType
                        {
                            Code_postal = client.CodePostalDeces,
                            Localite = client.LieuDeces,
                            Libelle_pays = "FRANCE"
                        };
                        partie.ClientPersonnePhysique.AdresseCollection.Add(adresse);
                    }
                }
                else if (client.IsPM())
                    partie.ClientPersonneMorale = WinnotDataImporter.Client2PersonneMorale(client);
                // The delegate decides the role (buyer or seller). The party is added even when
                // the client is neither a natural person nor a legal entity.
                ajouter(partie);
                // Only sellers are pushed to the properties, and every property receives every
                // seller. For example, two properties and three sellers give each property three
                // numbers.
                if (enumQualite == Enum_Qualite_intervention.D)
                {
                    // Remplir la liste des vendeurs de chaque immurbeble pour les servitudes conjointes
                    foreach (var immActe in immeubles)
                        immActe.VendeurCollection.Add(client.Num.ToString());
                }
            }
        }
        #endregion
    }
}
