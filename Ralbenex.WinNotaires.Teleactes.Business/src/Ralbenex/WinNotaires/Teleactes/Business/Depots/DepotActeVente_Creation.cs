/*
 * Builds a property-sale filing (DepotActeVente) from a deed record and duplicates existing
 * filings. Creation flows through the Create overloads into the Create that takes a ref
 * XmlActeParser. That method reads the Word 2003 XML of the deed, or of the rectifying
 * attestation, and parses it. CreateByDataMap then imports structured data with an importer chosen
 * by TypeDepot, attaches the typed text, and sets defaults, cost, SAGES code and extracts.
 * Duplicate and DuplicateAll reload the filing and clear its filing-specific fields through
 * Reinitialise before saving it as a new record. DuplicateAll also re-attaches dependent
 * plus-values, mortgage inscriptions and prorogations once the save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static Ralbenex.Common.LogWinnot.Log;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.Atte;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.Servitude;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Requisition;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Attr;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Atte;
using Ralbenex.WinNotaires.Teleactes.Common.Depot.Servitude;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    [HasSelfValidation]
    public partial class DepotActeVente : ActeVente, IVirementContainer, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ISignable, IGestionSpf, IControleSpf
    {
        private const string baliseAOP = "<autres-operations-a-publier>";

        /// <summary>
        /// Database record behind this filing. Duplicate copies it into a new instance, so the copy
        /// never shares this object with the original.
        /// </summary>
        private ZalsaRen.WinNotaires.Business.Depot _depotBDD;
        /// <summary>
        /// Document record for this filing. Duplication gives the copy a fresh, empty instance
        /// instead of the original's.
        /// </summary>
        private ZalsaRen.WinNotaires.Business.DocaAct _docaactBDD;
        private VirementControleur _virement;
        private SituationPviCollection _synthesePVI;

        [XmlIgnore]
        private PlusValuesImmoCollection _plusValues;

        [XmlIgnore]
        private InscriptionHypothecaireCollection _inscriptions;

        [NonSerialized]
        private Dictionary<string, PartiesActe> _dictionnaireParties;

        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.VirementCDC _virementCDC;
        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC.ExoCsi _exoCsi;
        private bool _isExoCSI;
        private Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager.Usager _usager;
        private Ralbenex.WinNotaires.Teleactes.Common.Depot.DepotActeDeVente _depotActeDeVente;
        private bool _presenceMentionPosterieur;
        private string _libelleSages;
        private ZalsaRen.WinNotaires.Business.CodeSages _sagesDepot;
        private bool? _isValid;
        private CoutDepot _coutDuDepot;
        private RegulElement _regulElement;
        private bool _isRefusPrealable;
        private string _refusAnnee;
        private string _refusNumero;
        private string _refusCode;

        [XmlIgnore]
        private List<DepotActeVente> _depotsLies;

        /// <summary>
        /// Vide les autres opérations à publier sans contenu
        /// </summary>
        private static string TraiterMultidiposition(string xml)
        {
            // Parses the text, empties other-operations paragraphs that hold no real content, then
            // serializes and strips the container tags this leaves empty.
            TexteActe texte = TexteActe.FromString(xml);
            foreach (Paragraphe paragraphe in texte.PartieNormalisee.AutresOperationsPublier)
            {
                // A paragraph whose text starts with a tag and has zero or one sub-paragraph
                // counts as empty. With two or more sub-paragraphs it is kept unchanged.
                if (paragraphe.ToString().StartsWith("<") && paragraphe.Paragraphes.Count < 2)
                    paragraphe.Paragraphes.Clear();
            }
            xml = texte.ToString();
            // Clearing paragraphs leaves empty sub-type elements behind, so they are removed from
            // the serialized string here.
            xml = DeleteSousTypeAOPVide(xml);
            return xml;
        }

        private static string DeleteSousTypeAOPVide(string xml)
        {
            // Each non-empty tag name in TypeAutresOperations is removed in two exact forms. For
            // name "x" those are "<x></x>" and "<x> </x>". An element with attributes, a newline
            // or two spaces inside is not matched and stays.
            for (int index = TypeAutresOperations.Length - 1; index >= 0; index--)
            {
                string balise = TypeAutresOperations[index];
                if (String.IsNullOrEmpty(balise)) continue;

                xml = xml.Replace(GetBaliseCompleteAOP(balise), String.Empty);
                xml = xml.Replace(GetBaliseCompleteAOPWithSpace(balise), String.Empty);
            }
            return xml;
        }

        /// <summary>
        /// Builds an empty element with no whitespace. For "abc" it returns
        /// "&lt;abc&gt;&lt;/abc&gt;".
        /// </summary>
        private static string GetBaliseCompleteAOP(string baliseDisposition)
        {
            return "<" + baliseDisposition + "></" + baliseDisposition + ">";
        }

        private static string GetBaliseCompleteAOPWithSpace(string baliseDisposition)
        {
            // Same as GetBaliseCompleteAOP but with exactly one space as content. For "abc" it
            // returns "<abc> </abc>".
            return "<" + baliseDisposition + "> </" + baliseDisposition + ">";
        }

        private bool IsValidCSI()
        {
            // The CSI check applies only when some operation of the deed carries a CSI amount.
            // Otherwise, or when the formality declares CSI as nil, the filing passes.
            if (!IsTypeDispositionCSI()) return true;
            if (DepotActeDeVente.Formalite.CsiNeant) return true;
            // With CSI due and not declared nil, the filing is valid only if a nonzero CSI cost
            // has been computed. A cost of exactly 0 fails.
            return PrixVente.CoutCSI != 0d;
        }

        public bool IsTypeDispositionCSI()
        {
            // Looks up the other operations attached to the deed by its number. A null result
            // means no CSI disposition, and any single operation with a positive CsiMontant makes
            // the result true.
            AopActCollection operations = AopActCollection.FromActNum(NumeroActe);
            if (operations == null) return false;
            return operations.Any(operation => operation.MontantCsi > 0);
        }

        /// <summary>
        /// Duplique le dépôt et retourne le numéro du document créé (0 en cas d'échec)
        /// </summary>
        public decimal Duplicate()
        {
            // Reloads the filing by Numero so the copy is a separate object from this instance.
            // The copy is then marked as new, so Save inserts it rather than updating the
            // original.
            DepotActeVente copie = Load(Numero);
            copie.MarkClean();
            copie.IsNew = true;
            copie._depotBDD = new ZalsaRen.WinNotaires.Business.Depot();
            // The database record is copied from this instance's _depotBDD, not from the reloaded
            // one.
            copie._depotBDD.CopyFrom(_depotBDD);
            copie.MarkNew();
            // Must run after the copy is marked new. It clears the document number, dates, state,
            // transfer and bank data, signed payloads and dependent collections, so none of them
            // carry over.
            Reinitialise(copie);
            copie._docaactBDD = new ZalsaRen.WinNotaires.Business.DocaAct();
            copie.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();

            // Re-resolves the SAGES code. When the lookup returns a different code, the copy takes
            // it, and the buildings of the deed and of every disposition are moved to the matching
            // SPF.
            ZalsaRen.WinNotaires.Business.CodeSages sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(copie.CodeSages);
            if (sages != null && sages.Code != copie.CodeSages)
            {
                copie.CodeSages = sages.Code;
                copie.ImmeubleActeCollection = TeleactesBusiness.ChangeSpf(copie.ImmeubleActeCollection, sages.Code);
                if (copie.Dispositions != null && copie.Dispositions.Count > 0)
                {
                    foreach (Disposition disposition in copie.Dispositions)
                        disposition.Immeubles = TeleactesBusiness.ChangeSpf(disposition.Immeubles, sages.Code);
                }
            }

            // Returns the new document number after a successful save, or 0 when Save reports
            // failure.
            return copie.Save() ? copie.NumeroDocument : 0;
        }

        /// <summary>
        /// Duplique le dépôt avec ses plus-values, inscriptions et prorogations
        /// </summary>
        public decimal DuplicateAll()
        {
            // Like Duplicate, but the dependent items are collected before Reinitialise replaces
            // those collections with empty ones. Without that, nothing would be left to re-attach
            // after the save.
            DepotActeVente copie = Load(Numero);

            var plusValues = new PlusValuesImmoCollection();
            // Each collection is copied item by item into a local list. A null or empty source
            // gives an empty list, so the loops after the save simply do nothing.
            if (copie.PlusValues != null && copie.PlusValues.Count > 0)
            {
                foreach (PlusValuesImmo plusValue in copie.PlusValues)
                    plusValues.Add(plusValue);
            }

            var inscriptions = new InscriptionHypothecaireCollection();
            if (copie.Inscriptions != null && copie.Inscriptions.Count > 0)
            {
                foreach (InscriptionHypothecaire inscription in copie.Inscriptions)
                    inscriptions.Add(inscription);
            }

            var prorogations = new RequisitionHFCollection();
            if (copie.Prorogations != null && copie.Prorogations.Count > 0)
            {
                foreach (RequisitionHF prorogation in copie.Prorogations)
                    prorogations.Add(prorogation);
            }

            copie.MarkClean();
            copie.IsNew = true;
            copie._depotBDD = new ZalsaRen.WinNotaires.Business.Depot();
            copie._depotBDD.CopyFrom(_depotBDD);
            copie.MarkNew();
            Reinitialise(copie);
            copie._docaactBDD = new ZalsaRen.WinNotaires.Business.DocaAct();
            copie.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();

            ZalsaRen.WinNotaires.Business.CodeSages sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(copie.CodeSages);
            if (sages != null && sages.Code != copie.CodeSages)
            {
                copie.CodeSages = sages.Code;
                copie.ImmeubleActeCollection = TeleactesBusiness.ChangeSpf(copie.ImmeubleActeCollection, sages.Code);
                if (copie.Dispositions != null && copie.Dispositions.Count > 0)
                {
                    foreach (Disposition disposition in copie.Dispositions)
                        disposition.Immeubles = TeleactesBusiness.ChangeSpf(disposition.Immeubles, sages.Code);
                }
            }

            // Dependents are duplicated only when the save produced a document number above 0. On
            // failure this returns 0 and the copy gets no plus-values, inscriptions or
            // prorogations.
            decimal numeroDocument = copie.Save() ? copie.NumeroDocument : 0;
            // Dependents are linked through the copy's Numero, assigned by the save, not through
            // its document number.
            decimal numeroCopie = copie.Numero;

            if (numeroDocument > 0)
            {
                foreach (PlusValuesImmo plusValue in plusValues)
                    plusValue.Duplicate(numeroCopie);

                // Inscriptions are duplicated together with their own prorogations. The
                // filing-level prorogations below go through a RequisitionControleur built from
                // each one's number.
                foreach (InscriptionHypothecaire inscription in inscriptions)
                    inscription.DuplicateWithProrogation(numeroCopie);

                foreach (RequisitionHF prorogation in prorogations)
                {
                    var controleur = new RequisitionControleur(prorogation.Numero);
                    controleur.DuplicateAll(numeroCopie, -1);
                }
            }

            return numeroDocument;
        }

        private void MarkNew()
        {
            // Sets IsNew again after the database record has been replaced, so the copy is saved
            // as an insert.
            IsNew = true;
        }

        private static void Reinitialise(DepotActeVente depotActeVente)
        {
            // Clears everything tied to a previous submission and sets DateCreation to now and the
            // state to in preparation. Dates are reset to default(DateTime), which is
            // DateTime.MinValue.
            depotActeVente.FluxSigne = String.Empty;
            depotActeVente.NumeroDocument = 0;
            depotActeVente.DateCreation = DateTime.Now;
            depotActeVente.Etat = EtatDepot.EnCoursDePreparation;
            depotActeVente.NumeroVirement = 0;
            // The transfer number and the user's bank account fields are blanked so a copy does
            // not reuse the original's payment data.
            depotActeVente.VirementCDC.Numero = String.Empty;
            depotActeVente.Usager.Rib_usager.Compte = String.Empty;
            depotActeVente.Usager.Rib_usager.Code_banque = String.Empty;
            depotActeVente.Usager.Rib_usager.Code_guichet = String.Empty;
            depotActeVente.Usager.Rib_usager.Domiciliation = String.Empty;
            depotActeVente.IntegrationAnneeReference = String.Empty;
            depotActeVente.IntegrationNumeroReference = String.Empty;
            depotActeVente.IntegrationReferenceCode = String.Empty;
            depotActeVente.IntegrationReferenceKey = String.Empty;
            depotActeVente.CodeSagesPublication = String.Empty;
            depotActeVente.IsRetourPapier = false;
            depotActeVente.HideInSuivi = false;
            depotActeVente.DateCloture = default(DateTime);
            depotActeVente.DateIntegrationFIDJI = default(DateTime);
            depotActeVente.DateDemandeVirement = default(DateTime);
            depotActeVente.DateEnvoi = default(DateTime);
            depotActeVente.DateRefusAOP = default(DateTime);
            depotActeVente.DateReceptionAOP = default(DateTime);
            depotActeVente.DateSignature = default(DateTime);
            depotActeVente.DateAcceptation = default(DateTime);
            // The dependent collections are replaced with new empty ones. DuplicateAll relies on
            // having taken its own lists before this runs.
            depotActeVente.Inscriptions = new InscriptionHypothecaireCollection();
            depotActeVente.Prorogations = new RequisitionHFCollection();
            depotActeVente.PlusValues = new PlusValuesImmoCollection();
            depotActeVente.Base64ActeSigne = String.Empty;
            depotActeVente.Base64DepotSigne = String.Empty;
            depotActeVente.Base64InscriptionsSigne = String.Empty;
            depotActeVente.Base64PviSigne = String.Empty;
        }

        /// <summary>
        /// These six read-only labels all go through libGrpPartie. They differ only in party group
        /// (acquirers, sellers or properties) and in plural or singular form, and they are excluded
        /// from XML serialization.
        /// </summary>
        [XmlIgnore]
        public string libGrpPartieAcquereurs
        {
            get { return libGrpPartie(enumTypePartie.Acquereurs, enumTypeNombre.Pluriel); }
        }

        [XmlIgnore]
        public string libGrpPartieVendeurs
        {
            get { return libGrpPartie(enumTypePartie.Vendeurs, enumTypeNombre.Pluriel); }
        }

        [XmlIgnore]
        public string libGrpPartieBiens
        {
            get { return libGrpPartie(enumTypePartie.Biens, enumTypeNombre.Pluriel); }
        }

        [XmlIgnore]
        public string libGrpPartieAcquereur
        {
            get { return libGrpPartie(enumTypePartie.Acquereurs, enumTypeNombre.Singulier); }
        }

        [XmlIgnore]
        public string libGrpPartieVendeur
        {
            get { return libGrpPartie(enumTypePartie.Vendeurs, enumTypeNombre.Singulier); }
        }

        [XmlIgnore]
        public string libGrpPartieBien
        {
            get { return libGrpPartie(enumTypePartie.Biens, enumTypeNombre.Singulier); }
        }

        public static DepotActeVente Create(decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            UpdateStateDelegate updatestate)
        {
            // Shortest overload: no document path, no regularisation element, no SAGES list and no
            // main SAGES, with parent number 0.
            return Create(numeroacte, docNum, typeDepot, updatestate, null, null, null, null, 0);
        }

        public static DepotActeVente Create(List<string> allCH, CodeSages chPrincipale, decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            UpdateStateDelegate updatestate, decimal merNum)
        {
            // Overload for a filing that spans several land registry services, with a parent
            // filing number merNum.
            return Create(numeroacte, docNum, typeDepot, updatestate, null, null, allCH, chPrincipale, merNum);
        }

        public static DepotActeVente Create(List<string> allCH, CodeSages chPrincipale, decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            UpdateStateDelegate updatestate)
        {
            // Same as the overload above but with parent filing number 0.
            return Create(numeroacte, docNum, typeDepot, updatestate, null, null, allCH, chPrincipale, 0);
        }

        /// <summary>
        /// Cree un depot acte de vente à partir de l'acte
        /// </summary>
        public static DepotActeVente Create(decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            UpdateStateDelegate updatestate, string docpath, RegulElement regulElement, List<string> allCH, CodeSages chPrincipale, decimal merNum)
        {
            // Creates a new parser and passes it by ref, so the parsed state stays local to this
            // overload and the caller never sees it.
            var xmlActeParser = new XmlActeParser();
            return Create(numeroacte, docNum, typeDepot, updatestate, docpath, ref xmlActeParser, regulElement, allCH, chPrincipale, merNum);
        }

        /// <summary>
        /// Cree un depot acte de vente à partir de l'acte
        /// </summary>
        public static DepotActeVente Create(decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            UpdateStateDelegate updatestate, string docpath, ref XmlActeParser parser, RegulElement regulElement = null, List<string> allCH = null, CodeSages chPrincipale = null, decimal mernum = 0)
        {
            // A null progress callback becomes a no-op, so the progress messages below need no
            // null checks.
            if (updatestate == null) updatestate = s => { };

            // Throws with the given message when the deed record cannot be found. Every creation
            // path stops here before parsing.
            Acte acte = Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");

            updatestate("Extraction de l'acte...");
            string docWord2003 = docpath;
            // For a rectifying attestation the text always comes from the document record docNum,
            // and docpath is ignored. For the other types, docpath is used when given, otherwise
            // the deed's own XML is extracted. An empty extraction throws.
            if (typeDepot == TypeDepot.AttestationRectificative)
            {
                DocaAct docaact = DocaAct.GetDocaAct(docNum);
                if (docaact == null) throw new ApplicationException("L'attestation rectificative n'a pu être trouvée !");
                docWord2003 = docaact.ExtractWord2003XmlDocument()
                    .ThrowIfNullOrEmpty("Vous devez rédiger votre attestation rectificative au préalable.");
            }
            else if (String.IsNullOrEmpty(docWord2003))
                docWord2003 = acte.ExtractWord2003XmlDocument()
                    .ThrowIfNullOrEmpty("Vous devez rédiger votre acte au préalable.");


            updatestate("Conversion du texte de l'acte...");
            // A null parser is replaced by a new one. The parsed result is written back through
            // ref, so the caller receives the parser holding XmlDataMap and Xml.
            parser = (parser ?? new XmlActeParser()).ParseFile(docWord2003);

            updatestate("Import des données de l'acte...");

            return CreateByDataMap(numeroacte, docNum, typeDepot, parser.XmlDataMap, parser.Xml, updatestate, regulElement, allCH, chPrincipale, mernum, parser);
        }

        /// <summary>
        /// Cree un depot acte de vente à partir de l'acte
        /// </summary>
        public static DepotActeVente CreateByDataMap(decimal numeroacte, decimal docNum, TypeDepot typeDepot,
            string xmlDataMap, string xml, UpdateStateDelegate updatestate, RegulElement regulElement, List<string> allCH, CodeSages chPrincipale, decimal mernum, XmlActeParser parser)
        {
            // Loads the deed again because this method is also called directly with a data map and
            // XML that did not come from Create.
            Acte acte = Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");

            // Throws when no data map can be built from the XML, with a message asking to check
            // the add-in installation.
            XmlDataMapImporter importer = XmlDataMapImporter.Create(xmlDataMap, acte.Num)
                .ThrowIfNull("L'acte ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll.");

            DepotActeVente depotActeVente;
            // The importer method depends on the type. Attestation and default deed imports also
            // record merNum as NumeroMere. Rectifying attestations and easements leave it unset,
            // and any failed import throws.
            if (typeDepot == TypeDepot.AttestationRectificative)
                depotActeVente = importer.ImportAttr(regulElement, xmlDataMap)
                    .ThrowIfNull("L'import des données structurées de l'acte a échoué.");
            else if (typeDepot == TypeDepot.AttestationImmobiliere)
            {
                depotActeVente = importer.ImportDepotAtte(xmlDataMap, allCH, chPrincipale, numeroacte).ThrowIfNull("L'import des données structurées de l'acte a échoué.");
                depotActeVente.NumeroMere = mernum;
            }
            else if (typeDepot == TypeDepot.ConstitutionServitude)
            {
                depotActeVente = importer.ImportDepotServitude(xmlDataMap)
                    .ThrowIfNull("L'import des données structurées de l'acte a échoué.");
            }
            else
            {
                depotActeVente = importer.ImportDepotActeVente(xmlDataMap, chPrincipale)
                    .ThrowIfNull("L'import des données structurées de l'acte a échoué.");
                depotActeVente.NumeroMere = mernum;
            }

            // On défini l'état par défaut
            InitialiserInfoBaseDepot(typeDepot, depotActeVente, acte);

            //on défini le type d'action
            InitialiserTypeAction(typeDepot, depotActeVente);

            // For a deed filing, empty other-operations content is stripped first.
            // Multidisposition is then true whenever the remaining normalized other-operations
            // text is non-empty after trimming. For example, a section left with only whitespace
            // gives false.
            if (typeDepot == TypeDepot.DepotActe)
            {
                // Suppression des multidisposition
                // Spécificité juste pour l'acte de vente
                xml = TraiterMultidiposition(xml);
                TexteActe te = TexteActe.FromString(xml);
                depotActeVente.TexteActe = te;
                depotActeVente.DepotActeDeVente.Formalite.Multidisposition = depotActeVente.TexteActe.PartieNormalisee.AutresOperationsPublier.ToString().Trim().Any(u => u != ' ');
                depotActeVente.UpdateCodeSages(xmlDataMap);

            }
            else if (typeDepot == TypeDepot.AttestationRectificative)
            {
                depotActeVente.TexteAttr = TexteAttr.FromString(xml);
                // A rectifying attestation resolves its SAGES code from the original deed's data
                // map, looked up by NumeroActe. That number is set earlier by
                // InitialiserInfoBaseDepot, so this must come after it.
                depotActeVente.UpdateCodeSages(TeleactesBusiness.GetActeXmlDatamap(depotActeVente.NumeroActe));
            }
            else if (typeDepot == TypeDepot.AttestationImmobiliere)
            {
                depotActeVente.TexteAtte = TexteAtte.FromString(xml);
                // An immovable-property attestation also fills its tax-declaration rights from the
                // filing's tax declaration text.
                depotActeVente.TexteAtte.FillDroitsDeclarationFiscale(depotActeVente.GetTexteDeclarationFiscale());
                depotActeVente.UpdateCodeSages(xmlDataMap);
            }
            else if (typeDepot == TypeDepot.ConstitutionServitude)
            {
                depotActeVente.TexteServitude = TexteServitude.FromString(xml);
                depotActeVente.UpdateCodeSages(xmlDataMap);
            }
            
            // Sets the formality nature to VEFA when the deed suffix matches one of three codes,
            // compared case-insensitively. Any other suffix leaves the imported value.
            InitialiserTypeVefa(acte, depotActeVente);

            //On défini l'état par défaut de la maquette
            depotActeVente.Etat = EtatDepot.EnCoursDePreparation;

            // On défini le titre de la rectificative
            UpdateTitre(acte, depotActeVente, allCH != null && allCH.Count > 1);

            //On utilise GetNomNotaireMoinsXCar pour tronquer le nom du notaire si celui ci dépasse 200 caractères en 2009
            depotActeVente.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(depotActeVente.Redacteur.Nom, ((int)depotActeVente.VersionCH == 2009) ? 200 : 30);

            // On défini si besoin le droit de superpoison de l'acte
            GetDroitsFromActNum(depotActeVente, acte.Num);

            // calcul du prix
            TeleactesBusiness.CalculCoutTotalAuto(depotActeVente);

            // On défini la version de la maquette
            depotActeVente.TexteActe.Version = depotActeVente.VersionCH;
            depotActeVente.TexteAttr.Version = depotActeVente.VersionCH;
            depotActeVente.TexteAtte.Version = depotActeVente.VersionCH;
            depotActeVente.TexteServitude.Version = depotActeVente.VersionCH;

            // Brings the grantor and beneficiary entries of the formality to the length rules of
            // the filing's version.
            TeleactesCommon.MakeValideDisposantBenefLength(depotActeVente.DepotActeDeVente.Formalite.Personnes, depotActeVente.VersionCH);

            // M1 extracts are computed from all buildings of the filing, except for rectifying
            // attestations and easements.
            if (typeDepot != TypeDepot.AttestationRectificative && typeDepot != TypeDepot.ConstitutionServitude)
            {
                var listImmeublesIi = TeleactesCommon.GetAllImmeubles(depotActeVente.ImmeubleActeCollection);
                depotActeVente.DepotActeDeVente.ExtraitM1Collection = TeleactesCommon.GetExtraitsM1FromImmeubleType(listImmeublesIi, depotActeVente.NumeroActe);
            }

            // For deed filings, errors while adding or checking civil-status data are logged at
            // info level and do not stop creation. Survey documents are then added outside that
            // try, so their exceptions reach the caller.
            if (typeDepot == TypeDepot.DepotActe)
            {
                try
                {
                    AjouterVerificationEtatCivil(depotActeVente);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.Info("Création dépot: erreur sur la ajout/vérification des états civils", ex);
                }
                AjouterDocumentArpentage(depotActeVente);
            }
            return depotActeVente;
        }

        /// <summary>
        /// Cree un depot acte de vente à partir d'un fichier xml issue de Q@ultima
        /// </summary>
        public static DepotActeVente CreateByCyteTra(int numeroacte, string fluxPath, TypeDepot typeDepot)
        {
            // Builds a filing from an external XML flux instead of a Word document. Only base
            // info, title, state and SAGES code are set here.
            Acte acte = Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");

            var importer = new CyteTrateDepotImporter(numeroacte, fluxPath, typeDepot);
            importer.Initialiser();
            DepotActeVente depotActeVente = importer.DepotActeVente;

            if (depotActeVente == null)
            {
                // When the importer yields no filing, the user is shown a message box and the
                // method returns null, so callers must check for null.
                System.Windows.MessageBox.Show("Import des données impossible", "Q@ Ultima", System.Windows.MessageBoxButton.OK);
                return null;
            }

            InitialiserInfoBaseDepot(typeDepot, depotActeVente, acte);

            UpdateTitre(acte, depotActeVente, false);

            //On défini l'état par défaut de la maquette
            depotActeVente.Etat = EtatDepot.EnCoursDePreparation;

            // The SAGES code is resolved from an empty data map string because this path has no
            // data map.
            depotActeVente.UpdateCodeSages(String.Empty);

            return depotActeVente;
        }


        public static void InitialiserTypeVefa(Acte acte, DepotActeVente depot)
        {
            // Suffixes are compared ignoring case, and only these three values switch the
            // formality to VEFA.
            if (acte.Sufb.EqualsIgnoreCase("VFA") || acte.Sufb.EqualsIgnoreCase("JVE") || acte.Sufb.EqualsIgnoreCase("VPF"))
                depot.DepotActeDeVente.Formalite.NatureFormalite = NatureFormaliteDepotActe.VEFA;
        }

        public static void InitialiserTypeAction(TypeDepot typeDepot, DepotActeVente depot)
        {
            // Maps each deposit type to its action letter. A type not listed here leaves
            // Type_action as imported.
            if (typeDepot == TypeDepot.DepotActe)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.P;
            else if (typeDepot == TypeDepot.AttestationRectificative)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.G;
            else if (typeDepot == TypeDepot.AttestationImmobiliere)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.T;
            else if (typeDepot == TypeDepot.ConstitutionServitude)
                    depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.S;
        }

        public static void InitialiserInfoBaseDepot(TypeDepot typeDepot, DepotActeVente depot, Acte acte)
        {
            // Copies the deposit type, deed number, file number and signature date from the deed.
            // It also sets fixed values for action number and document type, and must run before
            // any step that reads NumeroActe.
            depot.TypeDeDepot = typeDepot;
            depot.NumeroActe = acte.Num;
            depot.NumeroDossier = acte.Dosnum;
            depot.DateSignature = acte.Dats;
            depot.DepotActeDeVente.Formalite.ActionCH.Numero_action = "01";
            depot.DepotActeDeVente.Formalite.TypeDocument = "2";
        }

        public static DepotActeVente CreateFromCyteTra(decimal numeroacte,
            UpdateStateDelegate updatestate)
        {
            if (updatestate == null) updatestate = s => { };

            Acte acte = Acte.GetActe(numeroacte).ThrowIfNull("Impossible de trouver la fiche acte.");

            updatestate("Extraction de l'acte...");
            string docWord2003 = acte.ExtractWord2003XmlDocument()
               .ThrowIfNullOrEmpty("Vous devez rédiger votre acte au préalable.");

            updatestate("Import des données de l'acte...");

            return null;
        }
    }
}
