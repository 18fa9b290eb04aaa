/*
 * Reads an XML flux file from disk, deserializes it into a fluxRoot and copies its contents into a
 * DepotActeVente that the rest of the program works with. Initialiser drives the import: it picks
 * one of three branches by which root element is present (ActeVente, AttestationApresDeces or
 * Servitude), and each branch fills the depot tag data first, then the formalite data: drafter,
 * duties, parties, buildings, dispositions and the free text. Every fill step writes into the same
 * DepotActeVente and reads its Acquereurs, Vendeurs and ImmeubleActeCollection, so parties and
 * buildings have to be loaded before rights, owners and dispositions are linked to them. The text
 * parts are read again from the same file as an XDocument and parsed separately. The public static
 * helpers each map one flux object onto a common type and can be used on their own.
 */
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using CyteTra.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Holds the inputs given at construction and the results of Initialiser. FluxRoot and
    /// DepotActeVente stay null until Initialiser runs, and the private fill methods assume
    /// DepotActeVente already exists, so Initialiser must be called before either result is read.
    /// </summary>
    public class CyteTrateDepotImporter
    {
        public int NumeroActe { get; set; }

        public TypeDepot TypeDepot { get; set; }

        /// <summary>
        /// Read during Initialiser once by the serializer, and then once more by whichever text
        /// loader the chosen branch calls, so the file must stay in place for the whole call.
        /// </summary>
        public string FluxPath { get; set; }

        /// <summary>
        /// Deserialized root. It is null before Initialiser runs, or when no file exists at
        /// FluxPath.
        /// </summary>
        public fluxRoot FluxRoot { get; set; }

        /// <summary>
        /// Result of the import. It stays null when the flux file is missing. Otherwise it is
        /// created even when the root has none of the three known elements, and in that case it
        /// stays empty and this class never sets its TypeDeDepot.
        /// </summary>
        public DepotActeVente DepotActeVente { get; set; }

        /// <summary>
        /// Only stores the arguments; no file is touched until Initialiser.
        /// </summary>
        public CyteTrateDepotImporter(int numeroActe, string fluxPath, TypeDepot typeDepot)
        {
            NumeroActe = numeroActe;
            FluxPath = fluxPath;
            TypeDepot = typeDepot;
        }

        /// <summary>
        /// Loads the flux and fills DepotActeVente from the first root element found, checked in
        /// the order ActeVente, AttestationApresDeces, Servitude. A flux that carries more than one
        /// of them is imported from the first match only. A missing file returns early with
        /// DepotActeVente null, while a deserialization error is logged and then propagates out of
        /// this method.
        /// </summary>
        public void Initialiser()
        {
            FluxRoot = LoadFluxRoot(FluxPath);
            // A missing file gives null. Returning here, before the depot is created, leaves
            // DepotActeVente null, so callers can tell this case apart from an empty import.
            if (FluxRoot == null) return;

            // Created fresh on every call, so calling Initialiser again discards whatever an
            // earlier call built.
            DepotActeVente = new DepotActeVente();
            if (FluxRoot.ActeVente != null)
            {
                DepotActeVente.TypeDeDepot = TypeDepot.DepotActe;
                // Fills the depot tag and formalite data. This includes the TexteActe that the
                // multidisposition check just below reads.
                LoadFluxVente();
                // This runs after LoadFluxVente, so it replaces the multidisposition flag copied
                // from the depot tag. The flag is true only when the other-operations part of the
                // deed text renders to something other than whitespace. It depends on
                // FillTexteActe having set TexteActe; when it is unset, the copied flag is kept.
                if (DepotActeVente.TexteActe != null)
                    DepotActeVente.DepotActeDeVente.Formalite.Multidisposition = DepotActeVente.TexteActe.PartieNormalisee.AutresOperationsPublier.ToString().Trim().Any();
            }
            else if (FluxRoot.AttestationApresDeces != null)
            {
                DepotActeVente.TypeDeDepot = TypeDepot.AttestationImmobiliere;
                LoadFluxAttestationImmobiliere();
            }
            else if (FluxRoot.Servitude != null)
            {
                DepotActeVente.TypeDeDepot = TypeDepot.ConstitutionServitude;
                LoadFluxServitude();
            }
        }

        /// <summary>
        /// Thin entry point for the sale branch. The null check on ActeVente is repeated inside
        /// FillDepotVenteFromActe.
        /// </summary>
        private void LoadFluxVente()
        {
            FillDepotVenteFromActe();
        }

        private void LoadFluxServitude()
        {
            FillDepotServitudeFromActe();
        }

        private void LoadFluxAttestationImmobiliere()
        {
            FillDepotAtteFromActe();
        }

        /// <summary>
        /// Returns null when no file exists at the path. The stream is opened read-only and
        /// disposed after deserialization. An exception from Deserialize is logged and rethrown
        /// with throw, which keeps the original stack trace for the caller.
        /// </summary>
        private fluxRoot LoadFluxRoot(string fluxPath)
        {
            if (File.Exists(fluxPath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(fluxRoot));
                using (FileStream fluxStream = new FileStream(fluxPath, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        return serializer.Deserialize(fluxStream) as fluxRoot;
                    }
                    catch (Exception exeption)
                    {
                        ExceptionLogger.Info("Erreur pendant le chargement du flux CyteTra", exeption);
                        throw;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the file into an XDocument for the XPath-based text loaders, separately from the
        /// serializer, so each call parses the file again. DtdProcessing.Ignore skips a DOCTYPE
        /// instead of throwing, and the null XmlResolver keeps the reader from fetching external
        /// resources.
        /// </summary>
        private static XDocument LoadFluxDocument(string fluxPath)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(fluxPath, settings))
                return XDocument.Load(reader);
        }

        /// <summary>
        /// Fills the depot tag before the formalite data. FillFromBaliseDepot writes the
        /// Multidisposition flag, which Initialiser may overwrite once the text has been parsed.
        /// </summary>
        private void FillDepotVenteFromActe()
        {
            if (FluxRoot.ActeVente == null) return;
            FillFromBaliseDepot(FluxRoot.ActeVente.depot);
            FillFromBaliseFormalite(FluxRoot.ActeVente.formalite);
        }

        /// <summary>
        /// Copies the depot tag into DepotActeVente.DepotActeDeVente.Formalite and the refusal and
        /// M1 fields. The nature switch maps each flux value to the value of the same name. A value
        /// outside the five listed leaves NatureFormalite as it was.
        /// </summary>
        private void FillFromBaliseDepot(Depot_Acte_Vente_Type depot)
        {
            FillActionCh(depot.actionCH, this.DepotActeVente.DepotActeDeVente.Formalite.ActionCH);
            switch (depot.natureformalite)
            {
                case Enum_NatureFormaliteDepotActe._:
                    DepotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe._;
                    break;
                case Enum_NatureFormaliteDepotActe.VENT:
                    DepotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VENT;
                    break;
                case Enum_NatureFormaliteDepotActe.VIMR:
                    DepotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VIMR;
                    break;
                case Enum_NatureFormaliteDepotActe.VHAB:
                    DepotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VHAB;
                    break;
                case Enum_NatureFormaliteDepotActe.VEFA:
                    DepotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VEFA;
                    break;
            }
            DepotActeVente.DepotActeDeVente.Formalite.Multidisposition = depot.multidisposition;
            DepotActeVente.DepotActeDeVente.Formalite.DateActe = depot.dateacte;
            DepotActeVente.DepotActeDeVente.Formalite.TypeDocument = depot.typedocument;
            FillRefus(depot.refus);
            DepotActeVente.DepotActeDeVente.Formalite.DomicileElu = depot.domicileelu;
            FillExtraitM1(depot.extraitm1);
            FillPersonnesLibelles(depot.personnes, DepotActeVente.DepotActeDeVente.Formalite.Personnes);
        }

        /// <summary>
        /// Copies the two labels as given, and neither argument may be null. The attestation branch
        /// uses a separate overload because its beneficiary field is an array.
        /// </summary>
        public static void FillPersonnesLibelles(Disposant_Beneficiaire_Type personnesQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DisposantBeneficiaireType personnes)
        {
            personnes.Beneficiaire = personnesQu.beneficiaire;
            personnes.Disposant = personnesQu.disposant;
        }

        /// <summary>
        /// Appends one ExtraitM1 per flux entry, in flux order, to the collection already on the
        /// depot. A null array adds nothing. Nothing is cleared first.
        /// </summary>
        private void FillExtraitM1(Extrait_M1[] extraitm1)
        {
            if (extraitm1 == null) return;
            foreach (Extrait_M1 extraitM1Item in extraitm1)
            {
                var extraitM1 = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ExtraitM1();
                extraitM1.Date = extraitM1Item.date;
                extraitM1.Numero = extraitM1Item.numero;
                DepotActeVente.DepotActeDeVente.ExtraitM1Collection.Add(extraitM1);
            }
        }

        /// <summary>
        /// Acts only when a refusal block is present: the year and sequence are copied and the code
        /// is always set to the fixed value U. Without a refusal block the three Refus fields keep
        /// their prior values.
        /// </summary>
        private void FillRefus(Refus_Type refus)
        {
            if (refus == null) return;
            DepotActeVente.RefusAnnee = refus.annee;
            DepotActeVente.RefusCode = "U";
            DepotActeVente.RefusNumero = refus.sequence;
        }

        /// <summary>
        /// Maps the flux action type onto the letter of the same name in the common enum. A value
        /// not listed falls back to `_`. The number and reference are copied unchanged whatever the
        /// type is.
        /// </summary>
        public static void FillActionCh(Action_CH_Type actionCHQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ActionCHType actionCH)
        {
            switch (actionCHQu.typeaction)
            {
                case CyteTra.Entities.Enum_Action_CH._:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH._;
                    break;
                case CyteTra.Entities.Enum_Action_CH.P:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.P;
                    break;
                case CyteTra.Entities.Enum_Action_CH.H:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.H;
                    break;
                case CyteTra.Entities.Enum_Action_CH.C:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.C;
                    break;
                case CyteTra.Entities.Enum_Action_CH.F:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.F;
                    break;
                case CyteTra.Entities.Enum_Action_CH.V:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.V;
                    break;
                case CyteTra.Entities.Enum_Action_CH.W:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.W;
                    break;
                case CyteTra.Entities.Enum_Action_CH.A:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.A;
                    break;
                case CyteTra.Entities.Enum_Action_CH.M:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.M;
                    break;
                case CyteTra.Entities.Enum_Action_CH.R:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.R;
                    break;
                case CyteTra.Entities.Enum_Action_CH.N:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.N;
                    break;
                case CyteTra.Entities.Enum_Action_CH.T:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.T;
                    break;
                case CyteTra.Entities.Enum_Action_CH.G:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.G;
                    break;
                case CyteTra.Entities.Enum_Action_CH.S:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.S;
                    break;
                case CyteTra.Entities.Enum_Action_CH.D:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH.D;
                    break;
                default:
                    actionCH.Type_action = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Action_CH._;
                    break;
            }
            actionCH.Numero_action = actionCHQu.numeroaction;
            actionCH.Reference_action = actionCHQu.referenceaction;
        }

        /// <summary>
        /// The order of these steps matters. Parties must be loaded before FillVendeursImmeubles
        /// and the disposition fills, because those read Acquereurs and Vendeurs. Buildings must be
        /// loaded before them too, because rights are attached only to buildings already in
        /// ImmeubleActeCollection. The text is parsed next, and the pruning runs last, so every
        /// disposition has seen every building while rights were being linked.
        /// </summary>
        private void FillFromBaliseFormalite(Formalite_Acte_Vente_Type formalite)
        {
            FillRedacteur(formalite.redacteur, DepotActeVente.Redacteur);
            FillDroits(formalite.droits, DepotActeVente.Droits2008);
            FillParties(formalite.parties);
            FillImmeublesActe(formalite.immeubleacte);
            // Runs before the pruning, so buildings removed later also received vendor ids. Those
            // ImmeubleActe objects are simply dropped from the collection.
            FillVendeursImmeubles();

            // The first disposition of type Vente is the principal one. If there is none,
            // FillDispositionPrincipale returns without changing anything. Example: for
            // dispositions [Servitude, Vente, Vente] the second element is chosen, and the third
            // is neither principal nor among the other dispositions selected below.
            Disposition_Type dispositionPrincipale = FluxRoot.ActeVente?
                       .formalite?
                       .disposition?
                       .FirstOrDefault(d => d.typedisposition == Enum_Type_Disposition.Vente);
            FillDispositionPrincipale(dispositionPrincipale);
            if (FluxRoot.ActeVente.formalite.disposition != null)
            {
                // Every non-Vente disposition, in flux order, becomes its own Disposition entry.
                List<Disposition_Type> autersDispsition = FluxRoot.ActeVente?
                   .formalite?
                   .disposition?
                   .Where(d => d.typedisposition != Enum_Type_Disposition.Vente).ToList();
                FillAutresDipositions(autersDispsition);
            }

            // A failure inside is swallowed and leaves TexteActe null. Initialiser checks for that
            // before it recomputes Multidisposition.
            FillTexteActe();

            // Keeps only the buildings named by a Vente disposition.
            DeleteImmeublesNonVente(formalite, Enum_Type_Disposition.Vente);
        }

        /// <summary>
        /// Collects the ids of flux buildings that appear in the immeubledisposition list of any
        /// disposition of the given type, then removes every ImmeubleActe whose id is not in that
        /// set. Example: for flux buildings I1, I2 and I3, with a Vente disposition listing I1 and
        /// a Servitude disposition listing I2, only I1 is kept. With no dispositions at all the set
        /// is empty and every building is removed. Disposition objects created earlier keep their
        /// own references to the removed buildings.
        /// </summary>
        private void DeleteImmeublesNonVente(Formalite_Acte_Vente_Type formalite, Enum_Type_Disposition typeDispositionPrincipale)
        {
            var idsImmeublesVente = formalite.immeubleacte
                .Where(i => formalite.disposition != null && formalite.disposition.Any(d => d.typedisposition == typeDispositionPrincipale && d.immeubledisposition != null && d.immeubledisposition.Select(imdisp => imdisp.identifiantimmeuble).Contains(i.immeuble.identifiant)))
                .Select(imm => imm.immeuble.identifiant).ToList();

            // The removals work from a separate ToList snapshot, so the collection is not changed
            // while it is being enumerated.
            var immeublesNonVente = DepotActeVente.ImmeubleActeCollection.Where(immActe => !idsImmeublesVente.Contains(immActe.Immeuble.Identifiant)).ToList();
            foreach (var immNonVente in immeublesNonVente)
                DepotActeVente.ImmeubleActeCollection.Remove(immNonVente);
        }

        /// <summary>
        /// Forms the cross product: every vendor id is appended to the VendeurCollection of every
        /// building. Example: 2 vendors and 3 buildings give 6 additions, 2 per building. There is
        /// no duplicate check, so a party that appears twice in Vendeurs is added twice to each
        /// building.
        /// </summary>
        private void FillVendeursImmeubles()
        {
            foreach (var vendeur in DepotActeVente.Vendeurs)
            {
                foreach (var immeuble in DepotActeVente.ImmeubleActeCollection)
                    immeuble.VendeurCollection.Add(vendeur.Identifiant);
            }
        }

        /// <summary>
        /// Finds the texte-acte element with prefixed XPath, binding `x` to the flux root namespace
        /// and `t` to the deed elements, because XPath has no default namespace. The element's
        /// outer XML is passed to TexteActe.FromString. Any exception from reading, from the XPath
        /// query or from parsing is swallowed, so the sale import still completes without a text.
        /// </summary>
        private void FillTexteActe()
        {
            try
            {
                var docFlux = LoadFluxDocument(FluxPath);
                XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());
                nsManager.AddNamespace("x", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
                nsManager.AddNamespace("t", "http://teleactes.real.not/v2009");
                XElement texteActeEl = docFlux.XPathSelectElement("//x:flux/t:Acte-vente/t:formalite/t:texte-acte", nsManager);
                // With no text element, TexteActe stays null.
                if (texteActeEl == null) return;

                var texteActe = texteActeEl.ToString();
                // XElement.ToString includes the namespace declarations the element needs, so
                // FromString receives a standalone fragment.
                DepotActeVente.TexteActe = Ralbenex.WinNotaires.Teleactes.Common.Depot.TexteActe.FromString(texteActe);
                DepotActeVente.TexteActe.Id = "texteActe";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the principal disposition onto the depot: charges and the partial-cession flag go
        /// to the formalite, and prices go to PrixVente. The price and the augmenting charge are
        /// written only when their Specified flag is true, so an absent value leaves the current
        /// amount in place. Payment modes are appended. Then, for each building reference in the
        /// disposition, each acquirer whose id matches the reference's person id receives a right
        /// on that building, unless an equal right is already present.
        /// </summary>
        private void FillDispositionPrincipale(Disposition_Type dispositionQu)
        {
            if (dispositionQu == null) return;
            DepotActeVente.DepotActeDeVente.Formalite.Charges = dispositionQu.charges;
            if (dispositionQu.prixevaluationSpecified)
                DepotActeVente.PrixVente.PrixTransaction = dispositionQu.prixevaluation;
            if (dispositionQu.chargeaugmentativeSpecified)
                DepotActeVente.PrixVente.ChargeAugmentative = dispositionQu.chargeaugmentative;
            DepotActeVente.DepotActeDeVente.Formalite.CessionPartielle = dispositionQu.cessionpartielle;
            DepotActeVente.PrixVente.TransfertPropriete = dispositionQu.transfertpropriete;
            //Les modes de paiement
            if (dispositionQu.modalitepaiement != null)
            {
                foreach (var modePaiement in dispositionQu.modalitepaiement)
                {
                    // `_` is the empty code and is not added.
                    if (modePaiement == Enum_Modalites_Paiement._)
                        continue;
                    DepotActeVente.PrixVente.ModalitePaiementCollection.Add(GetModalitePaiementFromCyteTra(modePaiement));
                }
            }

            if (dispositionQu.immeubledisposition != null)
            {
                foreach (Immeuble_Disposition_Type immDisposition in dispositionQu.immeubledisposition)
                {// les immeubles dans la disposition
                    foreach (var immeuble in DepotActeVente.ImmeubleActeCollection)
                    {// recherche de l'immeuble dans la liste des immeubles
                        // Buildings are matched by Identifiant, so a reference to a building that
                        // is not in ImmeubleActeCollection adds nothing.
                        if (immeuble.Immeuble.Identifiant == immDisposition.identifiantimmeuble)
                        {//l'immeuble est le bon
                            foreach (var acquereur in DepotActeVente.Acquereurs)
                            {
                                // Only acquirers are considered here. A vendor named in the
                                // principal disposition receives no right.
                                if (immDisposition.identifiantpersonne == acquereur.Identifiant)
                                {// l'acquereur est la bon
                                    var personne = XmlDataMapImporter.GetPersonneFromPartie(acquereur, "Ruleset2009");
                                    var droitAcqu = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType();
                                    droitAcqu.TypeDroit = ConvertTypeDroit(immDisposition.typedroit);
                                    droitAcqu.Acquereur = personne;

                                    if (!immeuble.DroitAcquereurCollection.Any(d => d.Equals(droitAcqu)))
                                        immeuble.DroitAcquereurCollection.Add(droitAcqu);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one Disposition per entry and appends it to DepotActeVente.Dispositions, even
        /// when it names no building. Types other than the three handled below leave
        /// TypeDisposition unchanged. For each building reference that matches a loaded building,
        /// every acquirer and then every vendor is passed to AddDispositionDroitsAcquereur, which
        /// acts only on the party whose id matches the reference. The building is added once to the
        /// disposition's Immeubles.
        /// </summary>
        private void FillAutresDipositions(List<Disposition_Type> dispositions)
        {
            // The callers build this list from a non-null disposition array, so it can be empty
            // but is never null.
            if (!dispositions.Any()) return;
            foreach (var dispositionQu in dispositions)
            {
                var disposition = new Ralbenex.WinNotaires.Teleactes.Common.Depot.Disposition();
                disposition.Identifiant = dispositionQu.identifiantdisposition;

                //Le type de disposition
                if (dispositionQu.typedisposition == Enum_Type_Disposition.Donationpartage || dispositionQu.typedisposition == Enum_Type_Disposition.Vente)
                    disposition.TypeDisposition = ZalsaRen.WinNotaires.Common.Teleactes.TypeDisposition.DonationPartage;
                else if (dispositionQu.typedisposition == Enum_Type_Disposition.Servitude)
                    disposition.TypeDisposition = ZalsaRen.WinNotaires.Common.Teleactes.TypeDisposition.Servitude;
                else if (dispositionQu.typedisposition == Enum_Type_Disposition.Attestationimmobilièreaprèsdécès)
                    disposition.TypeDisposition = ZalsaRen.WinNotaires.Common.Teleactes.TypeDisposition.AttestationImmobiliereApresDécès;

                // The prices on a disposition follow the same Specified rule as on the principal
                // disposition.
                disposition.Charges = dispositionQu.charges;
                if (dispositionQu.prixevaluationSpecified)
                    disposition.PrixVente.PrixTransaction = dispositionQu.prixevaluation;
                if (dispositionQu.chargeaugmentativeSpecified)
                    disposition.PrixVente.ChargeAugmentative = dispositionQu.chargeaugmentative;
                disposition.CessionPartielle = dispositionQu.cessionpartielle;
                disposition.PrixVente.TransfertPropriete = dispositionQu.transfertpropriete;

                //Les modes de paiement
                if (dispositionQu.modalitepaiement != null)
                {
                    foreach (var modePaiement in dispositionQu.modalitepaiement)
                    {
                        if (modePaiement == Enum_Modalites_Paiement._)
                            continue;
                        DepotActeVente.PrixVente.ModalitePaiementCollection.Add(GetModalitePaiementFromCyteTra(modePaiement));
                    }
                }

                if (dispositionQu.immeubledisposition != null)
                {
                    foreach (var immDispQu in dispositionQu.immeubledisposition)
                    {
                        foreach (var immeuble in DepotActeVente.ImmeubleActeCollection)
                        {
                            if (immeuble.Immeuble.Identifiant == immDispQu.identifiantimmeuble)
                            {
                                // Acquirers are passed first and vendors second. When the same
                                // party object sits in both lists, the vendor pass runs last and
                                // sets TypeFond from that object's Qualite.
                                foreach (var acquereur in DepotActeVente.Acquereurs)
                                    AddDispositionDroitsAcquereur(immDispQu, acquereur, immeuble);

                                foreach (var vendeur in DepotActeVente.Vendeurs)
                                    AddDispositionDroitsAcquereur(immDispQu, vendeur, immeuble);

                                // Keeps each building only once per disposition, even when several
                                // references point to it, for example one reference per owner.
                                if (disposition.Immeubles.All(i => i.Immeuble?.Identifiant != immDispQu.identifiantimmeuble))
                                    disposition.Immeubles.Add(immeuble);
                            }
                        }
                    }
                }
                DepotActeVente.Dispositions.Add(disposition);
            }
        }

        /// <summary>
        /// Acts only when the reference's person id equals the party's id. In that case it adds a
        /// right of the converted type for the party if no equal right exists, adds the party once,
        /// by id, to the building's owners, and sets the building's TypeFond: FondDominant when the
        /// party's Qualite is B and FondServant for any other value. TypeFond is overwritten on
        /// every match, so the last matching party decides it.
        /// </summary>
        private static void AddDispositionDroitsAcquereur(Immeuble_Disposition_Type immDispQu, Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe acquereur, Ralbenex.WinNotaires.Teleactes.Common.Depot.ImmeubleActe immeubleActe)
        {
            if (immDispQu.identifiantpersonne == acquereur.Identifiant)
            {
                var personne = XmlDataMapImporter.GetPersonneFromPartie(acquereur, "Ruleset2009");
                var droitAcqu = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType();
                droitAcqu.TypeDroit = ConvertTypeDroit(immDispQu.typedroit);
                droitAcqu.Acquereur = personne;
                if (!immeubleActe.DroitAcquereurCollection.Any(d => d.Equals(droitAcqu)))
                    immeubleActe.DroitAcquereurCollection.Add(droitAcqu);
                //On ajoute l'identifaint de la personne vendeur ou ac a la collection des ientifiant du bien
                if (immeubleActe.Immeuble.Proprietaires.All(p => p.Identifiant != acquereur.Identifiant))
                    immeubleActe.Immeuble.Proprietaires.Add(acquereur);
                immeubleActe.Immeuble.TypeFond = acquereur.Qualite == Enum_Qualite_intervention.B ? ZalsaRen.WinNotaires.Business.Bien.TypeFondServitude.FondDominant : ZalsaRen.WinNotaires.Business.Bien.TypeFondServitude.FondServant;
            }
        }

        /// <summary>
        /// Maps each value to the member with the same name. `_` and any unlisted value both give
        /// `_`.
        /// </summary>
        private static ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit ConvertTypeDroit(CyteTra.Entities.Enum_Type_Droit typeDroitQu)
        {
            switch (typeDroitQu)
            {
                case CyteTra.Entities.Enum_Type_Droit._: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit._;
                case CyteTra.Entities.Enum_Type_Droit.NI: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.NI;
                case CyteTra.Entities.Enum_Type_Droit.NP: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.NP;
                case CyteTra.Entities.Enum_Type_Droit.PI: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.PI;
                case CyteTra.Entities.Enum_Type_Droit.TP: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.TP;
                case CyteTra.Entities.Enum_Type_Droit.UH: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.UH;
                case CyteTra.Entities.Enum_Type_Droit.UI: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.UI;
                case CyteTra.Entities.Enum_Type_Droit.US: return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.US;
                default:
                    return ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit._;
            }
        }

        /// <summary>
        /// Builds one ImmeubleActe per flux entry, holding its building and fiscal declarations.
        /// Entries are deduplicated by building Identifiant: the first occurrence wins, and later
        /// ones are dropped along with their declarations. Because the comparison uses
        /// null-conditional access, two buildings with null ids also count as the same building.
        /// </summary>
        private void FillImmeublesActe(Immeuble_Acte_Type[] immeubleacte)
        {
            if (immeubleacte != null)
            {
                foreach (var immeubleActeItem in immeubleacte)
                {
                    var immeubleActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.ImmeubleActe();
                    Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType immeuble = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType();
                    FillImmeuble(immeubleActeItem.immeuble, immeuble);
                    immeubleActe.Immeuble = immeuble;

                    if (immeubleActeItem.declarationfiscale != null)
                    {
                        foreach (var decFiscaleQU in immeubleActeItem.declarationfiscale)
                        {
                            var declarationFiscale = new Ralbenex.WinNotaires.Teleactes.Common.Depot.DeclarationFiscale();
                            FillDeclarationFiscale(decFiscaleQU, declarationFiscale);

                            immeubleActe.DeclarationFiscaleCollection.Add(declarationFiscale);
                        }
                    }

                    if (DepotActeVente.ImmeubleActeCollection.All(i => i.Immeuble?.Identifiant != immeubleActe.Immeuble?.Identifiant))
                        DepotActeVente.ImmeubleActeCollection.Add(immeubleActe);
                }
            }
        }

        /// <summary>
        /// Copies one flux building into the given ImmeubleType. Volumes, lots, other published
        /// formalities and effets relatifs are appended, in flux order, to the collections already
        /// on the target. Returns the CodeSages computed for the last cadastral reference
        /// processed, or an empty string when there is no cadastral reference or the source is
        /// null.
        /// </summary>
        public static string FillImmeuble(Immeuble_Type immeubleQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType immeuble)
        {
            if (immeubleQu == null) return string.Empty;
            string result = string.Empty;

            immeuble.Identifiant = immeubleQu.identifiant;
            immeuble.NatureImmeubleAvecSansEdd = immeubleQu.natureimmeuble;
            immeuble.Description = immeubleQu.description;
            // Only the first address is used; any further addresses in the flux are ignored.
            var adresseQU = immeubleQu.adresse.FirstOrDefault();
            if (adresseQU != null)
            {
                Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType adresse = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType();
                FillAdress(adresseQU, adresse);
                immeuble.Adresse = adresse;
            }

            if (immeubleQu.volume != null)
            {
                foreach (var volumeQU in immeubleQu.volume)
                {
                    // A null volume number becomes an empty string.
                    var volume = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VolumeTeleactesType() { Numero = volumeQU.numero ?? string.Empty };
                    foreach (var cadastreQU in volumeQU.cadastre)
                    {
                        var cadastre = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceCadastraleTeleactesType();
                        // Each call overwrites result. Example: a building whose cadastral
                        // references lie in two communes returns the code of the second one.
                        result = FillCadastre(cadastreQU, cadastre);
                        volume.CadastreCollection.Add(cadastre);
                    }
                    immeuble.VolumeCollection.Add(volume);
                }
            }
            //Les Lots de Copropriete
            if (immeubleQu.lot != null)
            {
                foreach (var lotCoproQU in immeubleQu.lot)
                {
                    var lotCopro = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.LotCoproprieteType() { Numero = lotCoproQU.numero };
                    // The surface is copied only when present; otherwise the lot keeps its
                    // default.
                    if (lotCoproQU.surfaceSpecified)
                        lotCopro.Surface = lotCoproQU.surface;
                    immeuble.LotCollection.Add(lotCopro);
                }
            }

            if (immeubleQu.autreformalitepubliee != null)
            {
                //les AutreFormaliteOublie
                foreach (var autreFormObliQu in immeubleQu.autreformalitepubliee)
                {
                    // A new reference object is always attached, so it exists even when the flux
                    // reference is null and FillReferencesFormalite leaves it empty.
                    var autreFormalitePubliee = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AutreFormalitePublieeType() { Code_ch_depot = autreFormObliQu.codechdepot, Reference = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceFormaliteType() };
                    FillReferencesFormalite(autreFormObliQu.referenceautreformalite, autreFormalitePubliee.Reference);
                    immeuble.Autre_formalite_publieeCollection.Add(autreFormalitePubliee);
                }
            }

            if (immeubleQu.effetrelatif != null)
            {
                //les EffetRelatif
                foreach (var effetRelatifQU in immeubleQu.effetrelatif)
                {
                    var effetRelatif = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.EffetRelatifType() { Code_ch_depot = effetRelatifQU.codechdepot, Reference = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceFormaliteType() };
                    FillReferencesFormalite(effetRelatifQU.reference, effetRelatif.Reference);
                    immeuble.Effet_relatifCollection.Add(effetRelatif);
                }
            }

            return result;
        }

        /// <summary>
        /// The flux reference is a choice list. Each item is identified as type 1, type 2 or a
        /// plain string and written to the matching slot. Null items and items of any other type
        /// are skipped. When two items are of the same kind, the later one overwrites the earlier.
        /// A null reference or a null Items array leaves the target untouched.
        /// </summary>
        public static void FillReferencesFormalite(Reference_Formalite_Type referenceFormaliteQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceFormaliteType referenceFormalite)
        {
            if (referenceFormaliteQu == null || referenceFormaliteQu.Items == null) return;

            foreach (var refFormItem in referenceFormaliteQu.Items)
            {
                if (refFormItem == null) continue;
                if (refFormItem is Ref_Type1_Type)
                {
                    var ref1QU = refFormItem as Ref_Type1_Type;
                    var ref1 = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.RefType1DateType() { Annee = ref1QU.annee, Lettre_enliassement = ref1QU.lettreenliassement, Numero_enliassement = ref1QU.numeroenliassement };
                    referenceFormalite.Reference_formalite_type1 = ref1;
                }
                else if (refFormItem is Ref_Type2_Type)
                {
                    var ref2QU = refFormItem as Ref_Type2_Type;
                    var ref2 = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.RefType2Type() { Date = ref2QU.date, Volume = ref2QU.volume, Numero = ref2QU.numero };
                    referenceFormalite.Reference_formalite_type2 = ref2;
                }
                else if (refFormItem is string)
                {
                    referenceFormalite.Reference_formalite_type3 = refFormItem.ToString();
                }
            }
        }

        /// <summary>
        /// Copies the cadastral fields, then derives CodeSages from the copied department and
        /// commune codes, stores it on the target and returns it. Jouissance is copied only when
        /// flagged present. A null source returns an empty string and leaves the target untouched.
        /// </summary>
        private static string FillCadastre(Reference_Cadastrale_Teleactes_Type cadastreQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ReferenceCadastraleTeleactesType cadastre)
        {
            if (cadastreQu == null) return string.Empty;
            cadastre.Code_departement = cadastreQu.codedepartement;
            cadastre.Code_commune = cadastreQu.codecommune;
            cadastre.Commune = cadastreQu.commune;
            cadastre.Quartier = cadastreQu.quartier;
            cadastre.Prefixe = cadastreQu.prefixe;
            cadastre.Section = cadastreQu.section;
            cadastre.Numero = cadastreQu.numero;
            cadastre.Contenance_ha = cadastreQu.contenanceha;
            cadastre.Contenance_ares = cadastreQu.contenanceares;
            cadastre.Contenance_ca = cadastreQu.contenanceca;
            cadastre.CadastreNonRenove = cadastreQu.refcadastraleadressecadastrenonrenove;
            if (cadastreQu.jouissanceSpecified)
                cadastre.Jouissance = cadastreQu.jouissance;
            return cadastre.CodeSages = GetCodeSages(cadastre.Code_departement, cadastre.Code_commune);
        }

        /// <summary>
        /// Any currency other than FRF maps to EUR. PrixAcquisition is stored as text through
        /// ToString.
        /// </summary>
        private void FillDeclarationFiscale(Declaration_Fiscale_Type declarationFiscaleQu, Ralbenex.WinNotaires.Teleactes.Common.Depot.DeclarationFiscale declarationFiscale)
        {
            if (declarationFiscaleQu == null) return;
            declarationFiscale.PrixAcquisition = declarationFiscaleQu.prixacquisition.ToString();
            declarationFiscale.DatePublication = declarationFiscaleQu.datepublication;
            declarationFiscale.Devise = declarationFiscaleQu.devise == Code_Devise_FRFEUR.FRF ? Code_Devise_FRF_EUR.FRF : Code_Devise_FRF_EUR.EUR;
            declarationFiscale.PrixPartiel = declarationFiscaleQu.prixpartiel;
        }

        /// <summary>
        /// Creates one PartiesActe per flux party and casts its quality onto
        /// Enum_Qualite_intervention by numeric value, so the two enums have to keep matching
        /// underlying values. The Identifiant of the client person is set from the party's id. Only
        /// qualities B and D put the party into Acquereurs or Vendeurs; with any other value the
        /// object is built and then dropped.
        /// </summary>
        private void FillParties(CyteTra.Entities.PartiesActe[] parties)
        {
            foreach (var partieItem in parties)
            {
                var partiesActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe() { Identifiant = partieItem.identifiant, Qualite = (Enum_Qualite_intervention)partieItem.qualite };
                // An Item that is neither a natural nor a legal person leaves both client fields
                // null.
                if (partieItem.Item is Personne_Physique_Type1)
                {
                    var personnePhysique = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType();
                    FillPartiePersonnePhysique((Personne_Physique_Type1)partieItem.Item, personnePhysique);
                    partiesActe.ClientPersonnePhysique = personnePhysique;
                    partiesActe.ClientPersonnePhysique.Identifiant = partieItem.identifiant;
                }
                else if (partieItem.Item is Personne_Morale_Type1)
                {
                    var personneMorale = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType();
                    FillPartiePersonneMorale((Personne_Morale_Type1)partieItem.Item, personneMorale);
                    partiesActe.ClientPersonneMorale = personneMorale;
                    partiesActe.ClientPersonneMorale.Identifiant = partieItem.identifiant;
                }
                // The cast above has already set Qualite. These checks only choose the list.
                if (partieItem.qualite == Enum_QualiteDB.B)
                    this.DepotActeVente.Acquereurs.Add(partiesActe);
                else if (partieItem.qualite == Enum_QualiteDB.D)
                    this.DepotActeVente.Vendeurs.Add(partiesActe);
            }
        }

        /// <summary>
        /// Optional dates are copied only when flagged present. The place of statute filing is
        /// taken from lieuexistence. A new AdresseType is always created and filled, replacing any
        /// address already on the target.
        /// </summary>
        public static void FillPartiePersonneMorale(Personne_Morale_Type1 pmQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType pm)
        {
            pm.Raison_sociale = pmQu.raisonsociale;
            pm.CategorieJuridiqueQuatreChiffres = pmQu.categoriejuridique;
            pm.Ville_siege_social = pmQu.villesiegesocial;
            pm.VilleDeclarationRCS = pmQu.villedeclarationrcs;
            pm.Situation_rcs = pmQu.situationrcs;
            pm.Immatriculation = pmQu.immatriculation;
            pm.Sigle = pmQu.sigle;
            if (pmQu.datedepotstatutsSpecified)
                pm.Date_depot_statuts = pmQu.datedepotstatuts;
            pm.Lieu_depot_statuts = pmQu.lieuexistence;
            if (pmQu.datedissolutionSpecified)
                pm.Date_dissolution = pmQu.datedissolution;
            pm.Adresse = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType();
            FillAdress(pmQu.adresse, pm.Adresse);
        }

        public static void FillPartiePersonnePhysique(Personne_Physique_Type1 ppQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType pp)
        {
            // A specified regime is shifted by 10 into the 2008 enum, and a value of 0 stays 0.
            // Example: a flux value of 3 gives 13. When the regime is not specified, the result is
            // Aucun.
            if (ppQu.regimematrimonialSpecified)
                pp.Regime_matrimonial_2008 = (Enum_Regime_Matrimonial_2008)((int)ppQu.regimematrimonial > 0 ? (int)ppQu.regimematrimonial + 10 : 0);
            else
                pp.Regime_matrimonial_2008 = Enum_Regime_Matrimonial_2008.Aucun;
            pp.Nom_conjoint = ppQu.nomconjoint;

            // A civility other than the three listed leaves Etat_civil.Civilite as it was.
            if (ppQu.etatcivil.civilite == Enum_Civilite1.madame)
                pp.Etat_civil.Civilite = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Civilite.madame;
            else if (ppQu.etatcivil.civilite == Enum_Civilite1.monsieur)
                pp.Etat_civil.Civilite = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Civilite.monsieur;
            else if (ppQu.etatcivil.civilite == Enum_Civilite1.mademoiselle)
                pp.Etat_civil.Civilite = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Civilite.mademoiselle;

            pp.Etat_civil.Nom = ppQu.etatcivil.nom;
            DateTime dateNaiss;
            // A date that parses is rewritten with ToShortDateString. An unparseable one is kept
            // as the raw flux text. Both the parsing and the formatting follow the current
            // culture, so the same input can produce different text on machines with different
            // settings.
            if (DateTime.TryParse(ppQu.etatcivil.datenaissance, out dateNaiss))
                pp.Etat_civil.Date_naissance = dateNaiss.ToShortDateString();
            else
                pp.Etat_civil.Date_naissance = ppQu.etatcivil.datenaissance;
            pp.Etat_civil.Commune_naissance = ppQu.etatcivil.libellecommunenaissance;
            pp.Etat_civil.Code_commune_naissance_topad = ppQu.etatcivil.codecommunenaissance;
            pp.Etat_civil.Departement_naissance = ppQu.etatcivil.departementnaissance;
            pp.Etat_civil.Libelle_pays_naissance = ppQu.etatcivil.libellepaysnaissance;

            //Les prenoms
            foreach (var prenomItem in ppQu.etatcivil.prenom)
            {
                // TryParse sets num to 0 on failure, so a non-numeric first-name number becomes 0.
                int num;
                int.TryParse(prenomItem.numero, out num);
                pp.Etat_civil.PrenomCollection.Add(new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PrenomEtatCivilType(num, prenomItem.prenom));
            }
            //Les adresses
            var adresse = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType();
            // A single address is appended to AdresseCollection; earlier entries are kept.
            FillAdress(ppQu.adresse, adresse);
            pp.AdresseCollection.Add(adresse);
        }

        /// <summary>
        /// Copies the address fields. A null target returns without any change. Voie_type is set
        /// only when flagged present, by casting its numeric value, so both enums have to share
        /// values.
        /// </summary>
        public static void FillAdress(Adresse_Type1 adressQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType adresse)
        {
            if (adresse == null) return; 
            adresse.Ligne2 = adressQu.ligne2;
            adresse.Ligne3 = adressQu.ligne3;
            adresse.BoitePostal = adressQu.bp;
            adresse.Voie_numero = adressQu.voienumero;
            adresse.Voie_extension = adressQu.voieextension;
            adresse.Voie = adressQu.voie;
            adresse.Lieu_dit = adressQu.lieudit;
            adresse.Code_postal = adressQu.codepostal;
            adresse.Localite = adressQu.localite;
            adresse.Libelle_pays = adressQu.libellepays;
            if (adressQu.voietypeSpecified)
                adresse.Voie_type = (ZalsaRen.WinNotaires.Common.TypeVoie)adressQu.voietype;
        }

        /// <summary>
        /// Appends one Droits2008 per flux duty, and a null array adds nothing. A missing
        /// articlecgi, or any missing level within it, becomes an empty string rather than null.
        /// The department, commune and taxable base are copied as given.
        /// </summary>
        public static void FillDroits(Droits_Type[] droitsQu, Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008Collection droits)
        {
            if (droitsQu != null)
            {
                foreach (var droitQu in droitsQu)
                {
                    var droit = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Droits2008()
                    {
                        Articlecgi = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ArticleCGI2008()
                        {
                            Numero = droitQu.articlecgi?.numero ?? string.Empty,
                            Libelle = droitQu.articlecgi?.libelle ?? string.Empty,
                            Niveau1 = droitQu.articlecgi?.niveau1 ?? string.Empty,
                            Niveau2 = droitQu.articlecgi?.niveau2 ?? string.Empty,
                            Niveau3 = droitQu.articlecgi?.niveau3 ?? string.Empty,
                            Niveau4 = droitQu.articlecgi?.niveau4 ?? string.Empty,
                            Niveau5 = droitQu.articlecgi?.niveau5 ?? string.Empty,
                            Niveau6 = droitQu.articlecgi?.niveau6 ?? string.Empty
                        },
                        CodeDepartement = droitQu.codedepartement,
                        CodeCommune = droitQu.codecommune,
                        Basetaxable = droitQu.basetaxable
                    };
                    droits.Add(droit);
                }
            }
        }

        /// <summary>
        /// Maps the payment codes onto the same codes (XML names) of ModalitePaiement; code 5 and any unlisted
        /// code become 5.
        /// </summary>
        public static ZalsaRen.WinNotaires.Common.Teleactes.ModalitePaiement GetModalitePaiementFromCyteTra(Enum_Modalites_Paiement modalitePaiementQu)
        {
            // Both callers in this class skip `_` before calling. A `_` passed here would reach
            // the default and become 5.
            switch (modalitePaiementQu)
            {
                case Enum_Modalites_Paiement.Item1:
                    return ModalitePaiement._1;
                case Enum_Modalites_Paiement.Item2:
                    return ModalitePaiement._2;
                case Enum_Modalites_Paiement.Item3:
                    return ModalitePaiement._3;
                case Enum_Modalites_Paiement.Item4:
                    return ModalitePaiement._4;
                case Enum_Modalites_Paiement.Item6:
                    return ModalitePaiement._6;
                default:
                    return ModalitePaiement._5;
            }
        }

        /// <summary>
        /// Overwrites the name and place of residence on the existing Redacteur.
        /// </summary>
        public static void FillRedacteur(Redacteur_Type redacteurQu, Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur redacteur)
        {
            redacteur.Nom = redacteurQu.nom;
            redacteur.LieuResidence = redacteurQu.lieuresidence;
        }

        /// <summary>
        /// Servitude counterpart of the sale path: the depot tag first, then the formalite.
        /// </summary>
        private void FillDepotServitudeFromActe()
        {
            if (FluxRoot.Servitude == null) return;
            FillFromBaliseDepotServitude(FluxRoot.Servitude.depot);
            FillFromBaliseFormaliteServitude(FluxRoot.Servitude.formalite);
        }

        /// <summary>
        /// Like the sale depot tag, but Multidisposition is always false, and there is no nature or
        /// M1 extract to copy.
        /// </summary>
        private void FillFromBaliseDepotServitude(Depot_Servitude_Type depot)
        {
            FillActionCh(depot.actionCH, this.DepotActeVente.DepotActeDeVente.Formalite.ActionCH);
            DepotActeVente.DepotActeDeVente.Formalite.Multidisposition = false;
            DepotActeVente.DepotActeDeVente.Formalite.DateActe = depot.dateacte;
            DepotActeVente.DepotActeDeVente.Formalite.TypeDocument = depot.typedocument;
            FillRefus(depot.refus);
            DepotActeVente.DepotActeDeVente.Formalite.DomicileElu = depot.domicileelu;
            FillPersonnesLibelles(depot.personnes, DepotActeVente.DepotActeDeVente.Formalite.Personnes);
        }

        /// <summary>
        /// Parties are loaded before buildings because FillImmeublesServitude gives each acquirer
        /// already loaded a right on each building as it creates it. This branch has no disposition
        /// processing and no pruning, so every deduplicated building is kept.
        /// </summary>
        private void FillFromBaliseFormaliteServitude(Formalite_Servitude_Type formalite)
        {
            FillRedacteur(formalite.redacteur, DepotActeVente.Redacteur);
            FillDroits(formalite.droits, DepotActeVente.Droits2008);
            FillPartiesServitude(formalite.parties);
            FillImmeublesServitude(formalite.immeubleservitude);
            FillVendeursImmeubles();

            FillTexteServitude();
        }

        /// <summary>
        /// A party can carry several qualities. For each quality the same PartiesActe object is
        /// added to a list: B to Acquereurs, and D or X to Vendeurs. Its Qualite ends up as the
        /// last quality in the array, on every list that holds it. Example: qualities [B, D] add
        /// the one object to both lists, with Qualite D. A party with a null or empty quality array
        /// is dropped.
        /// </summary>
        private void FillPartiesServitude(Parties_Servitude_Type[] parties)
        {
            if (parties == null) return;
            foreach (var partieItem in parties)
            {
                var partiesActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe() { Identifiant = partieItem.identifiant };

                if (partieItem.Item is Personne_Physique_Type1)
                {
                    var personnePhysique = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType();
                    FillPartiePersonnePhysique((Personne_Physique_Type1)partieItem.Item, personnePhysique);
                    partiesActe.ClientPersonnePhysique = personnePhysique;
                }
                else if (partieItem.Item is Personne_Morale_Type1)
                {
                    var personneMorale = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType();
                    FillPartiePersonneMorale((Personne_Morale_Type1)partieItem.Item, personneMorale);
                    partiesActe.ClientPersonneMorale = personneMorale;
                }
                var partieQuQualites = partieItem.qualite;
                if (partieQuQualites != null && partieQuQualites.Length > 0)
                {
                    foreach (var partieItemQualiteQu in partieQuQualites)
                    {
                        // Starts at B, so a value other than B, D or X sets Qualite to B while
                        // adding the party to neither list.
                        Enum_Qualite_intervention qualiteIntervention = Enum_Qualite_intervention.B;
                        if (partieItemQualiteQu == Enum_QualiteDBX.B)
                            qualiteIntervention = Enum_Qualite_intervention.B;
                        else if (partieItemQualiteQu == Enum_QualiteDBX.D)
                            qualiteIntervention = Enum_Qualite_intervention.D;
                        else if (partieItemQualiteQu == Enum_QualiteDBX.X)
                            qualiteIntervention = Enum_Qualite_intervention.X;
                        partiesActe.Qualite = qualiteIntervention;
                        if (partieItemQualiteQu == Enum_QualiteDBX.B)
                            this.DepotActeVente.Acquereurs.Add(partiesActe);
                        else if (partieItemQualiteQu == Enum_QualiteDBX.D || partieItemQualiteQu == Enum_QualiteDBX.X)
                            this.DepotActeVente.Vendeurs.Add(partiesActe);
                    }
                }
            }
        }

        /// <summary>
        /// Works like FillImmeublesActe, and in addition every acquirer loaded so far receives a
        /// right of type TP on each building. The rights are built before the duplicate check, so a
        /// building with a duplicate id still gets them, but its ImmeubleActe is then discarded.
        /// </summary>
        private void FillImmeublesServitude(Immeuble_Servitude_Type[] immeubleacte)
        {
            if (immeubleacte != null)
            {
                foreach (var immeubleActeItem in immeubleacte)
                {
                    var immeubleActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.ImmeubleActe();
                    var immeuble = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType();
                    FillImmeuble(immeubleActeItem.immeuble, immeuble);
                    immeubleActe.Immeuble = immeuble;

                    if (immeubleActeItem.declarationfiscale != null)
                    {
                        foreach (var decFiscaleQU in immeubleActeItem.declarationfiscale)
                        {
                            var declarationFiscale = new Ralbenex.WinNotaires.Teleactes.Common.Depot.DeclarationFiscale();
                            FillDeclarationFiscale(decFiscaleQU, declarationFiscale);
                            immeubleActe.DeclarationFiscaleCollection.Add(declarationFiscale);
                        }
                    }

                    // Relies on FillPartiesServitude having run, since only acquirers already in
                    // the list receive rights.
                    foreach (var acquereur in DepotActeVente.Acquereurs)
                    {
                        var droitAcqu = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType();
                        var personne = XmlDataMapImporter.GetPersonneFromPartie(acquereur, "Ruleset2009");
                        droitAcqu.TypeDroit = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.TP;
                        droitAcqu.Acquereur = personne;
                        if (!immeubleActe.DroitAcquereurCollection.Any(d => d.Equals(droitAcqu)))
                            immeubleActe.DroitAcquereurCollection.Add(droitAcqu);
                    }
                    if (DepotActeVente.ImmeubleActeCollection.All(i => i.Immeuble?.Identifiant != immeubleActe.Immeuble?.Identifiant))
                        DepotActeVente.ImmeubleActeCollection.Add(immeubleActe);
                }
            }
        }

        /// <summary>
        /// Same mapping as the sale overload, applied to the servitude declaration type.
        /// </summary>
        private void FillDeclarationFiscale(Declaration_Fiscale_Servitude_Type declarationFiscaleQu, Ralbenex.WinNotaires.Teleactes.Common.Depot.DeclarationFiscale declarationFiscale)
        {
            if (declarationFiscaleQu == null) return;
            declarationFiscale.PrixAcquisition = declarationFiscaleQu.prixacquisition.ToString();
            declarationFiscale.DatePublication = declarationFiscaleQu.datepublication;
            declarationFiscale.Devise = declarationFiscaleQu.devise == Code_Devise_FRFEUR.FRF ? Code_Devise_FRF_EUR.FRF : Code_Devise_FRF_EUR.EUR;
            declarationFiscale.PrixPartiel = declarationFiscaleQu.prixpartiel;
        }

        /// <summary>
        /// Same pattern as FillTexteActe, aimed at texte-servitude under the Servitude element. A
        /// failure is swallowed and leaves TexteServitude null.
        /// </summary>
        private void FillTexteServitude()
        {
            try
            {
                var docFlux = LoadFluxDocument(FluxPath);
                XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());
                nsManager.AddNamespace("x", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
                nsManager.AddNamespace("t", "http://teleactes.real.not/v2009");
                XElement texteActeEl = docFlux.XPathSelectElement("//x:flux/t:Servitude/t:formalite/t:texte-servitude", nsManager);
                if (texteActeEl == null) return;

                var texteServitude = texteActeEl.ToString();
                DepotActeVente.TexteServitude = Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude.TexteServitude.FromString(texteServitude);
                DepotActeVente.TexteServitude.Id = "texteServitude";
            }
            catch (Exception) { }
        }

        private void FillDepotAtteFromActe()
        {
            if (FluxRoot.AttestationApresDeces == null) return;
            FillFromBaliseDepotAtte(FluxRoot.AttestationApresDeces.depot);
            FillFromBaliseFormaliteAtte(FluxRoot.AttestationApresDeces.formalite);
        }

        /// <summary>
        /// Mirrors the sale depot tag without the nature switch. Here Multidisposition keeps the
        /// flux value, because Initialiser recomputes it only in the sale branch.
        /// </summary>
        private void FillFromBaliseDepotAtte(Depot_Attestation_Apres_Deces_Type depot)
        {
            FillActionCh(depot.actionCH, this.DepotActeVente.DepotActeDeVente.Formalite.ActionCH);
            DepotActeVente.DepotActeDeVente.Formalite.Multidisposition = depot.multidisposition;
            DepotActeVente.DepotActeDeVente.Formalite.DateActe = depot.dateacte;
            DepotActeVente.DepotActeDeVente.Formalite.TypeDocument = depot.typedocument;
            FillRefus(depot.refus);
            DepotActeVente.DepotActeDeVente.Formalite.DomicileElu = depot.domicileelu;
            FillExtraitM1(depot.extraitm1);
            FillPersonnesLibelles(depot.personnes);
        }

        /// <summary>
        /// Beneficiaries arrive as an array and are joined with commas, without spaces, into one
        /// label. Example: [P1, P2] gives P1,P2.
        /// </summary>
        private void FillPersonnesLibelles(Disposant_BeneficiaireN_Type personnes)
        {
            DepotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire = string.Join(",", personnes.beneficiaire);
            DepotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant = personnes.disposant;
        }

        /// <summary>
        /// Follows the same order as the sale formalite: parties, buildings, vendor links, then
        /// dispositions. The principal disposition is the first one of the attestation type. All
        /// others, including any Vente entries, become separate Dispositions. The text is built
        /// before the pruning, and then buildings not named by an attestation disposition are
        /// removed.
        /// </summary>
        private void FillFromBaliseFormaliteAtte(Formalite_Attestation_Apres_Deces_Type formalite)
        {
            FillRedacteur(formalite.redacteur, DepotActeVente.Redacteur);
            FillDroits(formalite.droits, DepotActeVente.Droits2008);
            FillPartiesAtte(formalite.parties);
            FillImmeublesActeAtte(formalite.immeubleattestation);
            FillVendeursImmeubles();

            Disposition_Type dispositionPrincipale = FluxRoot.AttestationApresDeces?
                        .formalite?
                        .disposition?
                        .FirstOrDefault(d => d.typedisposition == Enum_Type_Disposition.Attestationimmobilièreaprèsdécès);
            FillDispositionPrincipale(dispositionPrincipale);
            // Unlike the sale path, every step of the chain is null-checked here.
            if (FluxRoot.AttestationApresDeces?.formalite?.disposition != null)
            {
                List<Disposition_Type> autersDispsition = FluxRoot.AttestationApresDeces?
                   .formalite?
                   .disposition?
                   .Where(d => d.typedisposition != Enum_Type_Disposition.Attestationimmobilièreaprèsdécès).ToList();
                FillAutresDipositions(autersDispsition);
            }
            FillTexteAtte();

            DeleteImmeublesNonAtte(formalite, Enum_Type_Disposition.Attestationimmobilièreaprèsdécès);
        }

        /// <summary>
        /// Only B and D put a party into a list and set its Qualite. Any other quality leaves
        /// Qualite at its default and drops the party.
        /// </summary>
        private void FillPartiesAtte(Formalite_Attestation_Apres_Deces_TypeParties[] parties)
        {
            if (parties == null) return;
            foreach (var partieItem in parties)
            {
                var partiesActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.PartiesActe() { Identifiant = partieItem.identifiant };

                if (partieItem.Item is Personne_Physique_Type1)
                {
                    var personnePhysique = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType();
                    FillPartiePersonnePhysique((Personne_Physique_Type1)partieItem.Item, personnePhysique);
                    partiesActe.ClientPersonnePhysique = personnePhysique;
                }
                else if (partieItem.Item is Personne_Morale_Type1)
                {
                    var personneMorale = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType();
                    FillPartiePersonneMorale((Personne_Morale_Type1)partieItem.Item, personneMorale);
                    partiesActe.ClientPersonneMorale = personneMorale;
                }
                var partieQu = partieItem.qualite;
                if (partieQu == Enum_QualiteDB.B)
                {
                    partiesActe.Qualite = Enum_Qualite_intervention.B;
                    this.DepotActeVente.Acquereurs.Add(partiesActe);
                }
                else if (partieQu == Enum_QualiteDB.D)
                {
                    partiesActe.Qualite = Enum_Qualite_intervention.D;
                    this.DepotActeVente.Vendeurs.Add(partiesActe);
                }
            }
        }

        /// <summary>
        /// Here the flux holds plain buildings with no fiscal declarations. Every acquirer loaded
        /// so far receives a right of type TP on each building, and the building is then added
        /// unless its id is already present.
        /// </summary>
        private void FillImmeublesActeAtte(Immeuble_Type[] immeubleacte)
        {
            if (immeubleacte != null)
            {
                foreach (var immeubleActeItem in immeubleacte)
                {
                    var immeubleActe = new Ralbenex.WinNotaires.Teleactes.Common.Depot.ImmeubleActe();
                    var immeuble = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.ImmeubleType();
                    FillImmeuble(immeubleActeItem, immeuble);
                    immeubleActe.Immeuble = immeuble;

                    foreach (var acquereur in DepotActeVente.Acquereurs)
                    {
                        var droitAcqu = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.DroitAcquereurType();
                        var personne = XmlDataMapImporter.GetPersonneFromPartie(acquereur, "Ruleset2009");
                        droitAcqu.TypeDroit = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Type_Droit.TP;
                        droitAcqu.Acquereur = personne;
                        if (!immeubleActe.DroitAcquereurCollection.Any(d => d.Equals(droitAcqu)))
                            immeubleActe.DroitAcquereurCollection.Add(droitAcqu);
                    }
                    if (DepotActeVente.ImmeubleActeCollection.All(i => i.Immeuble?.Identifiant != immeubleActe.Immeuble?.Identifiant))
                        DepotActeVente.ImmeubleActeCollection.Add(immeubleActe);
                }
            }
        }

        /// <summary>
        /// Loads texte-attestation like the other text loaders but rewrites it before parsing. A
        /// partie-normalisee element is opened right after the closing presentation tag and closed
        /// just before the closing texte-attestation tag, so it wraps everything after
        /// presentation. Example:
        /// `&lt;presentation&gt;P&lt;/presentation&gt;X&lt;/texte-attestation&gt;` becomes
        /// `&lt;presentation&gt;P&lt;/presentation&gt;&lt;partie-normalisee&gt;X&lt;/partie-normalisee&gt;&lt;/texte-attestation&gt;`.
        /// A failure anywhere is swallowed and leaves TexteAtte null.
        /// </summary>
        private void FillTexteAtte()
        {
            try
            {
                var docFlux = LoadFluxDocument(FluxPath);
                XmlNamespaceManager nsManager = new XmlNamespaceManager(new NameTable());
                nsManager.AddNamespace("x", "http://flux.teleactes.copernic.finances.gouv.fr/v2009");
                nsManager.AddNamespace("t", "http://teleactes.real.not/v2009");

                XElement texteAtteEl = docFlux.XPathSelectElement("//x:flux/t:Attestation-apres-deces/t:formalite/t:texte-attestation", nsManager);
                if (texteAtteEl == null) return;
                var texteAtteStr = texteAtteEl.ToString();
                texteAtteStr = texteAtteStr.Replace("</presentation>", "</presentation><partie-normalisee>");
                texteAtteStr = texteAtteStr.Replace("</texte-attestation>", "</partie-normalisee></texte-attestation>");

                DepotActeVente.TexteAtte = Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte.TexteAtte.FromString(texteAtteStr);
                // Fills the text from DepotActeVente.GetTexteDeclarationFiscale() as it stands at
                // this point, which is before DeleteImmeublesNonAtte removes any building.
                DepotActeVente.TexteAtte.FillDroitsDeclarationFiscale(DepotActeVente.GetTexteDeclarationFiscale());
                DepotActeVente.TexteAtte.Id = "texteAttestation";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Applies the same rule as DeleteImmeublesNonVente, but compares the ids of plain
        /// buildings instead of immeubleacte wrappers.
        /// </summary>
        private void DeleteImmeublesNonAtte(Formalite_Attestation_Apres_Deces_Type formalite, Enum_Type_Disposition typeDispositionPrincipale)
        {
            var idsImmeublesVente = formalite.immeubleattestation
                .Where(i => formalite.disposition != null && formalite.disposition.Any(d => d.typedisposition == typeDispositionPrincipale && d.immeubledisposition != null && d.immeubledisposition.Select(imdisp => imdisp.identifiantimmeuble).Contains(i.identifiant)))
                .Select(imm => imm.identifiant).ToList();

            var immeublesNonVente = DepotActeVente.ImmeubleActeCollection.Where(immActe => !idsImmeublesVente.Contains(immActe.Immeuble.Identifiant)).ToList();
            foreach (var immNonVente in immeublesNonVente)
                DepotActeVente.ImmeubleActeCollection.Remove(immNonVente);
        }

        /// <summary>
        /// Serializes a TexteActe to indented UTF-8 XML with no declaration, then cleans it up by
        /// string replacement. The writer is disposed before the stream is read back, which flushes
        /// its buffered output. The MemoryStream stays open because CloseOutput defaults to false.
        /// A serialization exception is swallowed, and the text returned is whatever the writer had
        /// produced up to that point.
        /// </summary>
        public static string TexteActeToString(TexteActe texteActe)
        {
            string xmlText;
            XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = true, Encoding = Encoding.UTF8, Indent = true };
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
                    // The overrides are empty, so serialization follows the attributes declared on
                    // TexteActe itself.
                    XmlSerializer serializer = new XmlSerializer(typeof(TexteActe), xmlOverrides);
                    try
                    {
                        if (writer != null)
                            serializer.Serialize(writer, texteActe);
                    }
                    catch { }
                }

                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    // Rewinds to the start of the written bytes. Creating the reader beforehand
                    // reads nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    xmlText = reader.ReadToEnd();
                }
            }
            // Nettoyage
            xmlText = xmlText.Replace(" xmlns=\"http://teleactes.real.not/v2009\"", "");
            // The schema namespace declarations added by the serializer are stripped as well. Each
            // replacement matches only the exact attribute text, including its leading space.
            xmlText = xmlText.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
            xmlText = xmlText.Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
            // The rename and the mime correction run before the removals, so an empty seal element
            // written with the old name or the old mime value is removed as well. Example:
            // `<ImageduSceau mime="imag/gif" />` becomes `<image-sceau mime="image/gif" />` and is
            // then deleted.
            xmlText = xmlText.Replace("ImageduSceau", "image-sceau");
            xmlText = xmlText.Replace("imag/gif", "image/gif");
            xmlText = xmlText.Replace("<image-sceau mime=\"image/gif\" />", string.Empty);
            xmlText = xmlText.Replace("<image-signature mime=\"image/gif\" />", string.Empty);
            // Each remaining replacement deletes one self-closing empty element in the exact form
            // written by the serializer. An element with content or other attributes is left in
            // place.
            xmlText = xmlText.Replace("<certificat-conformite />", string.Empty);
            xmlText = xmlText.Replace("<constitution-servitude />", string.Empty);
            xmlText = xmlText.Replace("<renonciation-extinction-charges />", string.Empty);
            xmlText = xmlText.Replace("<convention-indivision />", string.Empty);
            xmlText = xmlText.Replace("<pacte-tontinier />", string.Empty);
            xmlText = xmlText.Replace("<pacte-preference />", string.Empty);
            xmlText = xmlText.Replace("<droit-usage-habitation />", string.Empty);
            xmlText = xmlText.Replace("<intervention />", string.Empty);
            return xmlText;
        }

        /// <summary>
        /// Returns the CodeSages for the department and commune only when it is unambiguous. The
        /// department must normalize to a non-null value, the commune code must not be blank, and
        /// the lookup must return at least one entry, all with the same code. Every other case
        /// gives an empty string. Example: a commune that matches two entries with different codes
        /// returns empty, while two entries with the same code return that code.
        /// </summary>
        public static string GetCodeSages(string codeDepartement, string codeCommune)
        {
            var codeSages = string.Empty;
            var departNorm = ZalsaRen.WinNotaires.Business.ToPad.DepartementNormalize(codeDepartement);
            if (departNorm != null && codeCommune != null && !string.IsNullOrEmpty(codeCommune.Trim()))
            {
                var topads = ZalsaRen.WinNotaires.Business.ToPadCollection.FromCodeDepartementCodeCommune(departNorm, codeCommune);
                if (topads != null && topads.Count > 0 && topads.AreAllCodeSagesEqual())
                    codeSages = topads[0].CodeSages;
            }
            return codeSages;
        }
    }
}
