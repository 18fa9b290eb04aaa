/*
 * Builds a land-registry deposit (DepotActeVente) for one deed number and turns it into an
 * unsigned XML flux. Initialiser picks one of three paths from TypeDepot. Each path first tries to
 * build the deposit from the deed's Word 2003 XML datamap, then fills blank fields, parties,
 * properties, servitudes and deed text from the database, and finally applies settings shared by
 * all paths. The fields _acte, _depotActeVente and the client and property collections are shared
 * state filled along that path, so Initialiser must run before GetFluxFromActe or
 * GetFluxPathFromActe.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.RedacteurDepotVente;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude;

using Ralbenex.WinNotaires.Teleactes.Business.Depots;

using static Ralbenex.Common.LogWinnot.Log;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Business;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Planete;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// Permet de créer un dépôt à partir d'un acte Q@Ultimate
    /// </summary>
    public class CyteTrateDepotExporter
    {
        #region Propriétés
        /// <summary>
        /// Numéro de l'acte dont on veut créer un dépôt
        /// </summary>
        public int NumeroActe
        {
            get; set;
        }
        /// <summary>
        /// Deed loaded by the database step of each path; InitialiserDepotActeVente reads it
        /// afterwards, so it is assigned before that call.
        /// </summary>
        private Acte _acte;
        /// <summary>
        /// Null until a path creates it, and it stays null for any TypeDepot that Initialiser does
        /// not handle, which makes GetFluxFromActe return an empty string.
        /// </summary>
        private DepotActeVente _depotActeVente;
        /// <summary>
        /// Type de dépôt à déclencher
        /// </summary>
        public TypeDepot TypeDepot
        {
            get; set;
        }
        /// <summary>
        /// Set to true only when DepotActeVente.Create returns without throwing. The database step
        /// then keeps the datamap deposit and fills only its blank fields; otherwise it starts from
        /// a new empty deposit.
        /// </summary>
        private bool _importedFromDatamapValid;
        /// <summary>
        /// Liste des acquéreurs de l'acte
        /// </summary>
        public ClientCollection Acquereurs
        {
            // Created lazily, so this getter never returns null; the Add* methods below replace or
            // append to the backing field directly.
            get { return _acquereurs ?? (_acquereurs = new ClientCollection()); }
        }
        private ClientCollection _acquereurs;
        /// <summary>
        /// Liste des vendeurs de l'acte
        /// </summary>
        public ClientCollection Vendeurs
        {
            get { return _vendeurs ?? (_vendeurs = new ClientCollection()); }
        }
        private ClientCollection _vendeurs;
        /// <summary>
        /// Liste des immeubles de l'acte
        /// </summary>
        public BienCollection Immeubles
        {
            get { return _immeubles ?? (_immeubles = new BienCollection()); }
        }
        private BienCollection _immeubles;
        /// <summary>
        /// Dépot construit à partir de l'acte
        /// </summary>
        public DepotActeVente DepotActeVente
        {
            get { return _depotActeVente; }
        }
        #endregion

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public CyteTrateDepotExporter(int numeroActe, TypeDepot typeDepot)
        {
            NumeroActe = numeroActe;
            TypeDepot = typeDepot;
        }

        /// <summary>
        /// Initialiser le dépôt au format natif
        /// </summary>
        public void Initialiser()
        {
            // Only DepotActe, ConstitutionServitude and AttestationImmobiliere are handled; any
            // other value does nothing and leaves the deposit null.
            if (TypeDepot == TypeDepot.DepotActe)
                InitialiserActeVente();
            else if (TypeDepot == TypeDepot.ConstitutionServitude)
                InitialiserServitude();
            else if (TypeDepot == TypeDepot.AttestationImmobiliere)
                InitialiserAttestationImmobiliere();
        }

        /// <summary>
        /// The three steps run in this order: datamap import, database fill of whatever is still
        /// empty, then the shared settings, which dereference both _acte and the deposit built by
        /// the first two steps.
        /// </summary>
        private void InitialiserActeVente()
        {
            // Initialiser depuis le datamap de l'acte
            InitialiserActeVenteFromDatamap();

            // Initialser acte depuis la base de données
            InitialiserActeVenteFromDatabase();
            InitialiserDepotActeVente();
        }

        /// <summary>
        /// Same sequence as the sale path, but the database step loads parties without pushing them
        /// onto the deposit's buildings, loads no properties, and adds servitude taxes and
        /// servitude text.
        /// </summary>
        private void InitialiserServitude()
        {
            // Initialiser depuis le datamap de l'acte
            InitialiserActeVenteFromDatamap();

            // Initialser acte depuis la base de données
            InitialiserServitudeFromDatabase();

            InitialiserDepotActeVente();
        }

        /// <summary>
        /// Same sequence again; here the database step selects parties by their dossier role and
        /// calls AddDroitsDefuntAcquereur once clients and properties are in place.
        /// </summary>
        private void InitialiserAttestationImmobiliere()
        {
            // Initialiser depuis le datamap de l'acte
            InitialiserActeVenteFromDatamap();

            // Initialser acte depuis la base de données
            InitialiserAttestationImmobiliereFromDatabase();

            InitialiserDepotActeVente();
        }

        /// <summary>
        /// Retourne le flux de formalité construit à partir de la donnée native
        /// </summary>
        public string GetFluxFromActe()
        {
            // Guard for an exporter that was never initialised or whose TypeDepot was not handled.
            if (_depotActeVente == null) return string.Empty;

            // ConstitutionServitude and AttestationImmobiliere have their own serialisers;
            // DepotActe and every other type fall through to DepotSend.
            return TypeDepot == TypeDepot.ConstitutionServitude
                ? ServitudeSend.GetUnsignedFlux(DepotActeVente, true)
                : TypeDepot == TypeDepot.AttestationImmobiliere
                ? AtteSend.GetUnsignedFlux(DepotActeVente, true)
                : DepotSend.GetUnsignedFlux(DepotActeVente, true);
        }

        /// <summary>
        /// Makes the same serialiser choice as GetFluxFromActe but writes the result to a file and
        /// returns its path.
        /// </summary>
        public string GetFluxPathFromActe()
        {
            // The deed number is zero-padded to eight digits, so deed 1234 gives FQU00001234.xml
            // in the temp folder; a later call for the same deed overwrites that file.
            var result = Path.Combine(Path.GetTempPath(), string.Format("FQU{0:00000000}.xml", NumeroActe));
            string content;
            
            // Attestations are serialised by AtteSend, here as in GetFluxFromActe.
            if (TypeDepot == TypeDepot.ConstitutionServitude)
                content = ServitudeSend.GetUnsignedFlux(DepotActeVente, true);
            else if (TypeDepot == TypeDepot.AttestationImmobiliere)
                content = AtteSend.GetUnsignedFlux(DepotActeVente, true);
            else
                content = Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotSend.GetUnsignedFlux(DepotActeVente, true);

            File.WriteAllText(result, content, Encoding.UTF8);
            return result;
        }

        #region Initialisation Acte à partir du datamap

        private void InitialiserActeVenteFromDatamap()
        {
            // Any exception is logged at Info level and swallowed, leaving
            // _importedFromDatamapValid false so the database step builds a fresh deposit.
            try
            {
                string document = null;

                Acte acte = Acte.GetActe(NumeroActe);

                if (acte == null) return;

                // An empty extraction or an empty conversion result ends the import silently, with
                // the same effect as a failure.
                document = acte.ExtractWord2003XmlDocument();

                if (string.IsNullOrEmpty(document) == true) return;

                document = WinnotDocumentHelper.ConvertedToWord2003XmlDocument(document);

                if (string.IsNullOrEmpty(document) == true) return;

                XmlActeParser parser = new XmlActeParser();

                // The deposit is assigned only when Create returns, and the flag is set after it,
                // so a throw from Create leaves both fields untouched.
                _depotActeVente = DepotActeVente.Create(NumeroActe, 0, TypeDepot,
                                                        null, document, ref parser, null, null, null, 0);
                _importedFromDatamapValid = true;

            }
            catch (Exception ex)
            {
                ExceptionLogger.Info("Q@Ultimate XmlDatamapImporter", ex);
            }
        }

        #endregion

        #region Initialisation Acte à partir de la base de donnée

        /// <summary>
        /// Initialise le dépot à partir d'une acte (à partir de la base de données)
        /// </summary>
        private void InitialiserActeVenteFromDatabase()
        {
            // Reloaded here independently of the datamap step and kept in _acte for
            // InitialiserDepotActeVente.
            _acte = Acte.GetActe(NumeroActe);

            if (_importedFromDatamapValid == false)
                _depotActeVente = new DepotActeVente();

            // Each of these fields is taken from the database only when the datamap left it blank,
            // zero or default, so datamap values take precedence.
            if (string.IsNullOrWhiteSpace(_depotActeVente.Redacteur.Nom))
                _depotActeVente.Redacteur.Nom = GetNomNotaire(_acte);

            if (_depotActeVente.PrixVente.PrixTransaction == 0)
                _depotActeVente.PrixVente.PrixTransaction = GetPrixTransaction();

            if (_depotActeVente.PrixVente.ChargeAugmentative == 0)
                _depotActeVente.PrixVente.ChargeAugmentative = GetChargesAugmentatives();

            // new DateTime() is the default value, meaning no date was supplied; GetDateActe can
            // also return this default when the database has none.
            if (_depotActeVente.DepotActeDeVente.Formalite.DateActe == new DateTime())
                _depotActeVente.DepotActeDeVente.Formalite.DateActe = GetDateActe(NumeroActe);

            // Mettre à jour les données des clients et les immeubles
            AddAcquereursToDepotActeVente();
            // Properties come after acquirers because AddBiensToDepotActeVente passes
            // DepotActeVente.Acquereurs along.
            AddBiensToDepotActeVente();
            AddVendeursToDepotActeVente();
            // Reads both Acquereurs and Vendeurs, so it runs after they are loaded; when
            // servitudes exist it replaces the CodeSages value set by AddBiensToDepotActeVente.
            AddServitudesToDepotActe(false);

            FillModalitePaiement();
            // Needs properties and acquirers already on the deposit, since it walks
            // ImmeubleActeCollection and matches DepotActeVente.Acquereurs by identifier.
            FillDroitsAcquereurImmeuble();
            AddTexteActe();

            // The disposing and beneficiary parties are derived from the client lists built above,
            // and only when still blank.
            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Vendeurs);

            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Acquereurs);

            _depotActeVente.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();

            // Multidisposition (Win#10227)
            _depotActeVente.DepotActeDeVente.Formalite.Multidisposition = XmlDataMapImporter.IsMultidisposition(NumeroActe);
        }

        /// <summary>
        /// Initialiser les données du dépôt conforme au dépot acte. (Depot CH)
        /// </summary>
        private void InitialiserDepotActeVente()
        {
            // Information confitentielle cochée par défaut Win#42779
            DepotActeVente.InitialiserInfoBaseDepot(TypeDepot, _depotActeVente,_acte);

            DepotActeVente.InitialiserTypeAction(TypeDepot, _depotActeVente);
            // VersionCH is set to Version2009 just before the name truncation below, so that call
            // always uses the 200-character limit.
            _depotActeVente.VersionCH = VersionProjet.Version2009;
            _depotActeVente.Ruleset = string.Empty;

            _depotActeVente.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VENT;

            DepotActeVente.InitialiserTypeVefa(_acte, _depotActeVente);
            _depotActeVente.Etat = EtatDepot.Fonctionnel_SansDefaut;

            DepotActeVente.UpdateTitre(_acte, _depotActeVente, false);

            // Maximum 200 caractères !
            _depotActeVente.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(_depotActeVente.Redacteur.Nom, _depotActeVente.VersionCH == VersionProjet.Version2009 ? 200 : 30);

            // Mettre à jour les droits acquereurs
            DepotActeVente.GetDroitsFromActNum(_depotActeVente, _acte.Num);

            // Runs after VersionCH is set, because the length limits depend on the version passed
            // in.
            TeleactesCommon.MakeValideDisposantBenefLength(_depotActeVente.DepotActeDeVente.Formalite.Personnes, _depotActeVente.VersionCH);

            // Initialiser never calls this for AttestationRectificative, so in practice the M1
            // extracts are rebuilt for DepotActe and AttestationImmobiliere and left as they are
            // for ConstitutionServitude.
            if (TypeDepot != TypeDepot.AttestationRectificative && TypeDepot != TypeDepot.ConstitutionServitude)
            {
                // Mettre des valeurs par défault aux extraits M1
                var imms = TeleactesCommon.GetAllImmeubles(_depotActeVente.ImmeubleActeCollection);
                // Replaces any extract collection that the datamap import produced.
                _depotActeVente.DepotActeDeVente.ExtraitM1Collection = TeleactesCommon.GetExtraitsM1FromImmeubleType(imms, _depotActeVente.NumeroActe);
            }
        }

        private void InitialiserServitudeFromDatabase()
        {
            _acte = Acte.GetActe(NumeroActe);

            if (_importedFromDatamapValid == false)
                _depotActeVente = new DepotActeVente();

            if (string.IsNullOrWhiteSpace(_depotActeVente.Redacteur.Nom))
                _depotActeVente.Redacteur.Nom = GetNomNotaire(_acte);

            if (_depotActeVente.PrixVente.PrixTransaction == 0)
                _depotActeVente.PrixVente.PrixTransaction = GetPrixTransaction();

            if (_depotActeVente.PrixVente.ChargeAugmentative == 0)
                _depotActeVente.PrixVente.ChargeAugmentative = GetChargesAugmentatives();

            if (_depotActeVente.DepotActeDeVente.Formalite.DateActe == new DateTime())
                _depotActeVente.DepotActeDeVente.Formalite.DateActe = GetDateActe(NumeroActe);

            // With onlyLocal true, the acquirer and seller collections, with spouses, are loaded
            // for AddServitudesToDepotActe but not added to the deposit's buildings.
            AddAcquereursToDepotActeVente(true);
            AddVendeursToDepotActeVente(true);
            AddServitudesToDepotActe(true);
            // Payment method _3 is always added on this path, whatever the deed text contains.
            DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._3);
            AddTaxeDroitsServitudes();
            AddTexteServitude();

            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Vendeurs);

            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Acquereurs);

            _depotActeVente.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();
        }

        private void AddTexteServitude()
        {
            // Any exception is swallowed, leaving the servitude text and ActeVenteSigne as they
            // were before the call.
            try
            {
                var acte = Acte.GetActe(NumeroActe);

                if (acte == null) return;

                var document = acte.ExtractWord2003XmlDocument();

                if (string.IsNullOrEmpty(document)) return;

                // The document is extracted and parsed again from the deed rather than reused from
                // the datamap import.
                var parser = new XmlActeParser().ParseFile(document);

                if (string.IsNullOrEmpty(parser.Xml)) return;

                DepotActeVente.TexteServitude = TexteServitude.FromString(parser.Xml);
                DepotActeVente.TexteServitude.Version = VersionProjet.Version2009;
                // ActeVenteSigne holds the serialised text; each of the three text methods sets it
                // for its own deposit type, and only one of them runs per path.
                DepotActeVente.ActeVenteSigne = DepotActeVente.TexteServitude.ToString();
            }
            catch
            {
            }
        }
        private void AddServitudesToDepotActe(bool fromActeConstitutionServitude)
        {
            var servitudes = ServactCollection.FromActNum(NumeroActe);

            // No servitudes leaves CodeSages untouched.
            if (servitudes == null || servitudes.Count == 0)
                return;

            // fromActeConstitutionServitude is true only on the servitude path.
            DepotActeVente.CodeSages = XmlDataMapImporter.AddServitudesToDepotActe(servitudes, DepotActeVente, null, fromActeConstitutionServitude, Acquereurs.ToList(), Vendeurs.ToList());
        }

        private void AddTaxeDroitsServitudes()
        {
            var taxeDroitsCollection = ZalsaRen.WinNotaires.Business.TaxeDroitsCollection.FromActNum(NumeroActe);

            if (!taxeDroitsCollection.Any())
                return;

            // Every tax-and-duty row of the deed is appended to the deposit's cost section without
            // clearing it first.
            foreach (var t in taxeDroitsCollection)
                DepotActeVente.CoutDuDepot.TaxesDroits.Add(t);
        }

        private void InitialiserAttestationImmobiliereFromDatabase()
        {
            _acte = Acte.GetActe(NumeroActe);

            if (_importedFromDatamapValid == false)
                _depotActeVente = new DepotActeVente();
            
            if (string.IsNullOrWhiteSpace(_depotActeVente.Redacteur.Nom))
                _depotActeVente.Redacteur.Nom = GetNomNotaire(_acte);

            // This path fills no transaction price, only ChargeAugmentative.
            if(_depotActeVente.PrixVente.ChargeAugmentative == 0)
                _depotActeVente.PrixVente.ChargeAugmentative = GetChargesAugmentatives();

            if (_depotActeVente.DepotActeDeVente.Formalite.DateActe == new DateTime())
                _depotActeVente.DepotActeDeVente.Formalite.DateActe = GetDateActe(NumeroActe);

            // Mettre à jour les données des clients + obligatoire pour l'initialisation des droits du défunt
            AddAcquereursToDepotAtte();
            AddBiensToDepotActeVente();
            AddVendeursToDepotAtte();
            AddServitudesToDepotActe(false);
            // Payment method _5 is added only as a fallback when no payment method exists yet.
            if (!DepotActeVente.PrixVente.ModalitePaiementCollection.Any())
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._5);

            XmlDataMapImporter.AddDroitsDefuntAcquereur(_depotActeVente, NumeroActe, _depotActeVente.PrixVente);

            AddTexteAtte();

            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Disposant = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Vendeurs);

            if (string.IsNullOrWhiteSpace(_depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire))
                _depotActeVente.DepotActeDeVente.Formalite.Personnes.Beneficiaire = TeleactesCommon.GetDisposantBeneficiaire(_depotActeVente.Acquereurs);

            _depotActeVente.DepotActeDeVente.Formalite.Personnes.FillDefaultValues();
        }


        private void AddTexteAtte()
        {
            // Any exception is swallowed, leaving the attestation text and ActeVenteSigne as they
            // were before the call.
            try
            {
                var acte = Acte.GetActe(NumeroActe);

                if (acte == null) return;

                var document = acte.ExtractWord2003XmlDocument();

                if (string.IsNullOrEmpty(document)) return;

                var parser = new XmlActeParser().ParseFile(document);

                if (string.IsNullOrEmpty(parser.Xml)) return;

                DepotActeVente.TexteAtte = TexteAtte.FromString(parser.Xml);
                // Fiscal declaration rights are filled from the deposit before the version is set
                // and the text is serialised into ActeVenteSigne.
                DepotActeVente.TexteAtte.FillDroitsDeclarationFiscale(DepotActeVente.GetTexteDeclarationFiscale());
                DepotActeVente.TexteAtte.Version = VersionProjet.Version2009;
                DepotActeVente.ActeVenteSigne = DepotActeVente.TexteAtte.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects intervenants whose Cliados role for the deed's dossier is "ECACQ" and whose
        /// Varrenonc is false. Matches are appended to any acquirers already held rather than
        /// replacing them.
        /// </summary>
        private void AddAcquereursToDepotAtte(bool onlyLocal = false)
        {
            if(_acquereurs == null)
                _acquereurs = new ClientCollection();

            var acte = Acte.GetActe(NumeroActe);
            var allIntervenants =  ClientCollection.FromActe(NumeroActe, new ArrayList());

            foreach (Client client in allIntervenants)
            {
                // One lookup per intervenant, keyed by the client number and the deed's dossier
                // number.
                Cliados cliados = Cliados.GetCliados(client.Num, acte.Dosnum);

                if (cliados.RoleDossier.EqualsIgnoreCase("ECACQ"))
                {
                    if (cliados.Varrenonc == false)
                    {
                        Acquereurs.Add(client);
                    }
                }
            }

            if (Acquereurs != null && Acquereurs.Any())
            {
                // Spouses appended by AddConjoints are part of Acquereurs by the time
                // AddClientsToDepotActe runs, so they are pushed to the deposit as well.
                AddConjoints(_acquereurs, NumeroActe, "ECACQ");
                if (!onlyLocal)
                    XmlDataMapImporter.AddClientsToDepotActe(DepotActeVente.ImmeubleActeCollection, Acquereurs, DepotActeVente.AjouterAcquereur, Enum_Qualite_intervention.B);
            }
        }

        /// <summary>
        /// Role "ECVND" selects sellers from the dossier; no Varrenonc filter applies here.
        /// </summary>
        private void AddVendeursToDepotAtte(bool onlyLocal = false)
        {
            if(_vendeurs == null)
                _vendeurs = new ClientCollection();

            var acte = Acte.GetActe(NumeroActe);
            var allIntervenants =  ClientCollection.FromActe(NumeroActe, new ArrayList());

            foreach (Client client in allIntervenants)
            {
                Cliados cliados = Cliados.GetCliados(client.Num, acte.Dosnum);

                if (cliados.RoleDossier.EqualsIgnoreCase("ECVND"))
                    Vendeurs.Add(client);
            }
            _vendeurs = ClientCollection.FromActeVendeur(NumeroActe, null);

            if (Vendeurs != null && Vendeurs.Any())
            {
                AddConjoints(_vendeurs, NumeroActe, "ECVND");
                if (!onlyLocal)
                    XmlDataMapImporter.AddClientsToDepotActe(DepotActeVente.ImmeubleActeCollection, Vendeurs, DepotActeVente.AjouterVendeur, Enum_Qualite_intervention.D);
            }
        }

        private void AddAcquereursToDepotActeVente(bool onlyLocal = false)
        {
            // Replaces the collection outright rather than appending, unlike the attestation
            // variant.
            _acquereurs = ClientCollection.FromActeAcquereur(NumeroActe);

            if (Acquereurs != null && Acquereurs.Any())
            {
                AddConjoints(_acquereurs, NumeroActe, "ECACQ");
                if (!onlyLocal)
                    XmlDataMapImporter.AddClientsToDepotActe(DepotActeVente.ImmeubleActeCollection, Acquereurs, DepotActeVente.AjouterAcquereur, Enum_Qualite_intervention.B);
            }
        }

        private void AddVendeursToDepotActeVente(bool onlyLocal = false)
        {
            _vendeurs = ClientCollection.FromActeVendeur(NumeroActe, null);

            if (Vendeurs != null && Vendeurs.Any())
            {
                AddConjoints(_vendeurs, NumeroActe, "ECVND");
                if (!onlyLocal)
                    XmlDataMapImporter.AddClientsToDepotActe(DepotActeVente.ImmeubleActeCollection, Vendeurs, DepotActeVente.AjouterVendeur, Enum_Qualite_intervention.D);
            }
        }

        /// <summary>
        /// Appends the Conjoint of each client whose Cliaact row for this deed and role code has
        /// TypeComparution.Couple and a non-null Conjoint. Spouses are gathered first and added
        /// after the loop so the collection is not changed while it is enumerated, and appended
        /// spouses are not examined themselves. Example: two clients, one appearing as a couple
        /// with a spouse, grows the collection from 2 to 3.
        /// </summary>
        private static void AddConjoints(ClientCollection clients, decimal numeroActe, string code)
        {
            List<Concubin> cos = new List<Concubin>();

            // Ajouter les concubins
            foreach (Client client in clients)
            {
                Cliaact cliaact = Cliaact.GetCliaact(client.Num, numeroActe, code);

              
                if (cliaact != null && cliaact.TypeComparution == TypeComparution.Couple && client.Conjoint != null)
                    cos.Add(client.Conjoint);
            }

            // Ajouter les concubins à la fin des clients
            if (cos.Any())
            {
                foreach (var co in cos)
                    clients.Add(co);
            }
        }

        private void AddBiensToDepotActeVente(bool onlyLocal = false)
        {
            // Replaces _immeubles; the deposit's buildings and CodeSages are updated only when
            // onlyLocal is false and the lookup returned a collection.
            _immeubles = BienCollection.FromActe(NumeroActe);

            if (!onlyLocal && _immeubles != null)
                DepotActeVente.CodeSages =
                    XmlDataMapImporter.AddBiensToDepotActe(Immeubles, DepotActeVente.ImmeubleActeCollection, DepotActeVente.Acquereurs, null, WinnotDataImporter.ImportType.Depot,
                                                           null, NumeroActe);
        }

        private void AddTexteActe()
        {
            try
            {
                var acte = Acte.GetActe(NumeroActe);

                if (acte == null) return;

                var document = acte.ExtractWord2003XmlDocument();

                if (string.IsNullOrEmpty(document)) return;

                var parser = new XmlActeParser().ParseFile(document);

                if (string.IsNullOrEmpty(parser.Xml)) return;

                DepotActeVente.TexteActe = TexteActe.FromString(parser.Xml);
                DepotActeVente.TexteActe.Version = VersionProjet.Version2009;
                DepotActeVente.ActeVenteSigne = DepotActeVente.TexteActe.ToString();
            }
            catch
            {
            }
        }

        #region Méthodes auxiliaires

        /// <summary>
        /// Récupérer le nom du notaire DISP du dossier.
        /// </summary>
        /// <param name="acte">Acte.</param>
        /// <returns>Nom du notaire.</returns>
        public static string GetNomNotaire(Acte acte)
        {
            // Returns an empty string when the deed or its dossier cannot be found; otherwise the
            // dossier's notary name.
            if (acte == null) return string.Empty;

            var dossier = Dossier.GetDossier(acte.Dosnum);

            if (dossier == null) return string.Empty;

            // Win #19741 - Envoyer le nom du notaire Ralbenex relatif au dossier RALBENEX
            return dossier.Notaire;
        }

        /// <summary>
        /// Récupérer le prix de transaction de l'acte passer en paramètre.
        /// </summary>
        /// <returns>Prix Transaction.</returns>
        private decimal GetPrixTransaction()
        {
            decimal result;

            result = 0m;

            var designationsActe = DesignationsActe.GetDesignations(NumeroActe, "DESGN");

            // Prxim totals are preferred and PrixVente is summed only when all Prxim add up to
            // zero. Example: Prxim 0 and 0 with PrixVente 100000 and 50000 gives 150000, while
            // Prxim 1000 and 0 gives 1000 and ignores PrixVente.
            foreach (DesignationActe desig in designationsActe)
                result += desig.Prxim;

            if (result == 0)
                foreach (DesignationActe desig in designationsActe)
                    result += desig.PrixVente;

            return result;
        }

        /// <summary>
        /// Charges augmentatives
        /// </summary>
        private decimal GetChargesAugmentatives()
        {
            decimal result;

            result = 0m;

            var designationsActe = DesignationsActe.GetDesignations(NumeroActe, "DESGN");

            // Sums Charges over the "DESGN" designations; zero when there are none.
            foreach (DesignationActe desig in designationsActe)
                result += desig.Charges;

            return result;
        }

        /// <summary>
        /// Récupérer l'annee de l'acte passer en paramètre.
        /// </summary>
        /// <returns>Annee Acte.</returns>
        public static DateTime GetDateActe(int numeroActe)
        {
            // Actes2.DatActe is tried first, then Acte.Datp, and the default DateTime is returned
            // when neither is set, which callers treat as no date.
            var act2 = Actes2.GetActes2(numeroActe);

            if (act2 != null && act2.DatActe != default(DateTime)) return act2.DatActe;

            var act = Acte.GetActe(numeroActe);

            if (act != null && act.Datp != default(DateTime)) return act.Datp;

            return new DateTime();
        }
        #endregion


        private void FillModalitePaiement()
        {
            Acte acte = Acte.GetActe(NumeroActe);

            // A missing deed or empty description adds no payment method.
            if (acte == null || string.IsNullOrEmpty(acte.Desc))
                return;

            // Each clause group is tested independently, so a description matching several groups
            // gets several payment methods, added in this fixed order.
            if (ClauseExists(acte.Desc, XmlDataMapImporter.Comptant))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._3);

            if (ClauseExists(acte.Desc, XmlDataMapImporter.Parpret))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._4);

            if (ClauseExists(acte.Desc, XmlDataMapImporter.Horslavue))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._1);

            if (ClauseExists(acte.Desc, XmlDataMapImporter.Renteviagere))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._2);

            if (ClauseExists(acte.Desc, XmlDataMapImporter.PaiementTerme))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._6);

            if (ClauseExists(acte.Desc, XmlDataMapImporter.Inconnu))
                DepotActeVente.PrixVente.AjouterModalitePaie(ModalitePaiement._5);
        }


        private void FillDroitsAcquereurImmeuble()
        {
            // For every building, each acquirer right distribution of the deed adds one right per
            // client, so the same rights are attached to every building.
            DesactCollection desactCol = DesactCollection.GetDesactCollection(NumeroActe, CodesVariableActe.Acquereurs);

            if (desactCol == null)
                return;

            foreach (ImmeubleActe immActe in DepotActeVente.ImmeubleActeCollection)
            {
                foreach (Desact desact in desactCol)
                {
                    RepartitionDroits rep = desact.RepartitionsAcquereur;

                    if (rep == null)
                        continue;

                    // Indivision selects the undivided variants PI, NI and UI instead of TP, NP
                    // and US.
                    bool indivision = rep.Indivision;

                    foreach (RepartitionDroit r in rep)
                    {
                        if (r.Client == null)
                            continue;

                        // True for a physical person with a Conjoint on the row; that Conjoint
                        // then gets an entry with the same TypeDroit.
                        bool coPropMarie = r.Client.IsPP() && r.Conjoint != null;

                        DroitAcquereurType droitAcquereur = new DroitAcquereurType();
                        bool hasDroit = false;

                        // Later checks overwrite earlier ones, so when several texts are filled
                        // Usufruit wins over NuePropriete, which wins over PleinePropriete.
                        if (String.IsNullOrEmpty(r.PleinePropriete.Text) == false)
                        {
                            if (indivision)
                                droitAcquereur.TypeDroit = Enum_Type_Droit.PI;
                            else
                                droitAcquereur.TypeDroit = Enum_Type_Droit.TP;
                            hasDroit = true;
                        }
                        if (String.IsNullOrEmpty(r.NuePropriete.Text) == false)
                        {
                            if (indivision)
                                droitAcquereur.TypeDroit = Enum_Type_Droit.NI;
                            else
                                droitAcquereur.TypeDroit = Enum_Type_Droit.NP;
                            hasDroit = true;
                        }
                        if (String.IsNullOrEmpty(r.Usufruit.Text) == false)
                        {
                            if (indivision)
                                droitAcquereur.TypeDroit = Enum_Type_Droit.UI;
                            else
                                droitAcquereur.TypeDroit = Enum_Type_Droit.US;
                            hasDroit = true;
                        }

                        // Rows with none of the three texts filled add nothing.
                        if (hasDroit == false)
                            continue;

                        foreach (var d in DepotActeVente.Acquereurs)
                        {
                            // Deposit acquirers are matched by Identifiant against the client's Id
                            // as a string; with no match nothing is added for this row.
                            if (d.Identifiant == r.Client.Id.ToString())
                            {
                                Personne personnePhysique = XmlDataMapImporter.GetPersonneFromPartie(d, "Ruleset2009");

                                droitAcquereur.Acquereur = personnePhysique;

                                // Contains keeps the same right from being added twice to one
                                // building, for the client here and for the Conjoint below.
                                if (immActe.DroitAcquereurCollection.Contains(droitAcquereur) == false)
                                    immActe.DroitAcquereurCollection.Add(droitAcquereur);

                                if (coPropMarie)
                                {
                                    foreach (var cjtDroit in DepotActeVente.Acquereurs)
                                    {
                                        if (cjtDroit.Identifiant == r.Conjoint.Id.ToString())
                                        {
                                            Personne conjoint = XmlDataMapImporter.GetPersonneFromPartie(cjtDroit, "Ruleset2009");

                                            DroitAcquereurType droitAcquereurConjoint = new DroitAcquereurType
                                            {
                                                TypeDroit = droitAcquereur.TypeDroit,
                                                Acquereur = conjoint
                                            };

                                            if (immActe.DroitAcquereurCollection.Contains(droitAcquereurConjoint) == false)
                                                immActe.DroitAcquereurCollection.Add(droitAcquereurConjoint);
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }
        }

        public static bool ClauseExists(string acteDes, string[] clauses)
        {
            // A null or empty description or a null clause array yields false.
            if (string.IsNullOrEmpty(acteDes) || clauses == null)
                return false;

            foreach (string c in clauses)
            {
                // Plain substring test for the exact text clause id="code" with double quotes; for
                // a code ABC it looks for clause id="ABC", and any other spelling of the attribute
                // does not match.
                if (acteDes.Contains("clause id=\"" + c + "\""))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
