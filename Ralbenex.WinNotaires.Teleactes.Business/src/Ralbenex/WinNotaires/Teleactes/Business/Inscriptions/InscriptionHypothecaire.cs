/*
 * Builds, stores, prices, validates, signs and sends an electronic mortgage inscription filing,
 * together with its rectifying bordereau variant (Borr). The Create factories import it from a
 * bordereau document's Word XML through a data map, CreateByCyteTra imports it from a file,
 * LoadFromInscript rebuilds it from the XML document stored with its Inscript row, and Save writes
 * that XML back along with the Inscript and DocaAct rows. Most properties read and write the
 * Inscript row held in _inscriptBDD, and several also mirror into the DocaAct row, so a copy must
 * get its own row before any reset. Costs come from the secured claim amounts and the linked
 * prorogations, and validation runs under a per-version ruleset chosen by UpdateRuleset. Sending
 * follows a fixed order: SignerBaliseNotaire (NonEnvoye to EnregistreMfu), then SignerFlux (to
 * AttenteSpf), then EnvoyerInscription (to EnvoyeNonReceptionne), and each step first checks that
 * the SPF is still active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Ralbenex.Common.Information;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.AttRect;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.Retour;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.Signature;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Encodings;
using Ralbenex.WinNotaires.Teleactes.Common.Flux;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using PersonneMoraleType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType;
using PersonnePhysiqueType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType;
using Ralbenex.WinNotaires.Teleactes.Common.Xml;
using ZalsaRen.Common;
using ZalsaRen.Common.IO;
using ZalsaRen.Common.Outils;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using static ZalsaRen.WinNotaires.Common.Constantes;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.WinNotaires;
using ZalsaRen.WinNotaires.Model.Virement;
using ZalsaRen.WinNotaires.Planete.Services;
using ZalsaRen.WinNotaires.Signature;
using ZalsaRen.WinNotaires.SignatureOT;
using TeleactesConstantes = ZalsaRen.WinNotaires.Common.Constantes.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
    /// <summary>
    /// Save writes this type with XmlSerializer, so stored documents carry this root element name,
    /// and LoadFromInscript reads them back into the same type. HasSelfValidation lets the methods
    /// marked SelfValidation below add their results when the ruleset named in their attribute is
    /// validated.
    /// </summary>
    [XmlRoot(ElementName = "InscriptionHypothequaire")]
    [HasSelfValidation]
    public class InscriptionHypothecaire : Inscription, IVirementContainer, IProrogeable, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, ICloneable<IProrogeable>, ISignable, IGestionSpf, IControleSpf
    {
        /// <summary>
        /// The Inscript row behind most properties: their getters and setters work on its columns
        /// directly, so whichever row is held here is what Save persists. The constructor starts it
        /// as a new row, LoadFromInscript swaps in the DB row, and Duplicate and
        /// AddProrogationInscription swap in a copy.
        /// </summary>
        private Inscript _inscriptBDD;

        /// <summary>
        /// The DocaAct document row for this inscription. NumeroDocument, DateCreation,
        /// NumeroDossier, NumeroActe and Titre also write into it, and Save copies those values
        /// from the Inscript row again before saving it, so the two rows stay aligned.
        /// </summary>
        private DocaAct _docaactBDD;

        /// <summary>
        /// Cached transfer controller. UpdateVirementState sets it, IVirementContainer.Virement
        /// loads it on demand, and it is reset to null whenever NumeroVirement changes, so a
        /// controller for an older number is not returned.
        /// </summary>
        private VirementControleur _virement;

        /// <summary>
        /// Cache for LibelleSages. Null means the label has not been looked up yet, and the
        /// CodeSages setter resets it to null.
        /// </summary>
        private string _libelleSages;

        /// <summary>
        /// SPF record found by the LibelleSages lookup. It stays null until LibelleSages has been
        /// read with a non-empty code, and the EtatSages properties read it.
        /// </summary>
        private CodeSages _sagesDepot;

        /// <summary>
        /// Base64 text of the UTF-8 bytes of the signed flow. FluxSigne decodes it, and
        /// Base64FluxSigne exposes it unchanged for XML serialization.
        /// </summary>
        private String _fluxSigne = string.Empty;

        /// <summary>
        /// Base64 text of the UTF-8 bytes of the notary-signed inscription. It has the same pair of
        /// views as _fluxSigne, InscriptionSigne and Base64InscriptionSigne, and
        /// SigneFluxInscriptionComplet requires it to be non-empty.
        /// </summary>
        private String _inscriptionSigne = string.Empty;

        /// <summary>
        /// Name of the validation ruleset. It starts as the 2009 ruleset and UpdateRuleset replaces
        /// it. Ruleset is XmlIgnore, so the value is not saved and LoadFromInscript recomputes it
        /// on every load.
        /// </summary>
        private string _ruleset = TeleactesConstantes.V2009.Ruleset;
        ///<summary>
        /// Usager
        ///</summary>
        private Usager _usager;

        ///<summary>
        /// Virement CDC
        ///</summary>
        private VirementCDC _virementCDC;

        /// <summary>
        /// Retour papier ou non ?
        /// </summary>
        private bool _isRetourPapier;

        /// <summary>
        /// Cost breakdown. Unlike the row-backed values, it is serialized into the XML document
        /// through CoutInscription, and the property creates it on first read.
        /// </summary>
        private CoutInscription _coutInscription;

        /// <summary>
        /// Linked prorogations. The field starts non-null, and RefreshProrogations clears it
        /// directly, while the Prorogations getter creates a new list if the field has been set to
        /// null.
        /// </summary>
        private RequisitionHFCollection _prorogations = new RequisitionHFCollection();

        /// <summary>
        /// Elements of the original inscription that a rectifying bordereau changes.
        /// AddElementsAModifier, DelPartiesOuImmeubles and CheckIfModifForBorr dereference it, so
        /// it must be set before they are used on a Borr.
        /// </summary>
        private RegulElement _regulElement;

        /// <summary>
        /// This makes a new filing from this one. It reloads by Numero so the copy is a separate
        /// object. It copies the DB record, clears the state tied to sending, and gives the copy
        /// its own bordereau document with a new ID. It returns the new document number, or 0 if
        /// the save fails.
        /// </summary>
        public decimal Duplicate(decimal numeroDepot = -1m)
        {
            // The copy is reloaded from the DB and from its stored XML rather than cloned from
            // memory, so changes made to this instance and not yet saved do not reach the copy.
            var copie = Load(Numero);
            // The DB record is copied before Reinitialise, because every property Reinitialise
            // sets writes through to _inscriptBDD. Without the copy, the reset would go to the
            // record the copy was loaded from.
            copie._inscriptBDD = Inscript.CopyFrom(_inscriptBDD);
            // Reinitialise sets NumeroDocument to 0, which also zeroes the Num of the copy's
            // current DocaAct. The next line then replaces that DocaAct with a new one.
            Reinitialise(copie);
            copie._docaactBDD = new DocaAct();
            // The document is read from this instance's bordereau. The copy's bordereau is
            // replaced just below, so it must be read first.
            var document = Bordereau.ExtractDocument();
            // Bordereau reads _inscriptBDD.Bordereau, so assigning a new DocaAct on the copied row
            // detaches the copy from the source's bordereau document.
            copie._inscriptBDD.Bordereau = new DocaAct();
            // The new ID must exist before SaveDocument and Save, and its Num then becomes
            // NumeroBordereau. These writes happen before the inscription itself is saved, so a
            // failed final Save does not undo them.
            copie.Bordereau.GetNewID();
            copie.Bordereau.SaveDocument(document);
            copie.Bordereau.Save();
            copie.NumeroBordereau = copie.Bordereau.Num;
            // The default -1 leaves the copy unlinked from any deposit, which
            // CanSignBaliseInscription and CanSignFluxInscriptionComplet require.
            copie.NumeroDepot = numeroDepot;
            copie.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();
            // If the SPF code has been mapped to a different current code, the copy takes that
            // code, and its properties are moved to it. This keeps the immovable properties
            // consistent with CodeSages, which CodeSagesValide checks.
            var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(copie.CodeSages);
            // GetSages can return null for a code it does not know. In that case the code and the
            // properties stay as they are.
            if (sages != null && sages.Code != copie.CodeSages)
            {
                copie.CodeSages = sages.Code;
                copie.Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(copie.Formalite.ImmeubleGreveCollection, sages.Code);
            }
            // NumeroDocument is read after Save, which assigns it when the copied row counts as
            // new. A failed Save returns 0 instead.
            if (!copie.Save())
                return 0m;
            return copie.NumeroDocument;
        }

        /// <summary>
        /// This works like Duplicate, but the prorogations are captured before Reinitialise clears
        /// them. Once the copy is saved, each one is duplicated and attached to the new inscription
        /// number. They are not duplicated if the save fails.
        /// </summary>
        public decimal DuplicateWithProrogation(decimal numeroDepot = -1m)
        {
            decimal numeroDocument;
            // As in Duplicate, the copy comes from the DB, and so do its prorogations:
            // LoadFromInscript fills them through RefreshProrogations from the requisitions linked
            // to this Numero.
            var copie = Load(Numero);
            // The prorogations are taken into a separate list, because Reinitialise replaces
            // copie.Prorogations with an empty collection.
            var prorogations = new RequisitionHFCollection();
            // A null or empty list leaves the captured list empty, and then no requisition is
            // duplicated later.
            if (copie.Prorogations != null && copie.Prorogations.Count > 0)
            {
                foreach (var prorogation in copie.Prorogations)
                    prorogations.Add(prorogation);
            }
            copie._inscriptBDD = Inscript.CopyFrom(_inscriptBDD);
            Reinitialise(copie);
            copie._docaactBDD = new DocaAct();
            var document = Bordereau.ExtractDocument();
            copie._inscriptBDD.Bordereau = new DocaAct();
            copie.Bordereau.GetNewID();
            copie.Bordereau.SaveDocument(document);
            copie.Bordereau.Save();
            copie.NumeroBordereau = copie.Bordereau.Num;
            copie.NumeroDepot = numeroDepot;
            copie.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();
            var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(copie.CodeSages);
            if (sages != null && sages.Code != copie.CodeSages)
            {
                copie.CodeSages = sages.Code;
                copie.Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(copie.Formalite.ImmeubleGreveCollection, sages.Code);
            }
            // This uses the same reset, bordereau copy and SPF remapping as Duplicate, in the same
            // order. The document number is 0 when Save fails.
            if (!copie.Save())
                numeroDocument = 0m;
            else
                numeroDocument = copie.NumeroDocument;

            if (numeroDocument > 0m)
            {
                // The register number is read after Save, which is where a new record receives it,
                // so the duplicated requisitions attach to the copy and not to the source.
                var numeroInscription = copie.Numero;
                if (prorogations.Count > 0)
                {
                    foreach (var prorogation in prorogations)
                    {
                        // Each captured prorogation is reloaded from the DB by its number before
                        // DuplicateAll is called with -1 and the new inscription number.
                        var requisition = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(prorogation.Numero);
                        requisition.DuplicateAll(-1m, numeroInscription);
                    }
                }
            }
            return numeroDocument;
        }

        /// <summary>
        /// This brings a copy back to the PretAEnvoyer state. It clears the signatures, the
        /// transfer, the bank details, the paper-return references, every state date and the
        /// prorogations. NumeroDocument is set to 0 so that Save gets the new IDs.
        /// </summary>
        private void Reinitialise(InscriptionHypothecaire inscription)
        {
            // Fields not reset here carry over from the source: Numero, Titre, CodeSages,
            // NumeroMere, NumeroFille, DateRenouvellement, DateSignature, ActeSigne, Responsable
            // and the error texts. Save replaces Numero when the row is new.
            inscription.FluxSigne = string.Empty;
            // The NumeroDocument setter also writes 0 into the current DocaAct's Num.
            inscription.NumeroDocument = 0m;
            inscription.DateCreation = DateTime.Now;
            inscription.Etat = EtatInscription.PretAEnvoyer;
            // Setting NumeroVirement to 0 also drops the cached transfer controller. With no
            // transfer number, CanPerformVirement can return true again.
            inscription.NumeroVirement = 0m;
            inscription.VirementCDC.Numero = string.Empty;
            inscription.Usager.Rib_usager.Compte = string.Empty;
            inscription.Usager.Rib_usager.Code_banque = string.Empty;
            inscription.Usager.Rib_usager.Code_guichet = string.Empty;
            inscription.Usager.Rib_usager.Domiciliation = string.Empty;
            // These setters turn an empty string into 0 in the row, which their getters show as
            // empty.
            inscription.IntegrationAnneeReference = "";
            inscription.IntegrationNumeroReference = "";
            inscription.IntegrationReferenceCode = "";
            inscription.IntegrationReferenceKey = "";
            inscription.CodeSagesPublication = "";
            inscription.IsRetourPapier = false;
            inscription.HideInSuivi = false;
            // default(DateTime) is DateTime.MinValue, and Renouveler treats that value as no
            // acceptance date.
            inscription.DateCloture = default(DateTime);
            inscription.DateIntegrationFIDJI = default(DateTime);
            inscription.DateDemandeVirement = default(DateTime);
            inscription.DateEnvoi = default(DateTime);
            inscription.DateRefusAOP = default(DateTime);
            inscription.DateReceptionAOP = default(DateTime);
            inscription.DateAcceptation = default(DateTime);
            inscription.Prorogations = new RequisitionHFCollection();
            // With both signatures now empty, SigneFluxInscriptionComplet refuses to run until
            // SignerBaliseInscription signs the copy again.
            inscription.Base64InscriptionSigne = string.Empty;
        }

        /// <summary>
        /// Unlike most row-backed properties, this setter writes without comparing first and raises
        /// no change notification.
        /// </summary>
        public decimal NumeroAction
        {
            get { return _inscriptBDD.NumeroAction; }
            set { _inscriptBDD.NumeroAction = value; }
        }

        /// <summary>
        /// This builds the inscription from the Q@ Ultima import. It returns null, without
        /// throwing, when the bordereau, the deed or the imported data is missing. The version is
        /// always forced to V21.
        /// </summary>
        public static InscriptionHypothecaire CreateByCyteTra(int numeroBordereau, string fluxPath, TypeInscript typeInscription)
        {
            // A missing bordereau or deed returns null silently. Only the failed import below
            // shows a message box.
            var bordereau = DocaAct.GetDocaAct(numeroBordereau);
            if (bordereau == null)
                return null;
            var acte = Acte.GetActe(bordereau.ActNum);
            if (acte == null)
                return null;
            // The importer reads the file at fluxPath for the given bordereau and inscription
            // type, and its Inscription is null when the import fails.
            var importer = new CyteTrateInscriptionImporter(numeroBordereau, fluxPath, typeInscription);
            importer.Initialiser();
            var retour = importer.Inscription;
            if (retour == null)
            {
                System.Windows.MessageBox.Show("Import des données impossible", "Q@ Ultima", System.Windows.MessageBoxButton.OK);
                return null;
            }
            retour.NumeroBordereau = numeroBordereau;
            retour.NumeroActe = bordereau.ActNum;
            retour.NumeroDossier = acte.Dosnum;
            // -1 marks the inscription as not yet linked to a deposit.
            retour.NumeroDepot = -1;
            // UpdateTitre chooses the title from TypeInscription and Depot.NatureFormalite, which
            // the import has already filled.
            retour.UpdateTitre();
            retour.Depot.Charges = true;
            // CalculCoutTotalAuto dereferences Formalite.CreanceGarantie, so the imported
            // inscription must carry a secured claim.
            retour.CoutInscription.Cout = CalculCoutTotalAuto(retour);
            // The deed date is copied only when the deed has one and the import left DateActe
            // unset.
            if (acte.Dats != DateTime.MinValue && retour.Depot.DateActe == DateTime.MinValue)
                retour.Depot.DateActe = acte.Dats;
            // VersionCH is written here without calling UpdateRuleset, so Ruleset keeps whatever
            // value the imported object already holds.
            retour.VersionCH = VersionProjet.Version2009;
            // This runs after VersionCH is set, because the length limits it applies depend on the
            // version.
            TeleactesCommon.MakeValideDisposantBenefLength(retour.Depot.Personnes, retour.VersionCH);

            return retour;
        }

        /// <summary>
        /// Création d'une inscription à partir d'un bordereau
        /// </summary>
        public static InscriptionHypothecaire Create(decimal numeroBordereau)
        {
            // 3 is the default optionEcheance, and no progress callback is passed.
            return Create(numeroBordereau, 3, (StateDelegate)null, TypeInscript.Inscription, null);
        }

        public static InscriptionHypothecaire Create(decimal numeroBordereau, StateDelegate updatestate, TypeInscript type, RegulElement regul)
        {
            // The updatestate argument is not passed on. Null goes to the callee, which then uses
            // its own no-op delegate.
            return Create(numeroBordereau, 3, (StateDelegate)null, type, regul);
        }

        /// <summary>
        /// </summary>
        /// <param name="numeroBordereau"></param>
        /// <param name="optionEcheance"></param>
        /// <param name="updatestate"></param>
        /// <returns></returns>
        public static InscriptionHypothecaire Create(decimal numeroBordereau, int optionEcheance, StateDelegate updatestate, TypeInscript type, RegulElement regul, bool getXmlDatamapActive = true, int numeroGarantie = 0)
        {
            // A no-op delegate lets the steps below report progress without null checks.
            if (updatestate == null)
                updatestate = new StateDelegate(delegate { });
            // A rectifying bordereau is imported against its regul element, so it cannot be built
            // without one.
            if (type == TypeInscript.BordereauRectificatif && regul == null)
                throw new ArgumentNullException("regul");
            var bordereau = DocaAct.GetDocaAct(numeroBordereau);
            if (bordereau == null)
                throw new ApplicationException("Impossible de trouver le bordereau.");
            var acte = Acte.GetActe(bordereau.ActNum);
            if (acte == null)
                throw new ApplicationException("Impossible de trouver l'acte.");
            updatestate("Extraction des données du bordereau...");
            // The bordereau document is read as Word 2003 XML, and an empty result stops the
            // creation.
            var xml = bordereau.ExtractWord2003XmlDocument();
            if (string.IsNullOrEmpty(xml))
                throw new ApplicationException("Impossible d'extraire le bordereau.");
            updatestate("Conversion du texte...");
            // The parser output feeds two steps below: its data map drives the import, and its Xml
            // text becomes the inscription text or the Borr text.
            var parser = new XmlActeParser().ParseFile(xml);

            updatestate("Import des données...");
            // A null importer means the parsed document has no data map.
            var importer = XmlDataMapImporter.Create(parser.XmlDataMap, acte.Num);
            if (importer == null)
                throw new ApplicationException("Le bordereau ne contient pas de plan de données.\r\nVérifiez l'installation de MSWAppBar.dll");
            // Only a plain inscription needs at least one guarantee. A Borr skips this check.
            if (type == TypeInscript.Inscription && (importer.Garanties == null || importer.Garanties.Count <= 0))
                throw new ApplicationException("Votre bordereau ne contenant pas de créance, \r\nl'inscription dématérialisée a été annulée.");
            var semiAuto = false;
            // ImportInscription sets semiAuto by ref. FillTexteInscription later uses it to decide
            // whether the elected address is read from the bordereau text.
            var retour = type == TypeInscript.BordereauRectificatif ? importer.ImportBorr(regul) : importer.ImportInscription(ref semiAuto);
            if (retour == null)
                throw new ApplicationException("L'import des données structurée du bordereau à échoué");
            // A plain inscription must also have at least one encumbered property after the
            // import.
            if (type == TypeInscript.Inscription && retour.Formalite.ImmeubleGreveCollection.Count <= 0)
                throw new ApplicationException("Votre bordereau ne contenant pas de bien, \r\nl'inscription dématérialisée a été annulée.");

            retour.NumeroBordereau = numeroBordereau;
            retour.NumeroGarantie = numeroGarantie;
            retour.NumeroActe = bordereau.ActNum;
            retour.NumeroDossier = acte.Dosnum;
            retour.NumeroDepot = -1;
            retour.UpdateTitre();
            // The signature date is taken from the deed, and DateFiltreArtcgi returns this value.
            retour.DateSignature = acte.Dats;
            // UpdateCodeSages also sets VersionCH and Ruleset. FillTexteInscription and the name
            // truncation below read VersionCH, so this call must come first.
            if (getXmlDatamapActive)
                retour.UpdateCodeSages(TeleactesBusiness.GetActeXmlDatamap(retour.NumeroActe));
            else
                retour.UpdateCodeSages(string.Empty);

            // This branch uses the type argument. GetDroits below reads retour.TypeInscription
            // instead, so the imported object must carry the matching type.
            if (type == TypeInscript.BordereauRectificatif)
            {
                retour.Formalite.TexteBorr = TexteBorr.FromString(parser.Xml);
                retour.Formalite.TexteBorr.Version = retour.VersionCH;
            }
            else
            {
                FillTexteInscription(optionEcheance, semiAuto, parser, retour);
            }
            // The taxable base is the principal plus the accessories. It drives the rights
            // computation.
            var base_taxable = retour.Formalite.CreanceGarantie.MontantAccessoires + retour.Formalite.CreanceGarantie.MontantPret;
            // Example for the base above: 200,000 of loan and 20,000 of accessories give 220,000.
            // DroitsToUse stays null unless the original inscription of a Borr can be loaded
            // below.
            Droits2008Collection DroitsToUse = null;
            string domicileEluTemp = "";
            if (type == TypeInscript.BordereauRectificatif)
            {
                // For a Borr, the original inscription is loaded by the document number in the
                // regul element, so that its rights and elected address can be reused. Any
                // exception, including a missing InfoInscript, is swallowed and leaves both
                // unchanged.
                try
                {
                    var oInscript = LoadFromDocNum(regul.InfoInscript.DocNum);
                    DroitsToUse = oInscript.Formalite.Droits2008;
                    domicileEluTemp = oInscript.Depot.DomicileElu;
                    retour.Depot.DomicileElu = domicileEluTemp;
                }
                catch { }
            }

            // GetDroits chooses where the rights come from according to retour.TypeInscription,
            // not the type argument.
            InscriptionHypothecaire.GetDroits(acte, parser, retour, base_taxable, DroitsToUse);


            retour.Depot.Charges = true;
            // The static cost overload fills each cost component on retour.CoutInscription and
            // returns their sum, which becomes Cout.
            retour.CoutInscription.Cout = CalculCoutTotalAuto(retour);


            // As in CreateByCyteTra, the deed date fills DateActe only when it is unset.
            if (acte.Dats != DateTime.MinValue && retour.Depot.DateActe == DateTime.MinValue)
                retour.Depot.DateActe = acte.Dats;

            // The drafter's name is limited to 200 characters in V21 and to 30 characters in
            // earlier versions.
            retour.Formalite.Redacteur.Nom = Ralbenex.WinNotaires.Teleactes.Common.Depot.Redacteur.GetNomNotaireMoinsXCar(retour.Formalite.Redacteur.Nom, retour.VersionCH == VersionProjet.Version2009 ? 200 : 30);
            // Party names are shortened to the limits of the version that UpdateCodeSages set
            // above.
            TeleactesCommon.MakeValideDisposantBenefLength(retour.Depot.Personnes, retour.VersionCH);
            return retour;
        }


        /// <summary>
        /// When bDomicileEluTrt is set, the elected address is taken from the text and cut to 200
        /// characters. An empty value leaves Depot.DomicileElu unchanged, and any parse failure is
        /// ignored.
        /// </summary>
        public static void FillTexteInscription(int optionEcheance, bool bDomicileEluTrt, XmlActeParser parser, InscriptionHypothecaire inscription)
        {

            // Create passes its semiAuto flag in as bDomicileEluTrt.
            if (bDomicileEluTrt)
            {
                try
                {
                    // The text is parsed twice: once here for the elected address, and again below
                    // for the stored TexteInscription.
                    var lecturetexteins = TexteInscription.FromString(parser.Xml);
                    string strDomicileElu = lecturetexteins.PartieNormalisee.DomicileElu.ToString();
                    // Example: an address of 250 characters keeps its first 200, and one of 150
                    // characters is kept whole.
                    strDomicileElu = strDomicileElu.Substring(0, strDomicileElu.Length > 200 ? 200 : strDomicileElu.Length);
                    if (!string.IsNullOrEmpty(strDomicileElu))
                        inscription.Depot.DomicileElu = strDomicileElu;
                }
                catch { }
            }

            // The deadline option is stored before the text is attached and before
            // InsertParagrapheDerniereEcheance runs.
            inscription.Formalite.OptionEcheance = optionEcheance;
            inscription.Formalite.TexteInscription = TexteInscription.FromString(parser.Xml);
            inscription.Formalite.InsertParagrapheDerniereEcheance();
            // The text takes the inscription's version, which must already be set. Create calls
            // UpdateCodeSages before this method for that reason.
            inscription.Formalite.TexteInscription.Version = inscription.VersionCH;
        }

        /// <summary>
        /// For a Borr, the rights come from the deed number and date and reuse droitInscription,
        /// which is null when Create could not load the original inscription. Otherwise they come
        /// from the deed's data map with the BOR tag, the taxable base, the encumbered properties
        /// and the deed date.
        /// </summary>
        public static void GetDroits(Acte acte, XmlActeParser parser, InscriptionHypothecaire ret, decimal basetaxable, Droits2008Collection droitInscription)
        {
            if (ret.TypeInscription == TypeInscript.BordereauRectificatif)
            {


                ret.Formalite.Droits2008 = TeleactesCommon.GetDroitsFromActNumBorr(acte.Num, acte.Dats, droitInscription);
            }
            else
            {
                ret.Formalite.Droits2008 = TeleactesCommon.GetDroitstFromBibleActNum2008(acte.Num, parser.XmlDataMap, "BOR", basetaxable, ret.Formalite.ImmeubleGreveCollection, acte.Dats);
            }
        }

        /// <summary>
        /// Chargement d'une Inscription Hypothecaire
        /// </summary>
        public static InscriptionHypothecaire Load(Decimal numeroInscription)
        {
            // The row is looked up by register number. A missing row makes LoadFromInscript throw.
            return LoadFromInscript(Inscript.GetInscript(numeroInscription));
        }

        /// <summary>
        /// This works like Load, but the row is looked up by document number.
        /// </summary>
        public static InscriptionHypothecaire LoadFromDocNum(Decimal numeroDocument)
        {
            return LoadFromInscript(Inscript.GetInscriptFromDocNum(numeroDocument));
        }

        /// <summary>
        /// This loads the serialized XML, then sets its version and deadline option from the DB
        /// row. The extracted temp file is deleted once it has been read. If the document cannot be
        /// extracted, the message says whether the case file has been archived.
        /// </summary>
        public static InscriptionHypothecaire LoadFromInscript(Inscript dbIns)
        {
            if (dbIns == null)
                throw new ApplicationException("Impossible de trouver la fiche inscription (Table Inscript).");
            // The document row may be missing. It is used here for the archive hint and, when
            // found, replaces the constructor's empty DocaAct below.
            var docaact = DocaAct.GetDocaAct(dbIns.NumeroDocument);
            // The stored document is written to a temporary file whose path is returned. An empty
            // path means the extraction failed.
            var path = dbIns.ExtractDocument();
            if (string.IsNullOrEmpty(path))
            {
                var msg = "Impossible d'extraire le document (Docaact) de l'inscription n°" + dbIns.NumeroDocument;
                if (docaact != null && Dossier.GetDossier(docaact.DosNum)?.IsArchive == true) // archived file (DOS_ARCHIV)
                    msg += ", le dossier " + docaact.DosNum + " est archivé.";
                throw new ApplicationException(msg);
            }
            // The loaded object starts with the new row made by the constructor. Until dbIns is
            // attached below, the row-backed properties read and write that row.
            var retour = ZalsaRen.Common.Xml.XmlSerialization.LoadFromFile<InscriptionHypothecaire>(path, true);
            if (retour == null)
                throw new ApplicationException("Impossible d'ouvrir l'inscription (XmlSerialize).");
            // VersionCH is read before dbIns is attached, so this uses the Version from the loaded
            // XML, not the row's.
            retour.Formalite.TexteInscription.Version = retour.VersionCH;
            // The row's deadline option overrides the value from the XML, and Save writes it back
            // to the row.
            retour.Formalite.OptionEcheance = (int)dbIns.Necheance;
            dbIns.DeleteExtractedDocument();
            // From here on, every row-backed property, including Version, Etat and the numbers,
            // reads the DB row, and the values for them in the XML no longer count.
            retour._inscriptBDD = dbIns;

            if (docaact != null)
                retour._docaactBDD = docaact;

            // The prorogations come from the requisitions linked to this Numero. They are not
            // serialized (XmlIgnore), so they are reloaded on every load.
            retour.RefreshProrogations();

            // With an empty data map, UpdateRuleset takes the version from GetVersion, which keeps
            // the stored version when one is set or the state is past PretAEnvoyer. It then sets
            // the ruleset for that version and type.
            retour.UpdateRuleset(string.Empty);

            // The setup above changes properties, so IsDirty is cleared last. A freshly loaded
            // object then reads as unchanged.
            retour.IsDirty = false;
            return retour;
        }

        ///<summary>
        /// Enregistre les données de l'inscription
        ///</summary>
        public bool Save()
        {
            // Without a row, nothing is saved and the method returns false.
            if (_inscriptBDD != null)
            {
                // A new record gets both its document number and its register number here. A copy
                // made with NumeroDocument set to 0 is expected to take this path.
                if (_inscriptBDD.IsNew())
                {
                    _inscriptBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    _inscriptBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }

                // This assumes _docaactBDD is set. A new document row is given Code I.
                if (_docaactBDD.IsNew())
                    _docaactBDD.Code = "I";

                // Each Save first copies the current deadline option into the row, then copies the
                // row's number, creation date, title, deed number and case number into the
                // document row.
                _inscriptBDD.Necheance = Formalite.OptionEcheance;
                _docaactBDD.Num = _inscriptBDD.NumeroDocument;
                _docaactBDD.Date = _inscriptBDD.DateCreation;
                _docaactBDD.Titre = _inscriptBDD.Titre;
                _docaactBDD.ActNum = _inscriptBDD.NumeroActe;
                _docaactBDD.DosNum = _inscriptBDD.NumeroDossier;

                // Without a document file name, nothing is written and Save returns false, even
                // though the IDs above may already have been assigned.
                string path = _inscriptBDD.DocumentFilename;
                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        var ser = new XmlSerializer(typeof(InscriptionHypothecaire));
                        // The XML is written to a file of that name in the temporary directory.
                        // Only public properties without XmlIgnore go into it, so the row-backed
                        // XmlIgnore values live only in the row.
                        using (var writer = new System.IO.StreamWriter(System.IO.Path.Combine(ParametresIni.RepertoireTemporaire, path)))
                        {
                            ser.Serialize(writer, this);
                        }
                        // The steps run in order and stop at the first failure: the document, then
                        // the row, then the document row, whose own result is not checked. IsDirty
                        // is cleared only once the row has saved.
                        if (_inscriptBDD.SaveDocument())
                        {
                            if (_inscriptBDD.Save())
                            {
                                _docaactBDD.Save();
                                IsDirty = false;
                                return true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Any exception during writing or saving is caught above and ends here, so the caller
            // only sees false.
            return false;
        }

        /// <summary>
        /// A new inscription starts with a new row owned by the last connected user and created
        /// now, a document row with Code I, and the default action values.
        /// </summary>
        public InscriptionHypothecaire()
        {
            _inscriptBDD = new Inscript
            {
                Initiales = ParametresIni.DernierConnecte,
                DateCreation = DateTime.Now
            };
            _docaactBDD = new DocaAct() { Code = "I" };
            InitActionCH();
        }


        /// <summary>
        /// GetUnsignedFlux sets the same action type and number again before each flow is built.
        /// </summary>
        private void InitActionCH()
        {
            Depot.ActionCH.Type_action = Enum_Action_CH.V;
            Depot.ActionCH.Numero_action = "01";
        }

        /// <summary>
        /// The code is stored in the row and kept out of the XML. The exact-length rule applies
        /// only under the 2007 ruleset, and each character pattern applies only under its own
        /// ruleset.
        /// </summary>
        [XmlIgnore]
        [ZalsaRen.Common.Validation.Libelle("Codes SAGES")]
        [StringLengthValidator(7, 7, Ruleset = TeleactesConstantes.V2007.Ruleset)]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*", MessageTemplate = WinnotMessages.InvalidCaractereMessage, Ruleset = TeleactesConstantes.V2007.Ruleset)]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = WinnotMessages.InvalidCaractereMessage, Ruleset = TeleactesConstantes.V2008.Ruleset)]
        public string CodeSages
        {
            get { return _inscriptBDD.Sages; }
            set
            {
                if (_inscriptBDD.Sages != value)
                {
                    // A null value is stored as empty. The cached label is dropped, so
                    // LibelleSages looks it up again.
                    _inscriptBDD.Sages = value ?? string.Empty;
                    _libelleSages = null;
                    // Both notifications fire, because the label depends on the code.
                    NotifyPropertyChanged(() => CodeSages);
                    NotifyPropertyChanged(() => LibelleSages);
                }
            }
        }

        /// <summary>
        /// The empty setter ignores assignments, and the getter returns the cached lookup.
        /// </summary>
        [XmlIgnore]
        public string LibelleSages
        {
            get
            {
                // The label is looked up once and cached. This uses the lookup that also finds
                // inactive SPFs, and it also fills SagesDepot, which the EtatSages properties
                // read.
                if (_libelleSages == null && !string.IsNullOrEmpty(_inscriptBDD.Sages))
                {
                    // When no record is found, the cache stays null, so each later read repeats
                    // the lookup.
                    var sagesFiche = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_inscriptBDD.Sages);
                    if (sagesFiche != null)
                    {
                        _libelleSages = sagesFiche.Nom;
                        _sagesDepot = sagesFiche;
                    }
                }
                return _libelleSages;
            }
            set { }
        }

        [XmlIgnore]
        private CodeSages SagesDepot
        {
            get
            {
                return _sagesDepot;
            }
            set
            {
                _sagesDepot = value;
            }
        }

        [XmlIgnore]
        public EtatSages EtatSagesFiche
        {
            get
            {
                // While the SPF record has not been loaded through LibelleSages, the state
                // defaults to EnActivite.
                if (SagesDepot != null && SagesDepot.SagesInformation != null && !string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                {
                    return SagesDepot.EtatSages;
                }
                // Actif is returned when no SPF record with a name has been loaded.
                return EtatSages.Actif;
            }
        }

        /// <summary>
        /// This is empty under the same condition in which EtatSagesFiche falls back. Both depend
        /// on LibelleSages having been read first.
        /// </summary>
        [XmlIgnore]
        public string LibelleEtatSagesFiche
        {
            get
            {
                if (SagesDepot != null && SagesDepot.SagesInformation != null && !string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                {
                    return SagesDepot.LibelleEtatSages;
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// Stored only in the row. Reinitialise clears it on copies.
        /// </summary>
        [XmlIgnore]
        public bool HideInSuivi
        {
            get { return _inscriptBDD.HideInSuivi; }
            set
            {
                if (_inscriptBDD.HideInSuivi != value)
                {
                    _inscriptBDD.HideInSuivi = value;
                    NotifyPropertyChanged(() => HideInSuivi);
                }
            }
        }

        /// <summary>
        /// The version is stored as text in the row and is also serialized. VersionCH parses it as
        /// a number.
        /// </summary>
        public string Version
        {
            get { return _inscriptBDD.Version; }
            set
            {
                if (_inscriptBDD.Version != value)
                {
                    _inscriptBDD.Version = value;
                    NotifyPropertyChanged(() => Version);
                }
            }
        }

        /// <summary>
        /// The document row's date is written whenever it differs, even when the inscription row
        /// already holds the value, so the two stay equal.
        /// </summary>
        public DateTime DateCreation
        {
            get { return _inscriptBDD.DateCreation; }
            set
            {
                if (_docaactBDD.Date != value)
                    _docaactBDD.Date = value;
                if (_inscriptBDD.DateCreation != value)
                {
                    _inscriptBDD.DateCreation = value;
                    NotifyPropertyChanged(() => DateCreation);
                }
            }
        }

        /// <summary>
        /// Renouveler measures the validity period from this date, and TraitementRetourPapier sets
        /// it to now.
        /// </summary>
        public DateTime DateAcceptation
        {
            get { return _inscriptBDD.DateAccept; }
            set
            {
                if (_inscriptBDD.DateAccept != value)
                {
                    _inscriptBDD.DateAccept = value;
                    NotifyPropertyChanged(() => DateAcceptation);
                }
            }
        }

        public DateTime DateRenouvellement
        {
            get { return _inscriptBDD.DateRenouv; }
            set
            {
                if (_inscriptBDD.DateRenouv != value)
                {
                    _inscriptBDD.DateRenouv = value;
                    NotifyPropertyChanged(() => DateRenouvellement);
                }
            }
        }

        public DateTime DateIntegrationFIDJI
        {
            get { return _inscriptBDD.DateInt; }
            set
            {
                if (_inscriptBDD.DateInt != value)
                {
                    _inscriptBDD.DateInt = value;
                    NotifyPropertyChanged(() => DateIntegrationFIDJI);
                }
            }
        }

        /// <summary>
        /// The initials of the responsible user. The constructor sets the last connected user, and
        /// PrepareNewVirement copies the value into the transfer.
        /// </summary>
        [XmlIgnore]
        public string Responsable
        {
            get { return _inscriptBDD.Initiales; }
            set
            {
                if (_inscriptBDD.Initiales != value)
                {
                    _inscriptBDD.Initiales = value;
                    NotifyPropertyChanged(() => Responsable);
                }
            }
        }

        /// <summary>
        /// When the transfer is sent, UpdateVirementState writes this date through the row
        /// directly, without the notification below.
        /// </summary>
        public DateTime DateDemandeVirement
        {
            get { return _inscriptBDD.DateDemandeVirement; }
            set
            {
                if (_inscriptBDD.DateDemandeVirement != value)
                {
                    _inscriptBDD.DateDemandeVirement = value;
                    NotifyPropertyChanged(() => DateDemandeVirement);
                }
            }
        }

        /// <summary>
        /// EnvoyerInscription sets this to the time of sending.
        /// </summary>
        public DateTime DateEnvoi
        {
            get { return _inscriptBDD.DateEnvoiFlux; }
            set
            {
                if (_inscriptBDD.DateEnvoiFlux != value)
                {
                    _inscriptBDD.DateEnvoiFlux = value;
                    NotifyPropertyChanged(() => DateEnvoi);
                }
            }
        }

        public DateTime DateCloture
        {
            get { return _inscriptBDD.DateCloture; }
            set
            {
                if (_inscriptBDD.DateCloture != value)
                {
                    _inscriptBDD.DateCloture = value;
                    NotifyPropertyChanged(() => DateCloture);
                }
            }
        }

        /// <summary>
        /// The document row's Num follows this value, so the inscription and its DocaAct keep the
        /// same document number.
        /// </summary>
        public decimal NumeroDocument
        {
            get { return _inscriptBDD.NumeroDocument; }
            set
            {
                if (_docaactBDD.Num != value)
                    _docaactBDD.Num = value;
                if (_inscriptBDD.NumeroDocument != value)
                {
                    _inscriptBDD.NumeroDocument = value;
                    NotifyPropertyChanged(() => NumeroDocument);
                }
            }
        }

        public DateTime DateReceptionAOP
        {
            get { return _inscriptBDD.DateAOPositif; }
            set
            {
                if (_inscriptBDD.DateAOPositif != value)
                {
                    _inscriptBDD.DateAOPositif = value;
                    NotifyPropertyChanged(() => DateReceptionAOP);
                }
            }
        }

        public DateTime DateRefusAOP
        {
            get { return _inscriptBDD.DateRefusAop; }
            set
            {
                if (_inscriptBDD.DateRefusAop != value)
                {
                    _inscriptBDD.DateRefusAop = value;
                    NotifyPropertyChanged("DateRefusAop");
                }
            }
        }

        /// <summary>
        /// Create fills this with the deed date, and DateFiltreArtcgi returns it.
        /// </summary>
        [ZalsaRen.Common.Validation.Libelle("Date de signature")]
        public DateTime DateSignature
        {
            get { return _inscriptBDD.DateSignatureFlux; }
            set
            {
                if (_inscriptBDD.DateSignatureFlux != value)
                {
                    _inscriptBDD.DateSignatureFlux = value;
                    NotifyPropertyChanged(() => DateSignature);
                }
            }
        }

        /// <summary>
        /// Created on first read and serialized into the XML, not stored in the row. Reinitialise
        /// clears its bank details on copies.
        /// </summary>
        public Usager Usager
        {
            get
            {
                if (_usager == null)
                    _usager = new Usager();
                return _usager;
            }
            set
            {
                if (_usager != value)
                {
                    _usager = value;
                    NotifyPropertyChanged(() => Usager);
                }
            }
        }

        /// <summary>
        /// Created on first read and serialized into the XML. Reinitialise clears its number on
        /// copies.
        /// </summary>
        public VirementCDC VirementCDC
        {
            get
            {
                if (_virementCDC == null)
                    _virementCDC = new VirementCDC();
                return _virementCDC;
            }
            set
            {
                if (_virementCDC != value)
                {
                    _virementCDC = value;
                    NotifyPropertyChanged(() => VirementCDC);
                }
            }
        }

        public decimal NumeroDossier
        {
            get { return _inscriptBDD.NumeroDossier; }
            set
            {
                if (_docaactBDD.DosNum != value)
                    _docaactBDD.DosNum = value;
                if (_inscriptBDD.NumeroDossier != value)
                {
                    _inscriptBDD.NumeroDossier = value;
                    NotifyPropertyChanged(() => NumeroDossier);
                }
            }
        }

        public decimal NumeroActe
        {
            get { return _inscriptBDD.NumeroActe; }
            set
            {
                if (_docaactBDD.ActNum != value)
                    _docaactBDD.ActNum = value;
                if (_inscriptBDD.NumeroActe != value)
                {
                    _inscriptBDD.NumeroActe = value;
                    NotifyPropertyChanged(() => NumeroActe);
                }
            }
        }

        /// <summary>
        /// Register number. Save assigns a new one when the row is new, and Load, Clone and
        /// RefreshProrogations look data up by it.
        /// </summary>
        public decimal Numero
        {
            get { return _inscriptBDD.Numero; }
            set
            {
                if (_inscriptBDD.Numero != value)
                {
                    _inscriptBDD.Numero = value;
                    NotifyPropertyChanged(() => Numero);
                }
            }
        }

        /// <summary>
        /// The bordereau document attached to the row. Duplicate gives the copy a new one.
        /// </summary>
        [XmlIgnore]
        public DocaAct Bordereau
        {
            get { return _inscriptBDD.Bordereau; }
        }

        [XmlIgnore]
        public decimal NumeroBordereau
        {
            get { return _inscriptBDD.BorDocNum; }
            set
            {
                if (_inscriptBDD.BorDocNum != value)
                {
                    _inscriptBDD.BorDocNum = value;
                    NotifyPropertyChanged(() => NumeroBordereau);
                }
            }
        }

        [XmlIgnore]
        public decimal NumeroGarantie
        {
            get { return _inscriptBDD.NumeroGarantie; }
            set
            {
                if (_inscriptBDD.NumeroGarantie != value)
                {
                    _inscriptBDD.NumeroGarantie = value;
                    NotifyPropertyChanged(() => NumeroGarantie);
                }
            }
        }

        [XmlIgnore]
        public string Reference
        {
            get { return _inscriptBDD.Reference;}
            set
            {
                if (_inscriptBDD.Reference != value)
                {
                    _inscriptBDD.Reference = value;
                    NotifyPropertyChanged(() => Reference);
                }
            }
        }

        /// <summary>
        /// The state is stored as a decimal in the row and cast in both directions. GetVersion
        /// compares it by numeric value with &gt;.
        /// </summary>
        [XmlIgnore]
        public EtatInscription Etat
        {
            get { return (EtatInscription)_inscriptBDD.Etat; }
            set
            {
                if (_inscriptBDD.Etat != (decimal)value)
                {
                    _inscriptBDD.Etat = (decimal)value;
                    NotifyPropertyChanged(() => Etat);
                }
            }
        }

        /// <summary>
        /// Under the 2007 ruleset the title must have 1 to 30 characters, and the setter already
        /// cuts longer text to 30.
        /// </summary>
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*", MessageTemplate = ZalsaRen.WinNotaires.Common.WinNotaires.WinnotMessages.InvalidCaractereMessage, Ruleset = TeleactesConstantes.V2007.Ruleset)]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = ZalsaRen.WinNotaires.Common.WinNotaires.WinnotMessages.InvalidCaractereMessage, Ruleset = TeleactesConstantes.V2008.Ruleset)]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = TeleactesConstantes.V2007.Ruleset)]
        [Libelle("Titre de l'inscription")]
        public string Titre
        {
            get { return _inscriptBDD.Titre; }
            set
            {
                // The title is limited to 30 characters, to match the 2007 length validator and
                // the limit on the action reference.
                if (value != null && value.Length > 30)
                    value = value.Substring(0, 30);
                if (_docaactBDD.Titre != value)
                    _docaactBDD.Titre = value;
                if (_inscriptBDD.Titre != value)
                {
                    // The action reference follows the title only when the row's title actually
                    // changes.
                    if (Depot.ActionCH != null)
                        Depot.ActionCH.Reference_action = value;
                    _inscriptBDD.Titre = value;
                    NotifyPropertyChanged(() => Titre);
                }
            }
        }

        /// <summary>
        /// Renouveler treats an inscription whose deed is signed as not due for renewal.
        /// </summary>
        [XmlIgnore]
        public bool ActeSigne
        {
            get {return _inscriptBDD.ActeSigne;}
            set
            {
                if (_inscriptBDD.ActeSigne != value)
                {
                    _inscriptBDD.ActeSigne = value;
                    NotifyPropertyChanged(() => ActeSigne);
                }
            }
        }

        [XmlIgnore]
        public decimal NumeroOrdre
        {
            get { return _inscriptBDD.NumeroOrdre; }
            set
            {
                if (_inscriptBDD.NumeroOrdre != value)
                {
                    _inscriptBDD.NumeroOrdre = value;
                    NotifyPropertyChanged(() => NumeroOrdre);
                }
            }
        }

        [XmlIgnore]
        public string IntegrationAnneeReference
        {
            // A stored 0 means the field is empty, and an empty value is stored back as 0. Text
            // that is not a number makes int.Parse throw.
            get { return _inscriptBDD.IntegrationAnneeReference == 0 ? string.Empty : _inscriptBDD.IntegrationAnneeReference.ToString(); }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "0";
                // Example: "12" stores 12 and reads back as "12", while "" stores 0 and reads back
                // as "".
                if (_inscriptBDD.IntegrationAnneeReference != int.Parse(value))
                {
                    _inscriptBDD.IntegrationAnneeReference = int.Parse(value);
                    NotifyPropertyChanged(() => IntegrationAnneeReference);
                }
            }
        }

        /// <summary>
        /// This follows the same 0-for-empty rule as IntegrationAnneeReference.
        /// </summary>
        [XmlIgnore]
        public string IntegrationNumeroReference
        {
            get { return _inscriptBDD.IntegrationNumeroReference == 0 ? string.Empty : _inscriptBDD.IntegrationNumeroReference.ToString(); }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "0";
                if (_inscriptBDD.IntegrationNumeroReference != int.Parse(value))
                {
                    _inscriptBDD.IntegrationNumeroReference = int.Parse(value);
                    NotifyPropertyChanged(() => IntegrationNumeroReference);
                }
            }
        }

        [XmlIgnore]
        public string IntegrationReferenceCode
        {
            get { return _inscriptBDD.IntegrationReferenceCode; }
            set
            {
                if (_inscriptBDD.IntegrationReferenceCode != value)
                {
                    _inscriptBDD.IntegrationReferenceCode = value;
                    NotifyPropertyChanged(() => IntegrationReferenceCode);
                }
            }
        }

        [XmlIgnore]
        public string IntegrationReferenceKey
        {
            get { return _inscriptBDD.IntegrationReferenceKey; }
            set
            {
                if (_inscriptBDD.IntegrationReferenceKey != value)
                {
                    _inscriptBDD.IntegrationReferenceKey = value;
                    NotifyPropertyChanged(() => IntegrationReferenceKey);
                }
            }
        }

        [XmlIgnore]
        public string CodeSagesPublication
        {
            get { return _inscriptBDD.CodeSagesPublication; }
            set
            {
                if (_inscriptBDD.CodeSagesPublication != value)
                {
                    _inscriptBDD.CodeSagesPublication = value;
                    NotifyPropertyChanged(() => CodeSagesPublication);
                }
            }
        }

        /// <summary>
        /// Renouveler is evaluated again on each read.
        /// </summary>
        [XmlIgnore]
        public bool IsARenouveler
        {
            get { return this.Renouveler(); }
        }

        [XmlIgnore]
        public string Erreur
        {
            get { return _inscriptBDD.Error; }
            set
            {
                if (_inscriptBDD.Error != value)
                {
                    _inscriptBDD.Error = value;
                    NotifyPropertyChanged(() => Erreur);
                }
            }
        }

        [XmlIgnore]
        public string ErreurLong
        {
            get { return _inscriptBDD.ErrorLong; }
            set
            {
                if (_inscriptBDD.ErrorLong != value)
                {
                    _inscriptBDD.ErrorLong = value;
                    NotifyPropertyChanged(() => ErreurLong);
                }
            }
        }
        /// <summary>
        /// Stored as a decimal and cast to the enum. GetDroits, UpdateTitre, UpdateRuleset and the
        /// validators branch on it.
        /// </summary>
        [XmlIgnore]
        public TypeInscript TypeInscription
        {
            get { return (TypeInscript)_inscriptBDD.InscriptType; }
            set
            {
                if (_inscriptBDD.InscriptType != (decimal)value)
                {
                    _inscriptBDD.InscriptType = (decimal)value;
                    NotifyPropertyChanged(() => TypeInscription);
                }
            }
        }
        /// <summary>
        /// InscriptParent and NumeroMere read and write the same column, Mernum.
        /// </summary>
        public decimal InscriptParent
        {
            get { return _inscriptBDD.Mernum; }
            set
            {
                if (_inscriptBDD.Mernum != value)
                {
                    _inscriptBDD.Mernum = value;
                    NotifyPropertyChanged(() => InscriptParent);
                }
            }
        }

        /// <summary>
        /// True when there is no claim, or when the claim still has its default values.
        /// </summary>
        public bool CanAddCreance
        {
            get
            {
                return (Formalite.CreanceGarantie == null || Formalite.CreanceGarantie.HasDefaultValue());
            }
        }

        /// <summary>
        /// True when there is no claim or the claim has been filled in. Both this and CanAddCreance
        /// are true when the claim is null.
        /// </summary>
        public bool CanDeleteCreance
        {
            get
            {
                return (Formalite.CreanceGarantie != null && !Formalite.CreanceGarantie.HasDefaultValue())
                    || Formalite.CreanceGarantie == null;
            }
        }

        public ActionCHType ActionCH
        {
            get { return Depot.ActionCH; }
        }

        /// <summary>
        /// A rectifying bordereau uses case type G, and every other type uses V.
        /// </summary>
        public Code_Type_Dossier_Type CodeTypeDossier
        {
            get
            {
                if (TypeInscription == TypeInscript.BordereauRectificatif)
                    return Code_Type_Dossier_Type.G;
                else
                    return Code_Type_Dossier_Type.V;
            }
        }

        [XmlIgnore]
        public DateTime DateFiltreArtcgi
        {
            get
            {
                return DateSignature;
            }
        }

        [XmlIgnore]
        [DefaultValue("")]
        public string FluxSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                // The value is kept as Base64 of its UTF-8 bytes. Base64FluxSigne is the form that
                // gets serialized, which keeps the signed XML intact inside the XML of the
                // inscription.
                return Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
            }
            set
            {
                // A null value makes GetBytes throw. Callers clear this field with string.Empty.
                var newSigne = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (newSigne != _fluxSigne)
                    _fluxSigne = newSigne;
            }
        }

        /// <summary>
        /// Written and read unchanged during XML serialization. The text is not checked here, and
        /// FluxSigne throws a FormatException when it decodes text that is not Base64.
        /// </summary>
        [DefaultValue("")]
        public string Base64FluxSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_fluxSigne))
                    return string.Empty;
                return _fluxSigne;
            }
            set
            {
                if (_fluxSigne != value)
                    _fluxSigne = value;
            }
        }

        /// <summary>
        /// This uses the same encoding as FluxSigne. A null value makes GetBytes throw, so callers
        /// clear it with string.Empty.
        /// </summary>
        [XmlIgnore]
        [DefaultValue("")]
        public string InscriptionSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_inscriptionSigne))
                    return string.Empty;
                return Encoding.UTF8.GetString(Convert.FromBase64String(_inscriptionSigne));
            }
            set
            {
                var newSigne = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (newSigne != _inscriptionSigne)
                {
                    _inscriptionSigne = newSigne;
                }
            }
        }

        /// <summary>
        /// The serialized form of the notary-signed inscription, kept as Base64 in the XML.
        /// </summary>
        [DefaultValue("")]
        public string Base64InscriptionSigne
        {
            get
            {
                if (string.IsNullOrEmpty(_inscriptionSigne))
                    return string.Empty;
                return _inscriptionSigne;
            }
            set
            {
                if (_inscriptionSigne != value)
                    _inscriptionSigne = value;
            }
        }

        public VersionProjet VersionCH
        {
            // The version is stored as the numeric text of the enum. An empty or non-numeric
            // Version throws here.
            get { return (VersionProjet)int.Parse(Version); }
            set { Version = ((int)value).ToString(); }
        }

        /// <summary>
        /// UpdateRuleset sets this, and GetUnsignedFlux, GetInscription and RGValidateAdresseBien
        /// validate with it.
        /// </summary>
        [XmlIgnore]
        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value; }
        }

        /// <summary>
        /// Kept only in the XML. RgValidKeyRetourPapier checks the reference key only when this is
        /// true.
        /// </summary>
        public bool IsRetourPapier
        {
            get { return _isRetourPapier; }
            set { _isRetourPapier = value; }
        }

        /// <summary>
        /// The clone is a fresh load from the DB, so changes not yet saved on this instance are not
        /// in it.
        /// </summary>
        public IProrogeable Clone()
        {
            return Load(Numero);
        }

        /// <summary>
        /// A creditor (C) goes into Creanciers, while Caution, DebiteurCaution and Debiteur go into
        /// Debiteurs. A party with any other quality is not added, and no error is raised.
        /// </summary>
        public void AjouterPartie(PartiesInscription partie)
        {
            if (partie != null)
            {
                switch (partie.Qualite)
                {
                    case QualiteInterventionInscription.C:
                        Formalite.Creanciers.Add(partie);
                        break;
                    case QualiteInterventionInscription.Caution:
                    case QualiteInterventionInscription.DebiteurCaution:
                    case QualiteInterventionInscription.Debiteur:
                        Formalite.Debiteurs.Add(partie);
                        break;
                }
            }
        }

        /// <summary>
        /// A person that is neither a PersonnePhysiqueType nor a PersonneMoraleType gives a party
        /// with neither client set, and that party is still added.
        /// </summary>
        public void AjouterPartie(IPersonne personne, QualiteInterventionInscription qualite)
        {
            if (personne != null)
            {
                var partie = new PartiesInscription();
                var physique = personne as PersonnePhysiqueType;
                var morale = personne as PersonneMoraleType;
                if (physique != null)
                {
                    partie.ClientPersonnePhysique = physique;
                    partie.ClientPersonneMorale = null;
                }
                else if (morale != null)
                {
                    partie.ClientPersonneMorale = morale;
                    partie.ClientPersonnePhysique = null;
                }
                partie.Qualite = qualite;
                AjouterPartie(partie);
            }
        }

        public void RetirerDebiteur(PartiesInscription partie)
        {
            Formalite.Debiteurs.Remove(partie);
        }

        public void RetirerCreancier(PartiesInscription partie)
        {
            Formalite.Creanciers.Remove(partie);
        }

        /// <summary>
        /// This routes by quality in the same way as AjouterPartie, so a party must keep the
        /// quality it was added with to be removed from the right list.
        /// </summary>
        public void RetirerPartie(PartiesInscription partie)
        {
            if (partie != null)
            {
                switch (partie.Qualite)
                {
                    case QualiteInterventionInscription.C:
                        RetirerCreancier(partie);
                        break;
                    case QualiteInterventionInscription.Caution:
                    case QualiteInterventionInscription.DebiteurCaution:
                    case QualiteInterventionInscription.Debiteur:
                        RetirerDebiteur(partie);
                        break;
                }
            }
        }

        /// <summary>
        /// For each category, an item not yet in the regul list is recorded there, and a clone of
        /// it is added to the filing. The regul list therefore holds the original items and the
        /// filing holds editable copies, which CheckIfModifForBorr compares later by Identifiant.
        /// ReguLElement and all three input lists must be non-null.
        /// </summary>
        public void AddElementsAModifier(ElementsModifiablesInscript elementsAModifier)
        {
            if (elementsAModifier.Creanciers.Count > 0)
            {
                foreach (var creancierToAdd in elementsAModifier.Creanciers)
                {
                    if (!ReguLElement.ElementsAModifierInscript.Creanciers.Contains(creancierToAdd))
                    {
                        ReguLElement.ElementsAModifierInscript.Creanciers.Add(creancierToAdd);

                        if (Formalite.Creanciers == null)
                            Formalite.Creanciers = new PartiesInscriptionCollection();
                        // A clone is added, not the item itself, so editing the filing's copy
                        // leaves the regul entry unchanged.
                        Formalite.Creanciers.Add(creancierToAdd.Clone());
                        MarkDirty();
                    }
                }
            }

            if (elementsAModifier.Biens.Count > 0)
            {
                foreach (var bien in elementsAModifier.Biens)
                {
                    if (!ReguLElement.ElementsAModifierInscript.Biens.Contains(bien))
                    {
                        ReguLElement.ElementsAModifierInscript.Biens.Add(bien);

                        if (Formalite.ImmeubleGreveCollection == null)
                            Formalite.ImmeubleGreveCollection = new ImmeubleTypeCollection();
                        Formalite.ImmeubleGreveCollection.Add((ImmeubleType)bien.Clone());
                        MarkDirty();
                    }
                }
            }

            if (elementsAModifier.Debiteurs.Count > 0)
            {
                foreach (var debiteurToAdd in elementsAModifier.Debiteurs)
                {
                    if (!ReguLElement.ElementsAModifierInscript.Debiteurs.Contains(debiteurToAdd))
                    {
                        ReguLElement.ElementsAModifierInscript.Debiteurs.Add(debiteurToAdd);

                        if (Formalite.Debiteurs == null)
                            Formalite.Debiteurs = new PartiesInscriptionCollection();
                        Formalite.Debiteurs.Add(debiteurToAdd.Clone());
                        MarkDirty();
                    }
                }
            }
        }

        /// <summary>
        /// When all five lists are empty, nothing happens and the dirty flag is left as it is.
        /// Every list must be non-null, since Any is called on each.
        /// </summary>
        public void AddPartiesOuImmeubles(ImmeublesGreves BiensToAdd, ClientCollection CreanciersToAdd, ClientCollection DebiteursToAdd, ClientCollection CautionsToAdd, ClientCollection DebiteursEtCautionsToAdd)
        {
            if (BiensToAdd.Any() || CreanciersToAdd.Any() || DebiteursToAdd.Any() || CautionsToAdd.Any() || DebiteursEtCautionsToAdd.Any())
            {
                if (BiensToAdd.Any())
                {
                    // AddBiens is given the properties found by their IDs, with IDs that match no
                    // property skipped, and its result replaces CodeSages.
                    CodeSages = XmlDataMapImporter.AddBiens(BiensToAdd.Select(g => Bien.GetBien(g.BienId)).Where(b => b != null), Formalite.ImmeubleGreveCollection, WinnotDataImporter.ImportType.Inscription); // 043 ImmeublesGreves holds the GARIMM links; AddBiens takes the properties

                    //Seuls les immeubles préexistants ont des effets relatifs, sinon on sera bloqué
                    //au moment de la génération du flux
                    foreach (var bien in BiensToAdd)
                    {
                        // First() throws if an added property is not found in the collection by
                        // its Winnot ID. The null check after it never applies.
                        var collectionImm = Formalite.ImmeubleGreveCollection.Where(i => i.GetIdWinnot() == bien.BienId);
                        var imm = collectionImm.First();
                        if (imm != null)
                            imm.Effet_relatifCollection.Clear();

                    }
                }
                // Debtors, guarantors and debtor-guarantors all go into Formalite.Debiteurs and
                // are told apart by their quality. Creditors go into Formalite.Creanciers.
                XmlDataMapImporter.AddClients(DebiteursToAdd, Formalite.Debiteurs, QualiteInterventionInscription.Debiteur, true);
                XmlDataMapImporter.AddClients(CreanciersToAdd, Formalite.Creanciers, QualiteInterventionInscription.C);
                XmlDataMapImporter.AddClients(CautionsToAdd, Formalite.Debiteurs, QualiteInterventionInscription.Caution, true);
                XmlDataMapImporter.AddClients(DebiteursEtCautionsToAdd, Formalite.Debiteurs, QualiteInterventionInscription.DebiteurCaution, true);
                IsDirty = true;
            }
        }

        public bool DelPartiesOuImmeubles(string itemType, object objToDelete)
        {
            if (!string.IsNullOrEmpty(itemType) && objToDelete != null)
            {
                // Only legal persons, natural persons and properties have an identifier. Any other
                // object leaves the ID empty, and the method returns false.
                var idToDelete = string.Empty;
                if (objToDelete is PersonneMoraleType || objToDelete is PersonnePhysiqueType)
                {
                    if (objToDelete is PersonneMoraleType) idToDelete = ((PersonneMoraleType)objToDelete).Identifiant;
                    if (objToDelete is PersonnePhysiqueType) idToDelete = ((PersonnePhysiqueType)objToDelete).Identifiant;
                }
                else if (objToDelete is ImmeubleType)
                    idToDelete = ((ImmeubleType)objToDelete).Identifiant;
                // An identifier made only of spaces counts as empty.
                if (!string.IsNullOrEmpty(idToDelete.Trim()))
                {
                    switch (itemType)
                    {
                        case "A":
                            // First() throws if the identifier is missing. For a Borr, the
                            // matching item in the regul list must also exist.
                            Formalite.Creanciers.Remove(Formalite.Creanciers.Where(c => c.Identifiant == idToDelete).First());
                            if (TypeInscription == TypeInscript.BordereauRectificatif)
                                ReguLElement.ElementsAModifierInscript.Creanciers.Remove(ReguLElement.ElementsAModifierInscript.Creanciers.Where(c => c.Identifiant == idToDelete).First());
                            break;
                        case "T":
                        case "C":
                        case "Y":
                            // Debtor-side parties are matched by identifier only, so the first
                            // party with that identifier is removed, whatever its quality.
                            Formalite.Debiteurs.Remove(Formalite.Debiteurs.Where(v => v.Identifiant == idToDelete).First());
                            if (TypeInscription == TypeInscript.BordereauRectificatif)
                                ReguLElement.ElementsAModifierInscript.Debiteurs.Remove(ReguLElement.ElementsAModifierInscript.Debiteurs.Where(d => d.Identifiant == idToDelete).First());
                            break;
                        case "I":
                            Formalite.ImmeubleGreveCollection.Remove(Formalite.ImmeubleGreveCollection.Where(i => i.Identifiant == idToDelete).First());
                            if (TypeInscription == TypeInscript.BordereauRectificatif)
                                ReguLElement.ElementsAModifierInscript.Biens.Remove(ReguLElement.ElementsAModifierInscript.Biens.Where(b => b.Identifiant == idToDelete).First());
                            break;
                    }
                    IsDirty = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This maps the UI type codes to the codes that DelPartiesOuImmeubles expects. "C" becomes
        /// "A" for a creditor, "D" becomes "T" for a debtor, and "Ca" becomes "C" for a guarantor.
        /// An unknown code gives an empty string.
        /// </summary>
        public string TypeConverti(string itemType)
        {
            var model = string.Empty;
            switch (itemType)
            {
                case "C":
                    model = "A";
                    break;
                case "D":
                    model = "T";
                    break;
                case "Ca":
                    model = "C";
                    break;
                case "Y":
                    model = "Y";
                    break;
                case "I":
                    model = "I";
                    break;
                default:
                    model = string.Empty;
                    break;
            }
            return model;
        }

        /// <summary>
        /// A null property is ignored.
        /// </summary>
        public void AjouterImmeuble(ImmeubleType immeuble)
        {
            if (immeuble != null)
                Formalite.ImmeubleGreveCollection.Add(immeuble);
        }

        public void RetirerImmeuble(ImmeubleType immeuble)
        {
            Formalite.ImmeubleGreveCollection.Remove(immeuble);
        }

        /// <summary>
        /// Any claim already present is replaced.
        /// </summary>
        public void AjouterCreance(Ralbenex.WinNotaires.Teleactes.Common.Depot.CreanceGarantieType creance)
        {
            Formalite.CreanceGarantie = creance;
        }

        /// <summary>
        /// With no claim, CanAddCreance becomes true. CalculCoutTotalAuto reads the claim's
        /// amounts, so it cannot run until a claim is set again.
        /// </summary>
        public void RetirerCreance()
        {
            Formalite.CreanceGarantie = null;
        }

        /// <summary>
        /// Each title chosen here is shorter than 30 characters, so the Titre setter does not cut
        /// it. Example: a PRPD filing gets INSCRIPT PPD.
        /// </summary>
        public void UpdateTitre()
        {
            if (TypeInscription == TypeInscript.BordereauRectificatif)
            {
                Titre = "Bordereau rectificatif";
            }
            else
            {
                switch(Depot.NatureFormalite)
                {
                    case NatureFormaliteInscription.PRPD:
                        Titre = "INSCRIPT PPD";
                        break;
                    case NatureFormaliteInscription.PVEN:
                        Titre = "INSCRIPT PVEN";
                        break;
                    default:
                        Titre = "INSCRIPT HC";
                        break;
                }
            }
        }

        /// <summary>
        /// The inscription is dirty when either the base flag or the row reports a change.
        /// Assigning IsDirty goes to the base setter, so a dirty row keeps this true even after
        /// IsDirty is set to false.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || _inscriptBDD.IsDirty();
            }
        }

        /// <summary>
        /// New while the row has not been saved. CanDemanderVirement requires this to be false on
        /// its validity path.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return _inscriptBDD.IsNew();
            }
        }

        public void MarkDirty()
        {
            IsDirty = true;
        }

        #region Virement

        /// <summary>
        /// A transfer can be started only for a valid inscription that has a register number, is
        /// ready to send and has no transfer yet.
        /// </summary>
        public bool CanPerformVirement()
        {
            return Etat == EtatInscription.PretAEnvoyer &&
                Numero > 0 &&
                this.IsValid(TypeInscription) &&
                NumeroVirement <= 0;
        }

        /// <summary>
        /// &amp;&amp; binds more tightly than ||, so the last clause means PretAEnvoyer together
        /// with a transfer number. The first three states qualify on their own.
        /// </summary>
        public bool CanCancelVirement()
        {
            return Etat == EtatInscription.AttenteVirement ||
                Etat == EtatInscription.AttenteRejetAP ||
                Etat == EtatInscription.VirementAccepte ||
                Etat == EtatInscription.PretAEnvoyer && NumeroVirement > 0;
        }

        public bool HasVirement()
        {
            return NumeroVirement > 0;
        }

        /// <summary>
        /// Changing the number drops the cached controller, so the next read of Virement loads the
        /// controller for the new number.
        /// </summary>
        [XmlIgnore]
        public decimal NumeroVirement
        {
            get
            {
                return _inscriptBDD.VirNum;
            }
            set
            {
                if (_inscriptBDD.VirNum != value)
                {
                    _virement = null;
                    _inscriptBDD.VirNum = value;
                    NotifyPropertyChanged(() => NumeroVirement);
                }
            }
        }

        /// <summary>
        /// Loaded on first read when a transfer number exists, and null otherwise. The number is
        /// cast to int for the lookup.
        /// </summary>
        [XmlIgnore]
        VirementControleur IVirementContainer.Virement
        {
            get
            {
                if (_virement == null && NumeroVirement > 0)
                    _virement = VirementControleur.GetVirement((int)NumeroVirement);
                return _virement;
            }
        }

        public bool UpdateVirementState(VirementControleur virement)
        {
            // With no transfer, a state other than PretAEnvoyer is put back to it, and so are the
            // linked requisitions and the ordinary prorogations. An accepted transfer moves
            // PretAEnvoyer to AttenteVirement. Every path saves.
            _virement = virement;
            //virement non effectué
            if (this.NumeroVirement == 0 || virement == null)
            {
                //si Etat = eprtInscriptionEtat_PretAEnvoyer non changement
                if (this.Etat != EtatInscription.PretAEnvoyer)
                {
                    // The linked requisitions are updated in the DB right after this and before
                    // Save runs, so they change even if Save then fails.
                    Etat = EtatInscription.PretAEnvoyer;
                    //met à jour les requis associés
                    TraitementRetourCommon.UpdateRequisDeInscription(this.Numero, EtatRequis.PretAEnvoyer);

                    //met à jour les requis de prorogations associés en precisant cependant qu'elles ne sont pas eligible à un avoir
                    foreach (var prorogation in Prorogations)
                    {
                        // Prorogations that are ANF-eligible or "sur formalité" keep their state
                        // here.
                        if (prorogation.IsEligibleANF || prorogation.IsSurFormalite)
                            continue;
                        prorogation.Etat = EtatRequis.PretAEnvoyer;
                    }

                    // This path returns the Save result. When the state was already PretAEnvoyer,
                    // control falls through to the checks below.
                    return Save();
                }
            }

            //virement effectué
            if (virement != null && this.NumeroVirement > 0 && this.Etat == EtatInscription.PretAEnvoyer)
            {
                //si l'etat du virement est accepté
                if (virement.EtatVirement == EtatVirement.Envoyee)
                {
                    // The date is written straight to the row, so no DateDemandeVirement
                    // notification is raised.
                    this._inscriptBDD.DateDemandeVirement = DateTime.Now;
                    // Only a transfer in the Envoyee state moves the inscription forward. Other
                    // transfer states leave it in PretAEnvoyer.
                    Etat = EtatInscription.AttenteVirement;

                    //met à jour les requis associés
                    TraitementRetourCommon.UpdateRequisDeInscription(this.Numero, EtatRequis.AttenteVirement);
                    //met à jour les requis de prorogations associés en precisant cependant qu'elles ne sont pas eligible à un avoir
                    foreach (var prorogation in this.Prorogations)
                    {
                        if (prorogation.IsSurFormalite || prorogation.IsEligibleANF)
                            continue;
                        prorogation.Etat = EtatRequis.AttenteVirement;
                    }

                    return Save();
                }
            }
            // Any remaining case, such as a transfer on an inscription past PretAEnvoyer, only
            // caches the controller and saves.
            return Save();
        }

        /// <summary>
        /// The amount is the current CoutInscription.Cout, so it reflects the last cost
        /// computation. The date stays DateTime.MinValue until UpdateVirementState sets it. The
        /// account number is copied only when NumeroMere is 0, that is, for a first-level
        /// inscription.
        /// </summary>
        void IVirementContainer.PrepareNewVirement(VirementControleur virement)
        {
            virement.NumeroDocumentParent = NumeroDocument;
            virement.Virement.Code_Sages = CodeSages;
            virement.Virement.Date = DateDemandeVirement;
            virement.Virement.Responsable = Responsable;
            virement.Virement.Libelle = Titre;
            virement.Virement.Montant = this.CoutInscription.Cout;
            if (NumeroMere == 0.0m)
                virement.Virement.Numero_compte = Usager.Rib_usager.Compte;
            virement.Virement.Nom_affaire = Reference;
        }
        #endregion

        /// <summary>
        /// The setter writes without comparing first and raises no notification.
        /// </summary>
        public decimal NumeroDemandeInitiale
        {
            get { return _inscriptBDD.NumeroDemandeInitiale; }
            set
            {
                _inscriptBDD.NumeroDemandeInitiale = value;
            }
        }

        /// <summary>
        /// Holds the child's document number, which AddProrogationInscription sets. Renouveler and
        /// TraitementRetourPapier treat a non-zero value as meaning the inscription has a child.
        /// </summary>
        public decimal NumeroFille
        {
            get { return _inscriptBDD.Enfnum; }
            set
            {
                if (_inscriptBDD.Enfnum != value)
                {
                    _inscriptBDD.Enfnum = value;
                    NotifyPropertyChanged(() => NumeroFille);
                }
            }
        }

        /// <summary>
        /// The parent's document number. A non-zero value makes the 2007, 2008 and 2009 validators
        /// skip all their rules, and TraitementRetourPapier looks the parent up by this number.
        /// </summary>
        public decimal NumeroMere
        {
            get { return _inscriptBDD.Mernum; }
            set
            {
                if (_inscriptBDD.Mernum != value)
                {
                    _inscriptBDD.Mernum = value;
                    NotifyPropertyChanged(() => NumeroMere);
                }
            }
        }

        /// <summary>
        /// The child takes the parent's place. The parent's "INSCRIPT " prefix becomes "INSCRIPT
        /// COMP ", but only for a first-level parent. The parent then points to the child, is
        /// cancelled, and the event is logged. The child is returned reloaded from the DB.
        /// </summary>
        public static InscriptionHypothecaire AddProrogationInscription(InscriptionHypothecaire inscriptionInit)
        {
            // ProrogationCommon builds the child from the parent. The child is saved, and the
            // parent updated, only after the child's title and state have been set.
            InscriptionHypothecaire inscriptionFille = (InscriptionHypothecaire)ProrogationCommon.AddProrogation(inscriptionInit);
            if (inscriptionInit.NumeroMere == 0.0m)
            {
                // Example: a first-level parent titled INSCRIPT PPD gives INSCRIPT COMP PPD,
                // because the 9-character prefix "INSCRIPT " is dropped. A title without that
                // prefix is trimmed and then prefixed, and the child of a child copies the title
                // unchanged.
                if (inscriptionInit.Titre.StartsWith("INSCRIPT ", StringComparison.Ordinal))
                    inscriptionFille.Titre = "INSCRIPT COMP " + inscriptionInit.Titre.Substring(9);
                else
                    inscriptionFille.Titre = "INSCRIPT COMP " + inscriptionInit.Titre.Trim();
            }
            else
                inscriptionFille.Titre = inscriptionInit.Titre;

            inscriptionFille.Etat = EtatInscription.PretAEnvoyer;
            // The child is given its own copy of the DB record before it is saved, so that saving
            // creates a separate row.
            inscriptionFille._inscriptBDD = Inscript.CopyFrom(inscriptionFille._inscriptBDD);
            inscriptionFille.Usager.Adresse_usager.ForceChangeEmailForAdresseUsagerType();
            // The child's Save result is not checked. NumeroFille takes whatever NumeroDocument
            // the child holds afterwards.
            inscriptionFille.Save();
            inscriptionInit.NumeroFille = inscriptionFille.NumeroDocument;
            // The parent is cancelled, and saved together with the link to its child.
            inscriptionInit.Etat = EtatInscription.Annulee;
            inscriptionInit.Save();
            // The history entry gets a new register ID and records the parent's document number,
            // the CreerProrogation type and a yyyyMMddHHmmss timestamp.
            Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), inscriptionInit.NumeroDocument, string.Empty, ((int)TypeFlux.CreerProrogation).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)inscriptionInit.NumeroActe, (int)inscriptionInit.NumeroDossier, 0, string.Empty, ParametresIni.DernierConnecte, string.Empty);
            // The returned child is reloaded from the DB by its register number, so it shows what
            // was saved.
            return Load(inscriptionFille.Numero);
        }

        /// <summary>
        /// A missing row counts as an inactive SPF.
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            if (_inscriptBDD == null || !_inscriptBDD.IsSPFToujoursActif())
                return false;

            return true;
        }

        /// <summary>
        /// With no code given, the code is remapped to the current SPF. The properties are moved to
        /// that SPF, and an AttenteSpf inscription is sent back to EnregistreMfu so it can be
        /// signed again. Linked requisitions that are still in progress are saved with the new
        /// code, and those marked SpfInactif go back to AttenteSignature. Other states return
        /// without saving.
        /// </summary>
        public void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null)
        {
            if (CodeSagesCorrigé == null)
            {
                // A code that GetSages does not find leaves CodeSages unchanged, and that code is
                // then used for the properties and the requisitions.
                var vCodeSages = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages);
                if (vCodeSages != null)
                    CodeSages = vCodeSages.Code;
                CodeSagesCorrigé = CodeSages;
            }
            else
            {
                CodeSages = CodeSagesCorrigé;
            }
            // The properties are moved to the corrected code every time, before the state decides
            // whether anything is saved.
            Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(Formalite.ImmeubleGreveCollection, CodeSagesCorrigé);
            // Moving AttenteSpf back to EnregistreMfu means the complete flow must be signed
            // again, because CanSignFluxInscriptionComplet requires EnregistreMfu.
            if (Etat == EtatInscription.AttenteSpf)
                Etat = EtatInscription.EnregistreMfu;

            switch (Etat)
            {
                case EtatInscription.PretAEnvoyer:
                case EtatInscription.AttenteVirement:
                case EtatInscription.EnvoyeeRefusee:
                case EtatInscription.EnvoyeRejete:
                case EtatInscription.VirementAccepte:
                case EtatInscription.AttenteRejetAP:
                case EtatInscription.NonEnvoye:
                case EtatInscription.EnregistreMfu:
                case EtatInscription.AttenteSpf:
                    // Only the inscription states listed above reach the requisition update and
                    // the final Save.
                    if (Prorogations != null && Prorogations.Count() > 0)
                    {
                        foreach (var requis in Prorogations)
                        {
                            switch (requis.Etat)
                            {
                                // Requisitions that are still in progress are reloaded, given the
                                // corrected code and saved, and their state is left unchanged.
                                case EtatRequis.AttenteSignature:
                                case EtatRequis.Signe:
                                case EtatRequis.Envoye:
                                case EtatRequis.AttenteAccuseSpf:
                                case EtatRequis.AccuseReceptionSpf:
                                case EtatRequis.AttenteReponse:
                                case EtatRequis.AttenteRejetFideicommis:
                                    {
                                        var enCoursReq = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requis.Numero);
                                        if (enCoursReq.CodeSages != CodeSagesCorrigé)
                                            enCoursReq.CodeSages = CodeSagesCorrigé;
                                        enCoursReq.Save();
                                    } break;
                                // A requisition blocked by an inactive SPF gets the corrected code
                                // and goes back to AttenteSignature, both in this list and in the
                                // reloaded controller that is saved.
                                case EtatRequis.SpfInactif:
                                    {
                                        var enCoursReq = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requis.Numero);
                                        if (enCoursReq.CodeSages != CodeSagesCorrigé)
                                            enCoursReq.CodeSages = CodeSagesCorrigé;
                                        requis.Etat = EtatRequis.AttenteSignature;
                                        enCoursReq.Requisition.Etat = EtatRequis.AttenteSignature;
                                        enCoursReq.Save();
                                    } break;
                            }
                        }
                    }
                    break;
                default:
                    // Other states return without saving, but CodeSages and the properties have
                    // already been changed in memory.
                    return;
            }
            Save();
        }

        /// <summary>
        /// A response can be imported only in the EnvoyeRejete, EnvoyeeRefusee and AttenteVirement
        /// states.
        /// </summary>
        public bool CanImportAO()
        {
            if (Etat == EtatInscription.EnvoyeRejete
                || Etat == EtatInscription.EnvoyeeRefusee
                || Etat == EtatInscription.AttenteVirement)
                return true;
            return false;
        }

        /// <summary>
        /// The notary tag can be signed in the NonEnvoye state only while no deposit is linked,
        /// that is, while NumeroDepot is -1.
        /// </summary>
        public bool CanSignBaliseInscription
        {
            get { return Etat == EtatInscription.NonEnvoye && NumeroDepot == -1; }
        }
        /// <summary>
        /// The complete flow is signed after the tag, in the EnregistreMfu state, with the same
        /// deposit condition.
        /// </summary>
        public bool CanSignFluxInscriptionComplet
        {
            get { return Etat == EtatInscription.EnregistreMfu && NumeroDepot == -1; }
        }

        /// <summary>
        /// The negated chain is true when the state is AttenteVirement, NonEnvoye, AttenteRejetAP
        /// or VirementAccepte. In any other state, the request is still allowed when the
        /// inscription is valid for its type and has already been saved.
        /// </summary>
        public bool CanDemanderVirement
        {
            get { return !(Etat != EtatInscription.AttenteVirement && Etat != EtatInscription.NonEnvoye && Etat != EtatInscription.AttenteRejetAP && Etat != EtatInscription.VirementAccepte)
                || (this.IsValid(TypeInscription) && !IsNew); }
        }
        public bool CanRenouvellerInscription
        {
            get { return Etat == EtatInscription.RejetRetourPapier || Etat == EtatInscription.AcceptationRetourPapier; }
        }
        /// <summary>
        /// The negated chain is true for any of the listed states, and the second clause adds
        /// VirementAccepte. Example: PretAEnvoyer is not listed, so it gives false.
        /// </summary>
        public bool CanConsulterVirement
        {
            get { return !(Etat != EtatInscription.AttenteVirement && Etat != EtatInscription.EnvoyeeRefusee && Etat != EtatInscription.NonEnvoye && Etat != EtatInscription.EnvoyeRejete && Etat != EtatInscription.AttenteRejetAP && Etat != EtatInscription.EnregistreMfu && Etat != EtatInscription.AttenteSpf && Etat != EtatInscription.EnvoyeNonReceptionne && Etat != EtatInscription.Annulee && Etat != EtatInscription.AccepteNonIntegre && Etat != EtatInscription.NonIntegre && Etat != EtatInscription.RecuPapier && Etat != EtatInscription.AttenteManuel && Etat != EtatInscription.Renouvelee && Etat != EtatInscription.RejetRetourPapier && Etat != EtatInscription.IntegralementAccepte && Etat != EtatInscription.AcceptationRetourPapier)
                || Etat == EtatInscription.VirementAccepte; }
        }
        public bool CanEnvoyerInscription
        {
            get { return Etat == EtatInscription.AttenteSpf; }
        }
        /// <summary>
        /// The icon index is looked up from the numeric state.
        /// </summary>
        public int GetStateIcon()
        {
            return EnumTools.GetIconIndexOfEnum(typeof(EtatInscription), (int)Etat);
        }
        /// <summary>
        /// This signs the complete flow and moves the inscription to AttenteSpf. An inactive SPF is
        /// corrected first and then blocks the signature. Users with authorisation may sign outside
        /// EnregistreMfu.
        /// </summary>
        public bool SignerFlux()
        {
            // The SPF correction runs, and may save, before the exception is thrown, so the caller
            // sees the error with the code already remapped.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            // An authorised user can sign outside the expected state. Other users get an
            // InvalidOperationException.
            if (!CanSignFluxInscriptionComplet && !Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            // BorrSend signs a rectifying bordereau. Other inscriptions go through
            // SignerInscription, which forces a new signature.
            var retour = TypeInscription == TypeInscript.BordereauRectificatif ? BorrSend.SignerBorr(this) : InscriptionHypothecaire.SignerInscription(this);
            // The state changes only when the signing succeeds, and the method returns the signing
            // result, not the Save result.
            if (retour)
            {
                Etat = EtatInscription.AttenteSpf;
                this.Save();
            }
            return retour;
        }


        /// <summary>
        /// This signs the notary tag and moves the inscription to EnregistreMfu. The same SPF and
        /// authorisation rules apply as in SignerFlux.
        /// </summary>
        public bool SignerBaliseNotaire(SignCommon.SceauAbsentDelegate evt)
        {
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (!CanSignBaliseInscription && !Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            // force is true, so an existing notary signature is replaced.
            var retour = TypeInscription == TypeInscript.BordereauRectificatif ?
                BorrSend.SignerBaliseBorr(this, true, evt) : InscriptionHypothecaire.SignerBaliseInscription(this, true, evt);

            // As in SignerFlux, the state changes only on success, and the returned value is the
            // signing result, not the Save result.
            if (retour)
            {
                Etat = EtatInscription.EnregistreMfu;
                Save();
            }
            return retour;

        }
        
        public bool EnvoyerInscription()
        {
            
               // On bloque l'envoi de flux si le SPF obtenu au moment de la génération du flux n'est plus valide
               //dans la version actuelle des fichiers SPF
               
            var retour = false;
            // The SPF check comes before the authorisation check, so an inactive SPF is remapped
            // even for a user who may not send.
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }

            // Sending needs authorisation in every state, and no state is checked here.
            if (!Helper.IsAuthorisedUser())
                throw new SecurityException("Cette opération n'est pas autorisée pour le moment.");
            // A non-empty result from SendTeleactes counts as success. On an empty result nothing
            // changes and false is returned.
            if (!String.IsNullOrEmpty(SendCommon.SendTeleactes(this)))
            {
                DateEnvoi = DateTime.Now;
                Etat = EtatInscription.EnvoyeNonReceptionne;
                // The return value is the Save result.
                retour = Save();
            }
            return retour;
        }

        /// <summary>
        /// The paper-return reference code, year, number and key are checked together.
        /// </summary>
        public bool ValidKey()
        {
            return TeleactesCommon.ValidKey(IntegrationReferenceCode, IntegrationAnneeReference, IntegrationNumeroReference, IntegrationReferenceKey);
        }

        /// <summary>
        /// This records a paper acceptance and logs it. The log type depends on whether the
        /// inscription has a child. If that succeeds, the parent document in NumeroMere is marked
        /// Renouvelee, with its own log entry.
        /// </summary>
        public bool TraitementRetourPapier()
        {
            // The acceptance date and state are set before saving. A failed Save skips both the
            // history entry and the parent update.
            DateAcceptation = DateTime.Now;
            Etat = EtatInscription.AcceptationRetourPapier;
            var ret = Save();

            TypeFlux typeRetour;
            // An inscription with a child logs RetourPapierProrogation, and one without logs
            // RetourPapierRequisition.
            if (NumeroFille > 0)
                typeRetour = TypeFlux.RetourPapierProrogation;
            else
                typeRetour = TypeFlux.RetourPapierRequisition;
            if (ret)
                ret = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), NumeroDocument, "", ((int)typeRetour).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)NumeroActe, (int)NumeroDossier, 0, "", ParametresIni.DernierConnecte, "");

            if (ret)
            {
                // The parent is found by the document number in NumeroMere. When the lookup
                // returns null, no parent is updated.
                var parent = Inscript.GetInscriptFromDocNum(NumeroMere);
                if (parent != null)
                {
                    // Only the parent's row is updated, and its stored XML document is not
                    // rewritten. Neither the parent's Save result nor its history entry affects
                    // the value returned.
                    parent.Etat = (decimal)EtatInscription.Renouvelee;
                    parent.DateRenouv = DateTime.Now;
                    parent.Save();
                    decimal numeroRechercheParent = parent.NumeroDocument;
                    // For the parent, the history type is its numeric state, Renouvelee, written
                    // as text.
                    Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), numeroRechercheParent, "", parent.Etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)parent.NumeroActe, (int)parent.NumeroDossier, 0, "", ParametresIni.DernierConnecte, "");
                }
            }
            return ret;
        }

        [XmlIgnore]
        public bool IsLocked
        {
            get
            {
                // Any state other than PretAEnvoyer locks the inscription.
                return Etat != EtatInscription.PretAEnvoyer;
            }
        }
        /// <summary>
        /// This is true only for an accepted inscription with no child, whose acceptance is older
        /// than DelaiValidite days, which is not marked NonIntegre, and whose deed is not marked
        /// signed.
        /// </summary>
        public bool Renouveler()
        {
            // Days is the whole-day part of the span. Example: with a DelaiValidite of 365, an
            // acceptance 365 days and some hours ago gives 365, which is not greater, so the
            // inscription is not yet due; one more day makes it due.
            var duree = DateTime.Now.Subtract(DateAcceptation);
            if (NumeroFille == 0.0m &&
                duree.Days > Parametres.DelaiValidite &&
                DateAcceptation != DateTime.MinValue &&
                Etat != EtatInscription.NonIntegre && !ActeSigne)
                return true;

            return false;
        }

        public decimal NumeroDepot
        {
            get { return _inscriptBDD.DepNum; }
            set
            {
                if (_inscriptBDD.DepNum != value)
                {
                    _inscriptBDD.DepNum = value;
                    NotifyPropertyChanged(() => NumeroDepot);
                }
            }
        }

        /// <summary>
        /// Looked up in the DB on each read, and 0 when no deposit matches.
        /// </summary>
        [XmlIgnore]
        public decimal NumeroDocDepot
        {
            get
            {
                var depot = ZalsaRen.WinNotaires.Business.Depot.GetDepotFromDepNum(_inscriptBDD.DepNum);
                return depot != null ? depot.NumeroDocument : 0m;
            }
        }

        /// <summary>
        /// A read-only view of the row's formality number.
        /// </summary>
        [XmlIgnore]
        public decimal NumeroFormalite
        {
            get
            {
                return _inscriptBDD.ForNum;
            }
        }

        /// <summary>
        /// Only the row is saved here, not the XML document.
        /// </summary>
        public void LinkToDepot(decimal depNum)
        {
            NumeroDepot = depNum;
            _inscriptBDD.Save();
        }

        public void UnlinkFromDepot()
        {
            // -1 means the inscription is not linked to a deposit, which is how Create and the
            // copies start.
            NumeroDepot = -1;
            _inscriptBDD.Save();
        }

        /// <summary>
        /// The Borr text and the inscription text go through the same transform, chosen by version
        /// and type.
        /// </summary>
        public String TransformXSLTBordereau()
        {
            if (TypeInscription == TypeInscript.BordereauRectificatif)
                return XmlBordereauParser.TransformInscription(Formalite.TexteBorr.ToString(), VersionCH, TypeInscription);
            return XmlBordereauParser.TransformInscription(Formalite.TexteInscription.ToString(), VersionCH, TypeInscription);
        }

        /// <summary>
        /// The HTML result is saved as an MHT file in the temporary directory, and its path is
        /// returned.
        /// </summary>
        public String PathMHTBordereau()
        {
            return Files.SaveFluxHtmlAsMht(TransformXSLTBordereau(), ParametresIni.RepertoireTemporaire);
        }

        /// <summary>
        /// The bundled FacturesDemat stylesheet is applied to the XML file at path.
        /// </summary>
        public String TranformXSLFactureDemat(string path)
        {
            return XsltTransform.TransformXmlWithXslt(path, Properties.Resources.FacturesDemat, false, false);
        }

        /// <summary>
        /// Not part of the XML. LoadFromInscript rebuilds the list through RefreshProrogations.
        /// </summary>
        [XmlIgnore]
        public RequisitionHFCollection Prorogations
        {
            get { return _prorogations ?? (_prorogations = new RequisitionHFCollection()); }
            set
            {
                if (_prorogations != value)
                {
                    _prorogations = value;
                    NotifyPropertyChanged(() => Prorogations);
                }
            }
        }

        /// <summary>
        /// This only adds to the list in memory, and nothing is saved here.
        /// </summary>
        public void AjouterProrogation(RequisitionHF prorogation)
        {
            if (prorogation == null)
                throw new ArgumentNullException("prorogation");
            Prorogations.Add(prorogation);
        }

        /// <summary>
        /// The prorogation is removed from the list, and the requisition is unlinked in the DB at
        /// once: its inscription number is set to -1 and it is saved.
        /// </summary>
        public void RemoveProrogation(RequisitionHF prorogation)
        {
            if (prorogation == null)
                throw new ArgumentNullException("prorogation");
            this.Prorogations.Remove(prorogation);
            var selectedRequisition = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(prorogation.Numero);
            selectedRequisition.Requisition.NumeroInscription = -1;
            selectedRequisition.Save();
        }
        public void RefreshProrogations()
        {
            // The field is cleared directly, so it must be non-null at this point.
            _prorogations.Clear();
            // Each requisition linked to this register number is reloaded through its controller,
            // and one whose Requisition is null is skipped. The number is cast to int.
            foreach (var req in RequisCollection.FromInsNum(Numero))
            {
                var prorogation = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur((int)(req.Numero));
                if (prorogation.Requisition != null)
                    _prorogations.Add(prorogation.Requisition);
            }
        }

        /// <summary>
        /// Created on first read and serialized with the inscription.
        /// </summary>
        public CoutInscription CoutInscription
        {
            get { return _coutInscription ?? (_coutInscription = new CoutInscription()); }
            set
            {
                if (_coutInscription != value)
                {
                    _coutInscription = value;
                    NotifyPropertyChanged(() => CoutInscription);
                }
            }
        }

        /// <summary>
        /// The order matters: CoutProrogation is filled first, from the non-"sur formalité"
        /// prorogations, and the total then adds it to the mortgage tax, the obligation cost, the
        /// conservator's salary and the penalties already stored. Example: a 200,000 loan with
        /// 20,000 of accessories and no prorogation gives 4,248 + 0 + 110, so 4,358 plus any
        /// penalties.
        /// </summary>
        public static double CalculCoutTotalAuto(InscriptionHypothecaire inscription)
        {
            //On calcule la/les prorogations que après avoir CoutInscription.CoutProrogation est initialisé
            inscription.CoutInscription.CoutProrogation = CalculDesProro(inscription.Prorogations);

            // Example for a standard loan of 200,000 with 20,000 of accessories and an ordinary
            // nature: the mortgage cost is 1,573, traced in CalculDuCoutAuxHypotheques.
            inscription.CoutInscription.CoutHypotheques = CalculDuCoutAuxHypotheques(
                                                                    inscription,
                                                                    (double)inscription.Formalite.CreanceGarantie.MontantPret,
                                                                    (double)inscription.Formalite.CreanceGarantie.MontantAccessoires,
                                                                    inscription.CoutInscription.PretStandard,
                                                                    inscription.Depot.NatureFormalite);

            // CalculCoutObligation returns 0, whatever PretStandard holds.
            inscription.CoutInscription.CoutObligation = CalculCoutObligation(inscription.CoutInscription.PretStandard);

            // For the same base of 220,000, the conservator's salary is 220,000 × 0.0005 = 110.
            inscription.CoutInscription.CoutSalaireConservateur = CalculSalaireConservateur(inscription,
                                                                    (double)inscription.Formalite.CreanceGarantie.MontantPret,
                                                                    (double)inscription.Formalite.CreanceGarantie.MontantAccessoires);

            // For that example, with no prorogation and no penalties, the total is 0 + 1,573 + 0 +
            // 110 + 0 = 1,683. This overload does not set Cout, so callers assign the result
            // themselves.
            return inscription.CoutInscription.CoutProrogation +
                    inscription.CoutInscription.CoutHypotheques +
                    inscription.CoutInscription.CoutObligation +
                    inscription.CoutInscription.CoutSalaireConservateur +
                    inscription.CoutInscription.CoutPenalites;
        }

        /// <summary>
        /// This instance version does the same steps as the static overload, then writes the sum to
        /// CoutInscription.Cout through CalculCoutTotal instead of returning it.
        /// </summary>
        public void CalculCoutTotalAuto()
        {

            //On calcule la/les prorogations que après avoir CoutInscription.CoutProrogation est initialisé
            CoutInscription.CoutProrogation = CalculDesProro(Prorogations);

            // This uses the same components, in the same order, as the static overload, computed
            // on this instance.
            CoutInscription.CoutHypotheques = CalculDuCoutAuxHypotheques(
                                                            this,
                                                            (double)Formalite.CreanceGarantie.MontantPret,
                                                            (double)Formalite.CreanceGarantie.MontantAccessoires,
                                                            CoutInscription.PretStandard,
                                                            Depot.NatureFormalite);

            CoutInscription.CoutObligation = CalculCoutObligation(CoutInscription.PretStandard);

            CoutInscription.CoutSalaireConservateur = CalculSalaireConservateur(
                                                            this,
                                                            (double)Formalite.CreanceGarantie.MontantPret,
                                                            (double)Formalite.CreanceGarantie.MontantAccessoires);
            // CalculCoutTotal adds up the components just stored, so Cout matches them.
            CalculCoutTotal();
        }

        /// <summary>
        /// The stored components are added up without being recomputed, so a component changed by
        /// hand, such as CoutPenalites, is included as it is.
        /// </summary>
        public void CalculCoutTotal()
        {
            CoutInscription.Cout = CoutInscription.CoutProrogation +
                                    CoutInscription.CoutHypotheques +
                                    CoutInscription.CoutObligation +
                                    CoutInscription.CoutSalaireConservateur +
                                    CoutInscription.CoutPenalites;
        }

        /// <summary>
        /// For a rectifying bordereau (Borr), for a non-standard loan, for a PPD, PVEN or Avenant
        /// filing, this returns 0. Otherwise the base is loan plus accessories. The tax is 0.7% of
        /// that base, plus 2.14% of that tax (not of the base). The rounded result has a floor of
        /// 25.
        /// </summary>
        public static double CalculDuCoutAuxHypotheques(InscriptionHypothecaire inscript, double montantPret, double accessoire, bool pretOrdinaire, NatureFormaliteInscription nature)
        {
            if (inscript.TypeInscription == TypeInscript.BordereauRectificatif)
                return 0;
            // Only a standard loan whose nature is not PRPD, PVEN or Avenant is charged.
            if (!(pretOrdinaire && nature != NatureFormaliteInscription.PRPD && nature != NatureFormaliteInscription.PVEN) || nature == NatureFormaliteInscription.Avenant)
                return 0;
            // Worked example: a base of 220,000 gives a tax of 1,540 and fees of 32.956 on it, so
            // 1,572.956, which rounds to 1,573. A base of 3,000 gives about 21.45, which is raised
            // to the floor of 25.
            var assiette = CalculAssiette(montantPret, accessoire);
            // Example: a base of 100,000 gives a tax of 700.
            var taxePublicationFonciere = CalculTaxePublicationFonciere(assiette);
            // The fee is 2.14% of the tax: 700 gives 14.98, so 714.98, which rounds to 715.
            var frais = taxePublicationFonciere + CalculFraisAssiette(taxePublicationFonciere);
            // The floor test uses the value rounded away from zero, so a raw 24.5 rounds to 25 and
            // passes, while 24.4 rounds to 24 and is raised to 25.
            if (Math.Round(frais, MidpointRounding.AwayFromZero) < 25)
                return 25;
            return Math.Round(frais, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The base is the loan plus the accessories, and CalculSalaireConservateur uses the same
        /// base.
        /// </summary>
        private static double CalculAssiette(double montantPret, double montantAccessoires)
        {
            return montantPret + montantAccessoires;
        }

        private static double CalculTaxePublicationFonciere(double assiette)
        {
            // 0.7% of the base.
            return assiette * 0.007;
        }

        /// <summary>
        /// The parameter is named assiette, but CalculDuCoutAuxHypotheques passes the tax here, not
        /// the base.
        /// </summary>
        private static double CalculFraisAssiette(double assiette)
        {
            return assiette * 0.0214;
        }

        /// <summary>
        /// Returns 0, whatever pretStandard is.
        /// </summary>
        public static int CalculCoutObligation(bool pretStandard)
        {
            return 0;
        }

        /// <summary>
        /// A Borr always pays the flat 8. Other filings pay 0.05% of loan plus accessories, with a
        /// floor of 8, rounded away from zero. Example: 220,000 gives 110, while 10,000 gives 5,
        /// which is raised to 8.
        /// </summary>
        public static double CalculSalaireConservateur(InscriptionHypothecaire inscript, double montantPret, double accessoire)
        {
            if (inscript.TypeInscription == TypeInscript.BordereauRectificatif)
                return 8;
            // 0.05% of the base, then the floor of 8, then the rounding.
            var salaire = CalculAssiette(montantPret, accessoire) * 0.0005;
            if (salaire < 8)
                salaire = 8;
            // The rounding comes after the floor: a base of 220,500 gives 110.25, which rounds to
            // 110.
            return Math.Round(salaire, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Prorogations marked IsSurFormalite are left out of the total. Each other one adds its
        /// own Cout.Total. An empty sequence gives 0.
        /// </summary>
        public static double CalculDesProro(IEnumerable<RequisitionHF> prorogations)
        {
            double total = 0;

            // The Cout.Total of each remaining prorogation is added as it is.
            foreach (var prorogation in prorogations.Where(p => !p.IsSurFormalite))
                total += prorogation.Cout.Total;
            return total;
        }

        /// <summary>
        /// The ObjectValidator attribute validates the regul element with the RulesetRegul2009
        /// rules when the V2009 regul ruleset runs.
        /// </summary>
        [ObjectValidator("RulesetRegul2009", Ruleset = TeleactesConstantes.V2009.RulesetRegul)]
        public RegulElement ReguLElement
        {
            get { return _regulElement; }
            set
            {
                if (_regulElement != value)
                    _regulElement = value;
            }
        }

        #region Validations

        /// <summary>
        /// Child inscriptions (NumeroMere ≠ 0) skip every validation in these rulesets.
        /// </summary>
        [SelfValidation(Ruleset = TeleactesConstantes.V2007.Ruleset)]
        public override void Validate2007(ValidationResults results)
        {
            // A child inscription returns before anything is added, so even the base rules are
            // skipped.
            if (NumeroMere != 0m)
                return;
            base.Validate2007(results);
            // The shared rules run after the base rules of the same ruleset.
            ValidateCommon(results);
        }
        [SelfValidation(Ruleset = TeleactesConstantes.V2008.Ruleset)]
        public override void Validate2008(ValidationResults results)
        {
            if (NumeroMere != 0m)
                return;
            base.Validate2008(results);
            ValidateCommon(results);

            // RGPenalitesDeRetard returns false, so this result is not added.
            if (RGPenalitesDeRetard())
                results.AddResult(new ValidationResult("Si entre l'acte et le dépôt il y a un délai supérieur à 1 mois, le déposant encourt des pénalités", CoutInscription, "CoutPenalites"));

            if (TypeInscription == TypeInscript.BordereauRectificatif)
            {
                // CheckIfModifForBorr dereferences ReguLElement, so a Borr must have one here.
                if (!CheckIfModifForBorr())
                    results.AddResult(new ValidationResult("Attention, vous n’avez pas modifié les données structurées initialement transmises au service de la publicité foncière. Confirmez-vous votre saisie ?", this, "DepotActeDeVente"));
            }
            else
            {
                // Every prorogation must use the same SPF code and the same version as the
                // inscription.
                if (!RGCodeSagesProrogationsValide())
                    results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas du même Service de la Publicité Foncière", this, "CodeSages"));

                if (!RGVersionProrogationsValide())
                    results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas de la même version de téléactes", this, "VersionCH"));
            }
        }
        [SelfValidation(Ruleset = TeleactesConstantes.V2009.Ruleset)]
        public override void Validate2009(ValidationResults results)
        {
            // The same early return applies to child inscriptions.
            if (NumeroMere != 0m)
                return;
            // The 2009 rules use base.Validate2008 as their base, then add their own checks on
            // refusals and relative effects.
            base.Validate2008(results);
            ValidateCommon(results);

            if (RGPenalitesDeRetard())
                results.AddResult(new ValidationResult("Si entre l'acte et le dépôt il y a un délai supérieur à 1 mois, le déposant encourt des pénalités", CoutInscription, "CoutPenalites"));
            
            if (TypeInscription == TypeInscript.BordereauRectificatif)
            {
                if (!CheckIfModifForBorr())
                    results.AddResult(new ValidationResult("Attention, vous n’avez pas modifié les données structurées initialement transmises au service de la publicité foncière. Confirmez-vous votre saisie ?", this, "DepotActeDeVente"));
            }
            else
            {
                if (!RGCodeSagesProrogationsValide())
                    results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas du même Service de la Publicité Foncière", this, "CodeSages"));

                if (!RGVersionProrogationsValide())
                    results.AddResult(new ValidationResult("les Réquisitions complémentaires ne dépendent pas de la même version de téléactes", this, "VersionCH"));
            
                // A prior refusal must come with a 4-character year, a code and a number.
                if (!RGRefus())
                    results.AddResult(new ValidationResult("Les références de refus préalable sont erronées", this, "IsRefusPrealable"));

                // Each property must have at least one valid relative effect. Properties added
                // through AddPartiesOuImmeubles start with none, so they fail here until effects
                // are entered.
                foreach (var item in Formalite.ImmeubleGreveCollection)
                {
                    if (!item.AuMoinsUnEffetRelatifDansEffetRelatifCollectionValide())
                        results.AddResult(new ValidationResult("Doit contenir au minimum un élément", item, "Effet_relatifCollection"));
                }
            }
        }

        [SelfValidation(Ruleset = TeleactesConstantes.V2009.RulesetRegul)]
        public override void Validate2009Regul(ValidationResults results)
        {
            // This ruleset has no NumeroMere check, so it also applies to child inscriptions, and
            // the modification check runs whatever the type.
            base.Validate2009Regul(results);
            ValidateCommon(results);

            if (RGPenalitesDeRetard())
                results.AddResult(new ValidationResult("Si entre l'acte et le dépôt il y a un délai supérieur à 1 mois, le déposant encourt des pénalités", CoutInscription, "CoutPenalites"));

            if (!CheckIfModifForBorr())
                results.AddResult(new ValidationResult("Attention, vous n’avez pas modifié les données structurées initialement transmises au service de la publicité foncière. Confirmez-vous votre saisie ?", this, "Inscription"));

            // Each rights entry must contain the inscription's SPF code.
            if (!RGSagesFicheDroitsIdentiques())
                results.AddResult(new ValidationResult("Il y a discordance entre le SPF de la commune des droits et le SPF de la fiche", this.Formalite, "Droits2008"));
 
            // Only the first property without a debtor right is reported.
            var immeubleSansDroit = RG_AuMoinsUnDroitDebiteur();
            if (immeubleSansDroit > -1)
                results.AddResult(new ValidationResult("Vous devez au moins spécifier un droit débiteur pour chaque immeuble", Formalite.ImmeubleGreveCollection[immeubleSansDroit], "DroitsPersonnesCollection"));

        }

        /// <summary>
        /// This returns false as soon as a regul item still equals the item with the same
        /// identifier in the filing, meaning at least one item was not changed.
        /// </summary>
        private bool CheckIfModifForBorr()
        {
            // The regul lists hold the items as they were recorded, and the filing holds the
            // clones added by AddElementsAModifier. Equals is the element types' own equality.
            var tmpElementsAModifierInscriptCreancier = ReguLElement.ElementsAModifierInscript.Creanciers;
            var tmpElementsAModifierInscriptDebiteur = ReguLElement.ElementsAModifierInscript.Debiteurs;
            var tmpElementsAModifierInscriptBien = ReguLElement.ElementsAModifierInscript.Biens;

            for (int i = 0; i < tmpElementsAModifierInscriptCreancier.Count; i++)
            {
                for (int y = 0; y < Formalite.Creanciers.Count; y++)
                {
                    // Items are paired by Identifiant, and a regul item with no match in the
                    // filing does not affect the result.
                    if (tmpElementsAModifierInscriptCreancier[i].Identifiant == Formalite.Creanciers[y].Identifiant)
                    {
                        // One unchanged item is enough to return false. Example: two creditors in
                        // the regul list, one edited and one not, give false.
                        if (tmpElementsAModifierInscriptCreancier[i].Equals(Formalite.Creanciers[y]))
                            return false;
                    }
                }
            }

            for (int i = 0; i < tmpElementsAModifierInscriptDebiteur.Count; i++)
            {
                for (int y = 0; y < Formalite.Debiteurs.Count; y++)
                {
                    if (tmpElementsAModifierInscriptDebiteur[i].Identifiant == Formalite.Debiteurs[y].Identifiant)
                    {
                        if (tmpElementsAModifierInscriptDebiteur[i].Equals(Formalite.Debiteurs[y]))
                            return false;
                    }
                }
            }

            for (int i = 0; i < tmpElementsAModifierInscriptBien.Count; i++)
            {
                for (int y = 0; y < Formalite.ImmeubleGreveCollection.Count; y++)
                {
                    if (tmpElementsAModifierInscriptBien[i].Identifiant == Formalite.ImmeubleGreveCollection[y].Identifiant)
                    {
                        if (tmpElementsAModifierInscriptBien[i].Equals(Formalite.ImmeubleGreveCollection[y]))
                            return false;
                    }
                }
            }
            // True when every matched item differs, which includes the case where all three regul
            // lists are empty.
            return true;
        }

        private void ValidateCommon(ValidationResults results)
        {
            // The reference key is checked only for a paper return that has a reference filled in.
            if (!RgValidKeyRetourPapier())
                results.AddResult(new ValidationResult("La clé de la référence n'est pas valide.", this, "IntegrationReferenceKey"));

            if (!CodeSagesValide())
                results.AddResult(new ValidationResult("les biens ne dépendent pas du même Service de la Publicité Foncière", this, "CodeSages"));

            // -1 means every checked address is valid. Otherwise the value is the index of the
            // first invalid one.
            var adresseImmErronee = RGValidateAdresseBien();


            if (adresseImmErronee != -1)
                results.AddResult(new ValidationResult("Les adresses des biens de l'inscription doivent être valides", Formalite.ImmeubleGreveCollection[adresseImmErronee], "Adresse"));

            // A party must not be a debtor-guarantor and also, with the same identifier, a
            // guarantor or a debtor.
            if (RgDoublonClientDebiteurCaution())
                results.AddResult(new ValidationResult("Un client ne doit pas lié en tant que 'débiteur et caution' puis 'caution' ou 'débiteur'", Formalite, "Debiteurs"));


            // A Borr stops here, so the party, prorogation-cost and rechargeable-amount rules
            // below apply only to other types.
            if (TypeInscription == TypeInscript.BordereauRectificatif)
                return;


            // RGDebiteurEtCautionSeuls is true when there is no creditor.
            if (RGDebiteurEtCautionSeuls())
                results.AddResult(new ValidationResult("Vous devez spécifier un créancier", Formalite, "Creanciers"));

            // RGCreancierEtCautionSeuls is true when there is no debtor-side party.
            if (RGCreancierEtCautionSeuls())
                results.AddResult(new ValidationResult("Vous devez spécifier un débiteur", Formalite, "Debiteurs"));

            if (!RGProroValides())
                results.AddResult(new ValidationResult("Le coût des prorogations ne peut pas être à 0", CoutInscription, "CoutProrogation"));

            if (!RGMontantRechargeable())
                results.AddResult(new ValidationResult("Le montant rechargeable doit être renseigné", Formalite.CreanceGarantie, "MontantSommeRechargeable"));
        }

        private int RG_AuMoinsUnDroitDebiteur()
        {
            for (var iIndex = 0; iIndex < Formalite.ImmeubleGreveCollection.Count; iIndex++)
            {
                // A null rights collection and an empty one both count as missing, and the index
                // of the first such property is returned.
                if (Formalite.ImmeubleGreveCollection[iIndex].DroitsPersonnesCollection == null)
                    return iIndex;
                if (Formalite.ImmeubleGreveCollection[iIndex].DroitsPersonnesCollection.Count < 1)
                    return iIndex;
            }
            return -1;
        }

        private bool RGRefus()
        {
            // The refusal fields are checked only when IsRefusPrealable is set. Example: a year of
            // 2 characters fails, and so does an empty code or number.
            if (Depot.IsRefusPrealable && (string.IsNullOrEmpty(Depot.RefusAnnee) || Depot.RefusAnnee.Length != 4 || string.IsNullOrEmpty(Depot.RefusCode) || string.IsNullOrEmpty(Depot.RefusNumero)))
                return false;

            return true;
        }


        public bool RGSagesFicheDroitsIdentiques()
        {
            // An empty rights collection passes, and a single entry without the code makes the
            // check fail.
            foreach (Droits2008 d in Formalite.Droits2008)
                if (!(d.ContainsCodeSages(CodeSages)))
                    return false;
  
            return true;
        }

        private bool RGMontantRechargeable()
        {
            // Only the HCOR nature needs a rechargeable amount, and it must be greater than 0.
            if (Depot.NatureFormalite == NatureFormaliteInscription.HCOR && Formalite.CreanceGarantie.MontantSommeRechargeable <= 0)
                return false;
            return true;
        }

        private bool RgValidKeyRetourPapier()
        {
            // When the return is not on paper, or every reference field is empty, the key is not
            // checked.
            if (IsRetourPapier && (!string.IsNullOrEmpty(IntegrationReferenceCode) || !string.IsNullOrEmpty(IntegrationAnneeReference) || !string.IsNullOrEmpty(IntegrationNumeroReference) || !string.IsNullOrEmpty(IntegrationReferenceKey)))
                return ValidKey();
            return true;
        }

        private bool CodeSagesValide()
        {
            // Without properties there is nothing to compare, so the check passes.
            if (Formalite.ImmeubleGreveCollection.Count == 0)
                return true;
            // The check fails when the properties give a null common code.
            if (Formalite.ImmeubleGreveCollection.GetCodeSages() == null)
                return false;
            // The inscription's code is mapped to its current code before the comparison, so an
            // old code that maps to the properties' code passes. A code that GetSages does not
            // find gives null and fails.
            if (ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages)?.Code != Formalite.ImmeubleGreveCollection.GetCodeSages())
                return false;
            return true;
        }

        public bool RGDebiteurEtCautionSeuls()
        {
            // A null creditor list counts as empty.
            if (Formalite.Creanciers != null)
                return Formalite.Creanciers.Count == 0;
            return true;
        }

        public bool RGCreancierEtCautionSeuls()
        {
            if (Formalite.Debiteurs != null)
                return Formalite.Debiteurs.Count == 0;
            return true;
        }

        public int RGValidateAdresseBien()
        {
            // The index counts every property, including those whose address is skipped, so it
            // matches the collection index.
            var indice = 0;
            foreach (var item in Formalite.ImmeubleGreveCollection)
            {
                // Addresses whose locality is longer than 26 characters are not checked by the
                // ruleset here.
                if (item.Adresse.Localite.Length <= 26)
                {
                    if (!ValidItem.IsValidObject(item.Adresse, Ruleset))
                    {
                        return indice;
                    }
                }
                indice++;
            }
            return -1;
        }

        public bool RgDoublonClientDebiteurCaution()
        {
            foreach (var partie in Formalite.Debiteurs)
            {
                // The search stops at the first debtor-guarantor that also appears as a guarantor
                // or a debtor.
                if (RgDoublonClientDebiteurWithCautionPartie(partie))
                    return true;
            }
            return false;
        }

        public bool RgDoublonClientDebiteurWithCautionPartie(PartiesInscription partie)
        {
            if (partie.Qualite == QualiteInterventionInscription.DebiteurCaution)
            {
                if (TrouvePartie(partie, QualiteInterventionInscription.Caution))
                    return true;
                if (TrouvePartie(partie, QualiteInterventionInscription.Debiteur))
                    return true;
            }
            return false;
        }

        public bool TrouvePartie(PartiesInscription partie, QualiteInterventionInscription q)
        {
            foreach (var d in Formalite.Debiteurs)
            {
                // Only Debiteurs is searched, which is where all three debtor-side qualities are
                // kept.
                if (d.Qualite == q && partie.Identifiant == d.Identifiant)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Règles de gestion

        /// <summary>
        /// This always returns false, so the late-penalty warning never shows.
        /// </summary>
        public bool RGPenalitesDeRetard()
        {
            return false;
        }

        /// <summary>
        /// True when a deed date is set and more than 30 days, fractions included, have passed
        /// since it. Example: 30.5 days gives true, and exactly 30 days gives false.
        /// </summary>
        private bool DepotMoreThan30Days()
        {
            var dateActe = Depot.DateActe;
            var dateMin = default(DateTime);
            if (dateActe != dateMin)
            {
                dateMin = DateTime.Now;
                if (dateMin.Subtract(Depot.DateActe).TotalDays > 30)
                    return true;
                return false;
            }
            return false;
        }
        
        private bool RGCodeSagesProrogationsValide()
        {

            // This reads the field, not Prorogations, and stops at the first prorogation with
            // another SPF code. Null entries pass.
            if (_prorogations == null || _prorogations.Count == 0)
                return true;
            var errorAccumulator = string.Empty;
            foreach (var prorogation in _prorogations)
            {
                if (!RGCodeSagesProrogationValide(prorogation, ref errorAccumulator))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// errorList is set only on a mismatch. A match or a null prorogation leaves it as it was.
        /// </summary>
        public bool RGCodeSagesProrogationValide(RequisitionHF prorogation, ref string errorList)
        {
            if (prorogation == null)
                return true;
            if (prorogation.CodeSages == CodeSages)
                return true;
            errorList = "Cette Réquisition complémentaire ne dépend pas du même Service de la Publicité Foncière";
            return false;
        }

        private bool RGVersionProrogationsValide()
        {
            // This has the same structure as the SPF check, but compares versions.
            if (_prorogations == null || _prorogations.Count == 0)
                return true;
            var errorAccumulator = string.Empty;
            foreach (var prorogation in _prorogations)
            {
                if (!RGVersionProrogationValide(prorogation, ref errorAccumulator))
                    return false;
            }
            return true;
        }

        public bool RGVersionProrogationValide(RequisitionHF prorogation, ref string errorList)
        {
            if (prorogation == null)
                return true;
            if (prorogation.VersionCH == VersionCH)
                return true;
            errorList = "Cette Réquisition complémentaire ne dépend pas de la même version de téléactes";
            return false;
        }

        private bool RGProroValides()
        {
            // The check fails only when there are prorogations, none of them is ANF-eligible or
            // "sur formalité", and CoutProrogation is 0. Example: one ordinary prorogation with a
            // cost of 0 fails, and adding a "sur formalité" one makes the check pass.
            if (!Prorogations.Where(p => p.IsEligibleANF || p.IsSurFormalite).Any() && Prorogations.Count > 0 && CoutInscription.CoutProrogation == 0){
                return false;
            }
            
            return true;
        }

        #endregion

        /// <summary>
        /// An empty SPF code gives the version Aucune. After PretAEnvoyer, or once a version is
        /// set, the stored version is kept. Otherwise the version is read from the SPF record.
        /// </summary>
        public VersionProjet GetVersion()
        {
            // An empty code returns Indeterminee before VersionCH is read.
            if (string.IsNullOrEmpty(CodeSages))
                return VersionProjet.Indeterminee;

            // Etat is compared by its numeric value. VersionCH parses the stored Version, so an
            // empty Version throws here.
            if (Etat > EtatInscription.PretAEnvoyer || VersionCH != VersionProjet.Indeterminee)
                return VersionCH;

            // The SPF's version description is mapped back to the enum value that has that
            // Description.
            var strVersion = ZalsaRen.WinNotaires.Business.CodeSages.GetVersion(CodeSages);
            return (VersionProjet)EnumTools.GetEnumFromDescription(typeof(VersionProjet), strVersion);
        }


        public void UpdateCodeSages(string xmlDataMap)
        {
            // The code shared by the properties takes priority. When it is empty, the current
            // CodeSages is kept.
            var sagesImmeuble = Formalite.ImmeubleGreveCollection.GetCodeSages();
            if (!string.IsNullOrEmpty(sagesImmeuble))
                CodeSages = sagesImmeuble;
            // The ruleset is updated before the relative effects receive the code, and both use
            // the code chosen above.
            UpdateRuleset(xmlDataMap);

            for (var iIndex = 0; iIndex < Formalite.ImmeubleGreveCollection.Count; iIndex++)
            {
                // Only properties that already have relative effects are updated.
                if (Formalite.ImmeubleGreveCollection[iIndex].Effet_relatifCollection.Count > 0)
                    Formalite.ImmeubleGreveCollection[iIndex].Effet_relatifCollection.SetCodeChDepot(CodeSages);
            }
        }

        /// <param name="xmlDataMap"></param>
        public void UpdateRuleset(string xmlDataMap)
        {
            // The version read from the data map comes first. When there is none, the version is
            // worked out from the SPF.
            if (string.IsNullOrEmpty(xmlDataMap))
                VersionCH = GetVersion();
            else
            {
                // When the data map gives no version, the version falls back to GetVersion.
                VersionCH = TeleactesCommon.GetVersionFromXmlDataMap(xmlDataMap);
                if (VersionCH == VersionProjet.Indeterminee)
                    VersionCH = GetVersion();
            }
            // The ruleset depends on both the version and the type, so a Borr and an inscription
            // of the same version can validate differently.
            Ruleset = TeleactesConstantes.GetRuleset(VersionCH, TypeInscription);
        }

        public static bool SignerInscription(InscriptionHypothecaire inscription)
        {
            // force is true, so an existing flow signature is replaced.
            return SigneFluxInscriptionComplet(inscription, true);
        }

        /// <summary>
        /// Both signatures are cleared before the seal images are added, and the flow is rebuilt.
        /// From V20 on, the tag that is signed is "texte-inscription".
        /// </summary>
        public static bool SignerBaliseInscription(InscriptionHypothecaire inscription, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            if (inscription == null)
                return false;
            // Without force, an inscription that already holds a notary signature is refused.
            if (!force && !string.IsNullOrEmpty(inscription.InscriptionSigne))
                throw new ApplicationException("L'inscription est déjà signée.");
            // Both signatures are emptied before anything else, so a failure below leaves the
            // inscription unsigned.
            inscription.FluxSigne = string.Empty;
            inscription.InscriptionSigne = string.Empty;
            // If the images or the certificate do not allow signing, false is returned and both
            // signatures stay empty.
            if (!GetImagesSignature(inscription, evt))
                return false;

            // Building the flow validates the inscription and can throw an ApplicationException.
            var fluxNonSigne = GetUnsignedFlux(inscription);
            if (string.IsNullOrEmpty(fluxNonSigne))
                throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");
            var doc = new XmlDocument();
            // LoadXml throws if the flow is not well-formed XML.
            doc.LoadXml(fluxNonSigne);

            var balise = "Inscription";
            var signatureId = "sigInscription";
            // Version2008 and later sign the texte-inscription tag, and earlier versions sign
            // Inscription. The OT branch passes the name texteInscription whatever the version.
            if (inscription.VersionCH >= VersionProjet.Version2008)
                balise = "texte-inscription";

            string inscriptionSignee;
            if (ParametresIni.OTActif)
                inscriptionSignee = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(fluxNonSigne, "texteInscription", signatureId, 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
            else
                inscriptionSignee = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(fluxNonSigne, balise, signatureId, 0);
            // The UTF-8 declaration is removed here. SigneFluxInscriptionComplet adds a
            // declaration back before the collaborator signature is added.
            inscription.InscriptionSigne = inscriptionSignee.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
            return true;
        }

        public static bool GetImagesSignature(InscriptionHypothecaire inscription, SignCommon.SceauAbsentDelegate evt)
        {
            // The seal and signature images are placed in the inscription text before CanSign
            // decides whether signing may go ahead.
            var etatSignature = AddImageSceauAndSignature(inscription);
            return SignCommon.CanSign(evt, etatSignature, inscription.VersionCH);
        }

        private static SignCommon.EtatSignature AddImageSceauAndSignature(InscriptionHypothecaire inscription)
        {
            // The empty seal is the default for both images until real ones are read.
            var sceauVide = ImageToBase64.GetBytesFromImage(Ralbenex.WinNotaires.Teleactes.Common.Properties.Resources.sceau_vide);
            var imageSceau = sceauVide;
            var imageSignature = sceauVide;
            var avecSceau = false;
            var avecSignature = false;
            // With OT active, the images and the certificate come from the OT signature library,
            // for every version.
            if (ParametresIni.OTActif)
            {
                inscription.IndicationsSignature = ZalsaRen.WinNotaires.SignatureOT.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref imageSceau, ref imageSignature))
                {
                    if (imageSceau != null && imageSceau != sceauVide)
                    {
                        avecSceau = true;
                        inscription.Formalite.TexteInscription.FillImageSceau(imageSceau);
                    }
                    if (imageSignature != null && imageSignature != sceauVide)
                    {
                        avecSignature = true;
                        inscription.Formalite.TexteInscription.FillImageSignature(imageSignature);
                    }
                }
                var certificatQualifie = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();
                return SignCommon.GetTypeSignature(inscription, avecSceau, certificatQualifie, avecSignature);
            }

            inscription.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
            // Without OT, the images are read only when IsTrusty2 is true and the version is
            // Version2008 or later.
            if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && inscription.VersionCH >= VersionProjet.Version2008)
            {
                if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref imageSceau, ref imageSignature))
                {
                    if (imageSceau != null && imageSceau != sceauVide)
                    {
                        avecSceau = true;
                        inscription.Formalite.TexteInscription.FillImageSceau(imageSceau);
                    }
                    if (imageSignature != null && imageSignature != sceauVide)
                    {
                        avecSignature = true;
                        inscription.Formalite.TexteInscription.FillImageSignature(imageSignature);
                    }
                }
                var certificatQualifie = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
                return SignCommon.GetTypeSignature(inscription, avecSceau, certificatQualifie, avecSignature);
            }

            // Otherwise only the empty seal is placed, and the state is Trusty1.
            inscription.Formalite.TexteInscription.FillImageSceau(sceauVide);
            return SignCommon.EtatSignature.Trusty1;
        }

        /// <summary>
        /// This needs the notary-signed inscription first. After the collaborator signature, the
        /// result is checked against the version's schemas before it is stored.
        /// </summary>
        private static bool SigneFluxInscriptionComplet(InscriptionHypothecaire inscription, bool force)
        {
            if (inscription != null)
            {
                // The flow can be signed only over an existing notary signature.
                if (string.IsNullOrEmpty(inscription.InscriptionSigne))
                    throw new Exception("Il faut d'abord signer l'inscription avant de signer le flux");
                if (!force && !string.IsNullOrEmpty(inscription.FluxSigne))
                    throw new ApplicationException("Le dossier inscription est déjà signé.");
                // FluxSigne is cleared first, so the flow stays unsigned if the collaborator
                // signature or the schema check throws.
                inscription.FluxSigne = string.Empty;
                var insSigne = inscription.InscriptionSigne;
                // SignerBaliseInscription removed a declaration written with UTF-8 in upper case.
                // This check looks for the lower-case form and adds it in front when it is
                // missing.
                if (!insSigne.Contains("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                    insSigne = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + insSigne;

                string strFluxSigne;
                if (ParametresIni.OTActif)
                {
                    strFluxSigne = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(insSigne, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
                }
                else
                {
                    strFluxSigne = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(insSigne, "sigFlux");
                }
                var doc = new XmlDocument();
                doc.LoadXml(strFluxSigne);
                // Throws with the given message when the signed flow fails the version's schemas,
                // before FluxSigne is set.
                SignCommon.ValidateWithSchemas(inscription.VersionCH, doc, "L'inscription comporte des informations non valides.");

                inscription.FluxSigne = strFluxSigne;

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// </summary>
        /// <param name="inscription"></param>
        /// <param name="outrepasseObjetValide">N'envoi pas d'exception lors de la validation d'objet XML</param>
        /// <returns></returns>
        public static string GetUnsignedFlux(InscriptionHypothecaire inscription, bool outrepasseObjetValide)
        {
            // The overloads differ only in the encoding and the outrepasseObjetValide flag they
            // pass on.
            return GetUnsignedFlux(inscription, Encoding.UTF8, outrepasseObjetValide);
        }

        public static string GetUnsignedFlux(InscriptionHypothecaire inscription)
        {
            return GetUnsignedFlux(inscription, Encoding.UTF8, false);
        }

        private static string GetUnsignedFlux(InscriptionHypothecaire inscription, Encoding encoding)
        {
            return GetUnsignedFlux(inscription, encoding, false);
        }

        /// <summary>
        /// The action fields are reset first, because the validation and the label read them. When
        /// outrepasseObjetValide is set, validation errors do not stop the flow from being built.
        /// </summary>
        private static string GetUnsignedFlux(InscriptionHypothecaire inscription, Encoding encoding, bool outrepasseObjetValide)
        {
            var strErreur = string.Empty;
            inscription.Depot.ActionCH.Numero_action = "01";
            // Example: a 35-character title is cut to its first 30 characters, and a shorter one
            // is trimmed.
            inscription.Depot.ActionCH.Reference_action = inscription.Titre.Trim().Length > 30 ? inscription.Titre.Substring(0, 30) : inscription.Titre.Trim();
            inscription.Depot.ActionCH.Type_action = Enum_Action_CH.V;

            // GestionErreursEFR may rewrite the message by ref. When it leaves the message empty,
            // the inscription passes even though validation failed.
            if (!ValidItem.IsValidObject(inscription, inscription.Ruleset, ref strErreur))
            {
                if (outrepasseObjetValide == false)
                {
                    TeleactesBusiness.GestionErreursEFR(inscription.CodeSages, ref strErreur);
                    if (!string.IsNullOrEmpty(strErreur))
                        throw new ApplicationException(strErreur);
                }
            }

            // The label is built from the inscription and validated with the same ruleset, and its
            // errors do not go through GestionErreursEFR.
            var label = LabelType.CreateLabel(inscription);
            strErreur = string.Empty;
            if (!ValidItem.IsValidObject(label, inscription.Ruleset, ref strErreur))
            {
                if (outrepasseObjetValide == false)
                    throw new ApplicationException(strErreur);
            }

            // The flow is built from the label and the inscription, and then validated a third
            // time.
            var flux = FluxInscription.CreateFlux(label, inscription);
            strErreur = string.Empty;
            if (!ValidItem.IsValidObject(flux, inscription.Ruleset, ref strErreur))
            {
                if (outrepasseObjetValide == false)
                {
                    TeleactesBusiness.GestionErreursEFR(inscription.CodeSages, ref strErreur);
                    if (!string.IsNullOrEmpty(strErreur))
                        throw new ApplicationException(strErreur);
                }
            }

            string retour;
            try
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    var setting = new XmlWriterSettings();
                    // With CheckCharacters set, the writer throws on characters that XML does not
                    // allow.
                    setting.CheckCharacters = true;
                    setting.ConformanceLevel = ConformanceLevel.Document;
                    setting.Encoding = encoding;
                    setting.OmitXmlDeclaration = false;
                    setting.Indent = true;
                    using (var writer = XmlWriter.Create(ms, setting))
                    {
                        XmlWriteFluxInscription(inscription, flux, writer);
                        // This runs inside the writer's using block, so the buffer may not yet
                        // hold everything still held in the writer's buffer.
                        SendCommon.DebugOut(ms.GetBuffer(), "flux non signé");
                    }

                    using (var reader = new System.IO.StreamReader(ms, encoding))
                    {
                        // The stream is rewound after the writer has been disposed and flushed, so
                        // everything written is read back.
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        retour = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is traced, and the exception is rethrown with its stack intact.
                System.Diagnostics.Trace.Write(ex.Message);
                throw;
            }
            return retour;
        }

        private static void XmlWriteFluxInscription(ICodeSagesContainer inscription, FluxInscription flux, XmlWriter xmlWriter)
        {
            // Version2008 and Version2009 have their own writers. Any other version, Indeterminee
            // included, uses the 2007 writer.
            if (inscription.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteFluxInscription2008(flux, xmlWriter);
            else if (inscription.VersionCH == VersionProjet.Version2009)
                Serialisation2009.XmlWriteFluxInscription2009(flux, xmlWriter);
            else
                Serialisation2007.XmlWriteFluxInscription2007(flux, xmlWriter);
        }

        /// <summary>
        /// Unlike GetUnsignedFlux, this writes only the inscription document, with the action
        /// number given, and has no option to go past validation errors.
        /// </summary>
        public static string GetInscription(InscriptionHypothecaire inscription, int numeroAction)
        {
            var strErreur = string.Empty;

            // Example: 3 becomes 03, 12 stays 12, and 123 keeps its three digits.
            inscription.Depot.ActionCH.Numero_action = numeroAction.ToString().PadLeft(2, '0');
            inscription.Depot.ActionCH.Reference_action = inscription.Titre.Trim().Length > 30 ? inscription.Titre.Substring(0, 30) : inscription.Titre.Trim();
            inscription.Depot.ActionCH.Type_action = Enum_Action_CH.V;

            if (!ValidItem.IsValidObject(inscription, inscription.Ruleset, ref strErreur))
            {
                TeleactesBusiness.GestionErreursEFR(inscription.CodeSages, ref strErreur);
                if (!string.IsNullOrEmpty(strErreur))
                    throw new ApplicationException(strErreur);
            }

            string retour;
            try
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    var setting = new XmlWriterSettings();
                    setting.CheckCharacters = true;
                    setting.ConformanceLevel = ConformanceLevel.Document;
                    setting.Encoding = Encoding.UTF8;
                    setting.OmitXmlDeclaration = false;
                    setting.Indent = true;
                    using (var writer = XmlWriter.Create(ms, setting))
                    {
                        XmlWriteInscriptionDoc(inscription, writer);
                    }

                    // The stream is read back after the writer has been disposed, so its content
                    // is complete.
                    using (var reader = new System.IO.StreamReader(ms, Encoding.UTF8))
                    {
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        retour = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.Message);
                throw;
            }
            return retour;
        }

        private static void XmlWriteInscriptionDoc(InscriptionHypothecaire inscription, XmlWriter xmlWriter)
        {
            // This uses the same version dispatch as XmlWriteFluxInscription.
            if (inscription.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteInscriptionDoc2008(inscription, xmlWriter);
            else if (inscription.VersionCH == VersionProjet.Version2009)
                Serialisation2009.XmlWriteInscriptionDoc2009(inscription, xmlWriter);
            else
                Serialisation2007.XmlWriteInscriptionDoc2007(inscription, xmlWriter);
        }

        /// <summary>
        /// The progress callback used by Create. It receives a short status text before each step.
        /// </summary>
        public delegate void StateDelegate(String text);
    }
}
