/*
 * Builds the filing data for a deed of the "Atte" kind and turns servitudes into filing entries.
 * ImportDepotAtte assembles a DepotActeVente in a fixed order: living heirs as acquirers, then
 * immovables and filing codes, deceased persons as sellers, servitudes, succession rights and
 * price, parties, and finally taxes. AddServitudesToDepotActe has two modes. In its default mode
 * each servitude touching the depot's filing code becomes a Disposition. When called for a
 * servitude-constitution deed, the servitudes instead supply the depot's own immovables, sellers,
 * acquirers and total price. AddServitudeImm and AddProprietairesToImmeuble convert each servient
 * or dominant immovable and attach its owners, and AddBiens does a similar conversion for plain
 * immovables.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

using Ralbenex.WinNotaires.Teleactes.Common.Xml;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    #region

    #endregion

    public partial class XmlDataMapImporter
    {
        /// <summary>
        /// Returns the filing code from the last AddServitudeImm call made, so a later servitude or
        /// immovable overwrites an earlier one. It returns empty when servitudes is null or empty,
        /// and stays empty when no servitude is kept.
        /// </summary>
        public static string AddServitudesToDepotActe(IEnumerable<Servact> servitudes, DepotActeVente depotActeVente, IEnumerable<Bien> immeubles, bool fromActeConstitutionServitude = false, List<Client> acquereurs = null, List<Client> vendeurs = null)
        {
            string codeSages;
            string result;
            if (servitudes != null && servitudes.Any())
            {
                codeSages = string.Empty;
                if (fromActeConstitutionServitude)
                    depotActeVente.PrixVente.PrixTransaction = decimal.Zero;
                foreach (var servitude in servitudes)
                {
                    // Outside constitution mode a servitude is kept only if one of its dominant or
                    // servient immovables has the depot's code, either directly or through the
                    // CodeSages.GetSages lookup. The depot's CodeSages must therefore be set
                    // before this call.
                    if (fromActeConstitutionServitude || servitude.ImmeublesFondsDominants.Where(imm => (imm.CodeSages == depotActeVente.CodeSages || CodeSages.GetSages(imm.CodeSages)?.Code == depotActeVente.CodeSages)).Any() || servitude.ImmeublesFondsServants.Where(imm => (imm.CodeSages == depotActeVente.CodeSages || CodeSages.GetSages(imm.CodeSages)?.Code == depotActeVente.CodeSages)).Any())
                    {
                        var idsFondsDominants = servitude.ImmeublesFondsDominants.Select(fd => fd.Id).ToList();
                        var idsFondsServants = servitude.ImmeublesFondsServants.Select(fd => fd.Id).ToList();
                        List<Bien> immServ;
                        List<Bien> immDom;
                        // With a supplied list, the immovables are taken from that list by Id, and
                        // servitude immovables missing from it are dropped. AddServitudeImm then
                        // returns empty for those missing immovables.
                        if (immeubles != null)
                        {
                            immServ = immeubles.Where(imm => idsFondsServants.Contains(imm.Id)).ToList();
                            immDom = immeubles.Where(imm => idsFondsDominants.Contains(imm.Id)).ToList();
                        }
                        else
                        {
                            immServ = servitude.ImmeublesFondsServants.ToList();
                            immDom = servitude.ImmeublesFondsDominants.ToList();
                        }
                        var disposition = new Disposition()
                        {
                            Numero = servitude.Numero,
                            TypeDisposition = TypeDisposition.Servitude,
                            PrixVente = { PrixTransaction = servitude.Montant, TransfertPropriete = false},
                            Titre = servitude.Titre
                        };
                        if (fromActeConstitutionServitude)
                        {
                            depotActeVente.PrixVente.PrixTransaction += servitude.Montant;
                            depotActeVente.PrixVente.TransfertPropriete = false;
                        }
                        // Collects servient immovables first, then dominant ones. Each is tagged
                        // with its TypeFond, which later decides the owners' roles.
                        var immActesXml = new ImmeubleTypeCollection();
                        foreach (var immFondsServant in servitude.ImmeublesFondsServants)
                        {
                            // mise a jour (pour affichage) du numéro de l'Servitude dans l'immeuble
                            immFondsServant.SraNum = servitude.Numero;
                            codeSages = AddServitudeImm(immFondsServant, immServ, immActesXml, Bien.TypeFondServitude.FondServant);
                        }
                        foreach (var immFondsDominant in servitude.ImmeublesFondsDominants)
                        {
                            // mise a jour (pour affichage) du numéro de l'Servitude dans l'immeuble
                            immFondsDominant.SraNum = servitude.Numero;
                            codeSages = AddServitudeImm(immFondsDominant, immDom, immActesXml, Bien.TypeFondServitude.FondDominant);
                        }
                        foreach (var immActeXml in immActesXml)
                        {
                            var immActe = new ImmeubleActe() {Immeuble = immActeXml};
                            var droitAcquereurCollection = new DroitAcquereurTypeCollection();
                            // This is the immovable's own owner list, filled by
                            // AddProprietairesToImmeuble. Adding to it also changes the immovable,
                            // and the same handling applies to dominant immovables despite the
                            // variable name.
                            var proprietairesServ = immActeXml.Proprietaires;
                            var proprietairesDom = new PartiesActeCollection();
                            // on ajoute les conjoints existants à chaque prorietaire
                            foreach (var proprietaire in proprietairesServ)
                            {
                                // An identifier that is not a number leaves idProp at zero, and
                                // that zero is still passed to the client lookup.
                                decimal.TryParse(proprietaire.Identifiant, out decimal idProp);
                                // When the deed returns no client for this identifier, pp is null
                                // and the owner is kept without adding a spouse.
                                var pp = ClientCollection.FromActe(servitude.ActNum, null, new ArrayList() { idProp }).FirstOrDefault();
                                if (pp != null && pp.IsPP())
                                {
                                    // A spouse is added only when Ca_Conjoint is 3, the spouse
                                    // number is positive, the spouse is loaded, and the spouse is
                                    // not already an owner. New spouses are collected in a
                                    // separate list and appended after this loop, so the owner
                                    // list is not changed while it is being enumerated.
                                    if (pp != null && pp.Ca_Conjoint == 3m && pp.Ca_NumConjoint > decimal.Zero && pp.Conjoint != null && !proprietairesServ.Any(p => (p.Identifiant == ((Client)pp.Conjoint).Num.ToString())))
                                    {
                                        var partieDroits = new PartiesActe() { Qualite = Enum_Qualite_intervention.B, Identifiant = ((Client)pp.Conjoint).Num.ToString() };
                                        partieDroits.ClientPersonnePhysique = WinnotDataImporter.Client2PersonnePhysique((Client)pp.Conjoint);
                                        proprietairesDom.Add(partieDroits);
                                    }
                                }
                            }
                            // on ajoute les proprietaires + conjoints aux propietaires identifies par le document ats
                            foreach (var proprietaireDom in proprietairesDom)
                                proprietairesServ.Add(proprietaireDom);
                            // on crée les droits vendeur/acquereur à partir des proprietaires
                            foreach (var proprietaire in proprietairesServ)
                            {
                                // Every owner, including any added spouse, gets a full-ownership
                                // (TP) right on this immovable.
                                var personne = GetPersonneFromPartie(proprietaire);
                                var droitAcquereur = new DroitAcquereurType
                                {
                                    TypeDroit = Enum_Type_Droit.TP,
                                    Acquereur = personne
                                };
                                droitAcquereurCollection.Add(droitAcquereur);
                                // Owners of a servient immovable get quality D and, in
                                // constitution mode, become sellers. Owners of a dominant
                                // immovable get quality B and, in constitution mode, become
                                // acquirers.
                                if (immActeXml.TypeFond == Bien.TypeFondServitude.FondServant)
                                {
                                    proprietaire.Qualite = fromActeConstitutionServitude || depotActeVente.Vendeurs.Any(v => v.Identifiant == proprietaire.Identifiant) ? Enum_Qualite_intervention.D : Enum_Qualite_intervention.D;
                                    if (fromActeConstitutionServitude)
                                        depotActeVente.Vendeurs.Add(proprietaire);
                                }
                                else
                                {
                                    proprietaire.Qualite = Enum_Qualite_intervention.B;
                                    if (fromActeConstitutionServitude)
                                        depotActeVente.Acquereurs.Add(proprietaire);
                                }
                            }
                            // The immovable receives a clone of the collection that was built up.
                            immActe.DroitAcquereurCollection = droitAcquereurCollection.Clone();
                            if (fromActeConstitutionServitude)
                                depotActeVente.ImmeubleActeCollection.Add(immActe);
                            else
                            {
                                // Inside a disposition, an immovable whose Identifiant is already
                                // present is not added a second time.
                                if (!disposition.Immeubles.Any(i => i.Immeuble?.Identifiant == immActe.Immeuble?.Identifiant))
                                    disposition.Immeubles.Add(immActe);
                            }
                        }
                        // The dominant owner is searched by Id among the acquirers first, then
                        // among the sellers. Either way it is added as an acquirer, and
                        // AddClientAcquereur ignores a party that is already registered.
                        if (fromActeConstitutionServitude && servitude.ProprietaireFondDominant > decimal.Zero)
                        {
                            if (acquereurs != null && acquereurs.Any(a => a.Id == servitude.ProprietaireFondDominant))
                            {
                                var acq = acquereurs.FirstOrDefault(a => a.Id == servitude.ProprietaireFondDominant);
                                AddClientAcquereur(depotActeVente, acq);
                            }
                            else if (vendeurs != null && vendeurs.Any(a => a.Id == servitude.ProprietaireFondDominant))
                            {
                                var ven = vendeurs.FirstOrDefault(a => a.Id == servitude.ProprietaireFondDominant);
                                AddClientAcquereur(depotActeVente, ven);
                            }
                        }
                        // Only one disposition is stored per servitude number, so a later
                        // servitude with the same Numero is dropped.
                        if (!fromActeConstitutionServitude && !depotActeVente.Dispositions.Any(d => d.Numero == disposition.Numero))
                            depotActeVente.Dispositions.Add(disposition);
                    }
                }
                result = codeSages;
            }
            else
                result = string.Empty;
            return result;
        }

        /// <summary>
        /// Adds a client as an acquirer with quality B, keyed by its Num. The party is added to
        /// both the party dictionary and Acquereurs only when its identifier is not yet in the
        /// dictionary, so repeated calls add it once.
        /// </summary>
        private static void AddClientAcquereur(DepotActeVente depotActeVente, Client c)
        {
            var proprietaire = new PartiesActe() { Qualite = Enum_Qualite_intervention.B, Identifiant = c.Num.ToString() };
            if (c.IsPP())
            {
                proprietaire.ClientPersonnePhysique = WinnotDataImporter.Client2PersonnePhysique(c);
                // A DateDeces other than default(DateTime) marks a deceased person. If such a
                // person has no address, the place and postal code of death are used as the
                // address.
                if (c.DateDeces != default(DateTime) && proprietaire.ClientPersonnePhysique.AdresseCollection.Count == 0)
                {
                    var adressePP = new AdresseType
                    {
                        Code_postal = c.CodePostalDeces,
                        Localite = c.LieuDeces,
                        Libelle_pays = "FRANCE"
                    };
                    proprietaire.ClientPersonnePhysique.AdresseCollection.Add(adressePP);
                }
            }
            else if (c.IsPM())
                proprietaire.ClientPersonneMorale = WinnotDataImporter.Client2PersonneMorale(c);
            if (!depotActeVente.GetDictionnaireParties().ContainsKey(proprietaire.Identifiant))
            {
                depotActeVente.GetDictionnaireParties().Add(proprietaire.Identifiant, proprietaire);
                depotActeVente.Acquereurs.Add(proprietaire);
            }
        }
        /// <summary>
        /// Returns empty when immServ is empty or does not contain bien's Id. Otherwise it returns
        /// the code of the last converted immovable, which is also empty if the conversion yields
        /// nothing.
        /// </summary>
        public static string AddServitudeImm(Bien bien, IEnumerable<Bien> immServ, ImmeubleTypeCollection immeublesActes, Bien.TypeFondServitude typeFond)
        {
            string result;
            if (!immServ.Any())
                result = string.Empty;
            else
            {
                var o = immServ.FirstOrDefault(imm => imm.Id == bien.Id);
                if (o == null)
                    result = string.Empty;
                else
                {
                    // Effets relatifs (dans l'immeuble du document ats par serp)
                    if (o.EffetsRelatifs == null || !o.EffetsRelatifs.Any())
                    { // On prend les effets relatifs dans les immeubles dans la servitude winnot (Cas Delta)
                        // This changes the list entry o itself, so later users of that entry see
                        // these effets relatifs.
                        o.EffetsRelatifs = bien.EffetsRelatifs;
                    }
                    var chF = string.Empty;
                    var im = WinnotDataImporter.BienToImmeubles(o, WinnotDataImporter.ImportType.Depot);
                    if (im != null)
                    {
                        foreach (var immActeXml in im)
                        {
                            // The active code from the volumes wins, and the bien's own CodeSages
                            // is the fallback. Every effet relatif and other published formality
                            // of this immovable is stamped with the chosen code.
                            chF = immActeXml.VolumeCollection.GetCodeSagesActif();
                            if (string.IsNullOrEmpty(chF))
                                chF = bien.CodeSages;
                            foreach (var effetRelatifType in immActeXml.Effet_relatifCollection)
                                effetRelatifType.Code_ch_depot = chF;
                            foreach (var autreFormalitePublieeType in immActeXml.Autre_formalite_publieeCollection)
                            {
                                autreFormalitePublieeType.Code_ch_depot = chF;
                            }
                            // Owners come from bien (the servitude's immovable), not from o. No
                            // quality is set here; AddServitudesToDepotActe assigns it afterwards.
                            AddProprietairesToImmeuble(bien, immActeXml);
                            immActeXml.TypeFond = typeFond;
                            immeublesActes.Add(immActeXml);
                        }
                    }
                    result = chF;
                }
            }
            return result;
        }

        /// <summary>
        /// Each owner becomes a party identified by its Num. A client that is neither PP nor PM is
        /// added with only that identifier.
        /// </summary>
        public static void AddProprietairesToImmeuble(Bien bien, ImmeubleType immeubleType)
        {
            foreach (var p in bien.Proprietaires)
            {
                var partieDroits = new PartiesActe
                {
                    Identifiant = p.Num.ToString()
                };
                if (p.IsPP())
                    partieDroits.ClientPersonnePhysique = WinnotDataImporter.Client2PersonnePhysique(p);
                else if (p.IsPM())
                    partieDroits.ClientPersonneMorale = WinnotDataImporter.Client2PersonneMorale(p);
                immeubleType.Proprietaires.Add(partieDroits);
            }
        }

        /// <summary>
        /// The order of steps matters. Heirs are added before AddBiensToDepotActe, which receives
        /// result.Acquereurs. CodeSages must be set before servitudes are filtered against it.
        /// Sellers must exist before AddDroitsDefuntAcquereur, which does nothing without them, and
        /// disposant and beneficiary are derived only once all parties are in place.
        /// </summary>
        public DepotActeVente ImportDepotAtte(string xmlDataMap, List<string> allCH, CodeSages chPrincipale, decimal numeroActe)
        {
            var result = new DepotActeVente
            {
                Redacteur = {Nom = GetNomNotaire()},
                PrixVente = {ChargeAugmentative = GetChargesAugmentatives()}
            };

            result.DepotActeDeVente.Formalite.DateActe = GetDateActe();

            // Only heirs without a death date are taken as acquirers.
            AddClientsToDepotActe(result.ImmeubleActeCollection, Heritiers.Where(h => h.DateDeces == default(DateTime)), result.AjouterAcquereur, Enum_Qualite_intervention.B);
            result.CodeSages = AddBiensToDepotActe(Immeubles, result.ImmeubleActeCollection, result.Acquereurs, chPrincipale, WinnotDataImporter.ImportType.DepotAtte, tables, ActeNum);
            result.UpdateCodeSages(xmlDataMap);
            result.PrixVente.AjouterModalitePaie(ModalitePaiement._3);
            AddClientsToDepotActe(result.ImmeubleActeCollection, Defunts, result.AjouterVendeur, Enum_Qualite_intervention.D);

            // This runs in default mode, so servitudes become dispositions and the returned code
            // is discarded.
            AddServitudesToDepotActe(Servitudes, result, Immeubles);

            AddDroitsDefuntAcquereur(result, numeroActe, result.PrixVente);
            result.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(result.Vendeurs);
            result.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(result.Acquereurs);
            result.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();
            AddTaxesDroits(result, TaxesDroits, ActeNum);

            return result;
        }

        /// <summary>
        /// Falls back to the taxes stored for the deed number when none are supplied. A non-empty
        /// list is assigned as given.
        /// </summary>
        private void AddTaxesDroits(DepotActeVente dav, List<TaxeDroi> taxesDroits, decimal actNum)
        {
            if (taxesDroits == null || !taxesDroits.Any())
            {
                taxesDroits = new List<TaxeDroi>();
                var taxesAlloues = TaxeDroitsCollection.FromActNum(actNum);
                foreach (var taxeAlloue in taxesAlloues)
                    taxesDroits.Add(taxeAlloue);
            }
            dav.CoutDuDepot.TaxesDroits = taxesDroits;
        }

        /// <summary>
        /// For each immovable whose Identifiant is numeric, the matching succession record adds its
        /// valuation to the price, and only half of it for code DESG2 (compared without case). For
        /// example, 200000 adds 100000. Each acquirer then gets the record's right type on that
        /// immovable, and acquirers without a resolvable person are skipped. Nothing happens while
        /// the depot has no sellers, and the amounts accumulate over all immovables.
        /// </summary>
        public static void AddDroitsDefuntAcquereur(DepotActeVente dav, decimal numeroActe, PrixVente prixVente)
        {
            foreach (var immeuble in dav.ImmeubleActeCollection)
            {
                if (immeuble.Immeuble == null)
                    continue;
                if (!decimal.TryParse(immeuble.Immeuble.Identifiant, out var immNum))
                    continue;
                var cdActe = Desact.GetDesact(immNum, numeroActe);
                if (cdActe != null && dav.Vendeurs.Count > 0)
                {
                    if (cdActe.Code.EqualsIgnoreCase("DESG2"))
                        prixVente.PrixTransaction += cdActe.PrixEvaluationSuccession/2;
                    else
                        prixVente.PrixTransaction += cdActe.PrixEvaluationSuccession;
                    foreach (var acquereur in dav.Acquereurs)
                    {
                        var pp = GetPersonneFromPartie(acquereur);
                        if (pp == null)
                            continue;
                        var droitAcquereur = new DroitAcquereurType
                        {
                            TypeDroit = cdActe.TypeDeDroit,
                            Identifiant = acquereur.Identifiant,
                            Acquereur = pp
                        };
                        immeuble.DroitAcquereurCollection.Add(droitAcquereur);
                    }
                }
            }
        }

        /// <summary>
        /// Converts each bien, appends the immovables to dest, and stamps their effets relatifs and
        /// other formalities with a code. The code comes from the active volume, or else from the
        /// principal address. The code is recomputed for each immovable, so an immovable with
        /// neither gets an empty code. The return value is the last immovable's code, or empty when
        /// source yields no immovable.
        /// </summary>
        public static string AddBiens(IEnumerable<Bien> source, IList dest, WinnotDataImporter.ImportType type)
        {
            var result = string.Empty;
            foreach (var bien in source)
            {
                var immeubles = WinnotDataImporter.BienToImmeubles(bien, type);
                foreach (var immeuble in immeubles)
                {
                    result = immeuble.VolumeCollection.GetCodeSagesActif();
                    if (string.IsNullOrEmpty(result))
                    {
                        if (bien.Adresses != null && bien.Adresses.Count > 0)
                        {
                            var adresse = bien.Adresses.GetAdressePrincipale();
                            if (adresse != null && !string.IsNullOrEmpty(adresse.CodeSages))
                                result = adresse.CodeSages;
                        }
                    }
                    if (immeuble.Effet_relatifCollection != null)
                    {
                        foreach (var effetRelatifType in immeuble.Effet_relatifCollection)
                            effetRelatifType.Code_ch_depot = result;
                    }
                    if (immeuble.Autre_formalite_publieeCollection != null)
                    {
                        foreach (var autreFormalitePublieeType in immeuble.Autre_formalite_publieeCollection)
                            autreFormalitePublieeType.Code_ch_depot = result;
                    }
                    dest.Add(immeuble);
                }
            }
            return result;
        }

        /// <summary>
        /// Both wrappers call the four-argument AddClients and differ only in the final flag: true
        /// here, false in the next method.
        /// </summary>
        private static void AddClientsNotConjoint(IEnumerable<Client> source, IList dest, QualiteInterventionInscription qualite)
        {
            AddClients(source, dest, qualite, true);
        }

        public static void AddClients(IEnumerable<Client> source, IList dest, QualiteInterventionInscription qualite)
        {
            AddClients(source, dest, qualite, false);
        }
    }
}
