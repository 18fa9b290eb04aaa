/*
 * Models a simplified mortgage release (radiation) as an object that wraps a database row (Radiat)
 * and a document row (DocaAct), and can also be serialized whole to XML. A record is built from an
 * act's Word 2003 data map by Create/CreateByDataMap, or reloaded by LoadFromRadiat; most
 * properties read and write straight through to the Radiat row. Signing happens in two ordered
 * steps: SignerBaliseRadiation adds the notary tag and stores RadiationSigne, then
 * SigneFluxRadiationComplet wraps that text with the collaborator signature, checks it against the
 * schemas and stores FluxSigne. Etat drives the workflow: SignerBaliseNotaire moves it to
 * AttenteSignatureFluxPourEnvoi, SignerFlux to FluxSigne and EnvoyerRadiation to
 * EnvoyeeEnCoursDeTraitement, each saving afterwards. Save writes the serialized object to a
 * temporary file, then stores the document, the Radiat row and the DocaAct row, in that order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Ralbenex.Common.Data;
using static Ralbenex.Common.Log;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Interface;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Usager;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.VirementCDC;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.ObjectVersioning;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Xml;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.WinNotaires;
using ZalsaRen.WinNotaires.Tools;
using SignatureOT = ZalsaRen.WinNotaires.SignatureOT;

#endregion

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
    // Inside the namespace: the (empty) namespace Business.Signature would otherwise hide this alias.
    using Signature = ZalsaRen.WinNotaires.Signature.Signature;

    /// <summary>
    /// HasSelfValidation makes the Validate2008, Validate2009 and Validate2009Simulation methods
    /// run under their rulesets. Properties marked XmlIgnore exist only in the Radiat row. After
    /// deserialization, LoadFromRadiat swaps in the database row, so for every property backed by
    /// _radiatBDD the database value wins over the one in the XML file.
    /// </summary>
    [HasSelfValidation]
    public class RadiationHypothequaireSimple
        : RadiationSimplifiee, ITeleactable, ISimpleTeleactable, ICodeSagesContainer, IVirementContainer,
          ZalsaRen.Common.ICloneable<ITeleactable>, ISignable, IGestionSpf, IControleSpf
    {
        #region Declarations

        /// <summary>
        /// Backing row for most properties. The constructor creates a blank one, and LoadFromRadiat
        /// replaces it with the stored row.
        /// </summary>
        private Radiat           _radiatBDD;
        /// <summary>
        /// Document row. Save copies the number, date, title, act and file numbers into it from
        /// _radiatBDD before saving it.
        /// </summary>
        private DocaAct          _docaactBDD;
        /// <summary>
        /// Overwritten by UpdateRuleset from VersionCH. Ruleset is XmlIgnore, so this value is
        /// recomputed after every load rather than persisted.
        /// </summary>
        private string           _ruleset     = "Ruleset2009";

        /// <summary>
        /// Holds the signed flux as Base64 of its UTF-8 bytes. FluxSigne decodes it, and
        /// Base64FluxSigne exposes the raw Base64 for XML serialization.
        /// </summary>
        private string  _fluxSigne     = string.Empty;

        /// <summary>
        /// Holds the notary-tagged radiation as Base64 of its UTF-8 bytes, exposed decoded by
        /// RadiationSigne and raw by Base64RadiationSigne.
        /// </summary>
        private string _radiationSigne = string.Empty;

        /// <summary>
        /// Persisted through Type1; Type2 is always its negation.
        /// </summary>
        private bool _type1 = true; // true : Main Levée Totale ; false  : Main Levée Partielle.

        /// <summary>
        /// Cached transfer controller. NumeroVirement's setter clears it, and the Virement getter
        /// reloads it on demand.
        /// </summary>
        private VirementControleur          _virement;
        /// <summary>
        /// Created on first read by VirementCDC.
        /// </summary>
        private VirementCDC                 _virementCDC;

        /// <summary>
        /// Created on first read by Usager.
        /// </summary>
        private Usager _usager;
        /// <summary>
        /// Cached SPF name. Null means it has not been looked up yet; CodeSages' setter resets it
        /// to null so the next read of LibelleSages fetches it again.
        /// </summary>
        private string _libelleSages;
        /// <summary>
        /// Not held in the Radiat row, so it survives only through XML serialization of
        /// IsRetourPapier.
        /// </summary>
        private bool _isRetourPapier = false;

        /// <summary>
        /// Created on first read by ReferencesIntegration.
        /// </summary>
        private ReferenceIntegrationCollection _referencesIntegration;

        /// <summary>
        /// Filled only as a side effect of reading LibelleSages. EtatSagesFiche and
        /// LibelleEtatSagesFiche report unknown or empty until that getter has found an SPF.
        /// </summary>
        private CodeSages _sagesDepot;

        /// <summary>
        /// Filled by ImportDepotsLies from the rows whose mother number is this record's Numero; it
        /// is not part of the XML document.
        /// </summary>
        [XmlIgnore]
        private List<RadiationHypothequaireSimple> _radiationsSimplesLies;

        /// <summary>
        /// Created on first read by CoutRadiation.
        /// </summary>
        private CoutRadiation _coutRadiation;

        #endregion

        #region Signature électronique

        #region Action de signer le dépôt

        /// <summary>
        /// Despite its name, this performs the second signing step: it delegates to
        /// SigneFluxRadiationComplet with force set, so an existing FluxSigne is overwritten.
        /// RadiationSigne must already be set, or that call throws. SignerFlux relies on it.
        /// </summary>
        public static bool SignerRadiation(RadiationHypothequaireSimple radiation)
        {
            return SigneFluxRadiationComplet(radiation, true);
        }

        /// <summary>
        /// First signing step. It clears both stored signatures, loads the seal and signature
        /// images, builds the unsigned flux, wraps its flux element with the notary signature tag,
        /// and stores the result in RadiationSigne. It returns false for a null radiation or when
        /// SignCommon.CanSign refuses. It throws when the radiation is already tagged and force is
        /// false, and when the flux comes out empty.
        /// </summary>
        public static bool SignerBaliseRadiation(RadiationHypothequaireSimple radiation, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            if (radiation != null)
            {
                // With force false, an existing notary tag is protected. SignerBaliseNotaire
                // always passes true, so it replaces the tag.
                if (!force && !string.IsNullOrEmpty(radiation.RadiationSigne)) throw new ApplicationException("La radiation simplifiee est déjà signée.");

                // Both signatures are emptied first, so an early return or exception below leaves
                // neither a stale tag nor a flux signature that no longer matches it.
                radiation.FluxSigne = string.Empty;
                radiation.RadiationSigne = string.Empty;

                // Runs before GetUnsignedFlux, so the flux is built from the text after its images
                // have been set. A false result returns with both signatures already emptied.
                if (!GetImagesSignature(radiation, evt)) return false;

                // on recupere le XML généré
                var flux = GetUnsignedFlux(radiation);
                if (string.IsNullOrEmpty(flux)) throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

                // on tresse la balise
                var xmlflux = new XmlDocument();
                // A null resolver stops LoadXml from fetching external DTDs or entities.
                xmlflux.XmlResolver = null;
                xmlflux.LoadXml(flux);

                const string ID = "texte-radiation-simplifiee";
                const string SIGNATURE = "sigRadiationSimplifiee";
                // Only the first element named flux is kept. OuterXml carries no XML declaration,
                // and if no such element exists, Item(0) is null and the next line throws.
                var test = xmlflux.GetElementsByTagName("flux");
                string doc = test.Item(0).OuterXml;

                // The OT provider uses the id texteRadiationSimplifiee and also receives the
                // study's town and postcode; the other provider uses the ID constant. Either way,
                // the uppercase UTF-8 declaration is stripped from the result before it is stored
                // as RadiationSigne.
                if (ParametresIni.OTActif)
                    doc = SignatureOT.Signature.AddBaliseSignatureNotaire(doc, "texteRadiationSimplifiee", SIGNATURE, 0, ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);
                else
                    doc = Signature.AddBaliseSignatureNotaire(doc, ID, SIGNATURE, 0);

                // on met à jour le doc si la reponse a abouti
                radiation.RadiationSigne = doc.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Places the images, then asks SignCommon.CanSign whether signing may proceed for the
        /// signature type found, the missing-seal callback and VersionCH.
        /// </summary>
        private static bool GetImagesSignature(RadiationHypothequaireSimple radiation, SignCommon.SceauAbsentDelegate evt)
        {
            var type = AddImageSceauAndSignature(radiation);
            return SignCommon.CanSign(evt, type, radiation.VersionCH);
        }

        /// <summary>
        /// Chooses the signature provider and copies the seal and signature images into
        /// TexteRadiation. It returns the signature type computed by SignCommon.GetTypeSignature,
        /// or Trusty1 when neither the OT provider nor Trusty2 with CH version 2008 or later is
        /// available.
        /// </summary>
        private static SignCommon.EtatSignature AddImageSceauAndSignature(RadiationHypothequaireSimple radiation)
        {
            // Both images start as the same blank-seal byte array. The later != sceau tests
            // compare array references, so they detect whether GetGifImage replaced an image
            // rather than whether its bytes differ.
            var sceau = ZalsaRen.Common.ImageToBase64.GetBytesFromImage(Common.Properties.Resources.sceau_vide);
            var image1 = sceau;
            var image2 = sceau;
            var isSceauEte = false;

            // Récupération des images 
            var isCertificatQualifie = false;
            // The OT provider takes precedence over the Signature provider whenever OTActif is
            // set.
            if (ParametresIni.OTActif)
            {
                radiation.IndicationsSignature = SignatureOT.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);

                // If GetGifImage returns false, both images stay blank, no image is written and
                // isSceauEte stays false.
                if (SignatureOT.Signature.GetGifImage(ref image1, ref image2))
                {
                    // ok image sceau   
                    if (image1 != null && image1 != sceau)
                    {
                        // Set only when a real seal image was obtained; GetTypeSignature receives
                        // it together with the qualified-certificate flag.
                        isSceauEte = true;
                        radiation.Formalite.TexteRadiation.FillImageSceau(image1);
                    }
                    // ok image signature
                    if (image2 != null && image2 != sceau)
                        radiation.Formalite.TexteRadiation.FillImageSignature(image2);
                    else
                        radiation.Formalite.TexteRadiation.EmptyImageSignature();
                }

                // The OT branch asks for the certificate check without an OID, unlike the
                // Signature branch below.
                isCertificatQualifie = SignatureOT.Signature.IsCertificatQualifieNotaire();
                return SignCommon.GetTypeSignature(radiation, isSceauEte, isCertificatQualifie);
            }

            // The signature indications are filled on this path even when the fallback below ends
            // up returning Trusty1.
            radiation.IndicationsSignature = Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
            // Images are read only with Trusty2 and CH version 2008 or later; otherwise execution
            // falls through to the blank-seal fallback.
            if (Signature.IsTrusty2() && radiation.VersionCH >= VersionProjet.Version2008)
            {
                if (Signature.GetGifImage(ref image1,ref image2) )
                {
                    // ok image sceau   
                    if (image1 != null && image1 != sceau)
                    {
                        isSceauEte = true;
                        radiation.Formalite.TexteRadiation.FillImageSceau(image1);
                    }
                    // ok image signature
                    if (image2 != null && image2 != sceau)
                        radiation.Formalite.TexteRadiation.FillImageSignature(image2);
                    else
                        radiation.Formalite.TexteRadiation.EmptyImageSignature();
                }

                // The certificate is checked against the OID supplied by SignCommon.
                isCertificatQualifie = Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
                return SignCommon.GetTypeSignature(radiation, isSceauEte, isCertificatQualifie);
            }
            // Fallback: the blank seal is written, the signature image is left as it was, and
            // Trusty1 is reported.
            radiation.Formalite.TexteRadiation.FillImageSceau(sceau);
            return SignCommon.EtatSignature.Trusty1;
        }

        #endregion

        #region Action de signer le flux d'un dépôt

        /// <summary>
        /// Second signing step. It requires RadiationSigne, which it wraps with the collaborator
        /// signature (sigFlux), re-parses, validates against the schemas of VersionCH and stores as
        /// FluxSigne. It returns false only for a null radiation; every other failure throws.
        /// </summary>
        public static bool SigneFluxRadiationComplet(RadiationHypothequaireSimple radiation, bool force)
        {
            if (radiation != null)
            {
                if (string.IsNullOrEmpty(radiation.RadiationSigne)) throw new Exception("Il faut d'abord signer la radiation simplifiee avant de signer le flux");
                if (!force &&! string.IsNullOrEmpty(radiation.FluxSigne)) throw new ApplicationException("Le flux radiation simplifiee est déjà signé.");

                // Emptied before signing, so a signing or schema failure below leaves no flux
                // signature behind.
                radiation.FluxSigne = string.Empty;

                var tt = radiation.RadiationSigne;
                // The notary step removed the uppercase declaration, so a lowercase one is
                // prepended here. Contains is case-sensitive, so only this exact lowercase form
                // counts as already present.
                if (!tt.Contains("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                {
                    tt = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + tt;
                }

                const string signature = "sigFlux";
                string signedflux;
                // The OT provider signs under the id idFlux with the study's town and postcode;
                // the other provider only receives the signature name.
                if (ParametresIni.OTActif)
                    signedflux = SignatureOT.Signature.AddSignatureCollaborateur(tt, "idFlux", signature, ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);
                else
                    signedflux = Signature.AddSignatureCollaborateur(tt, signature);

                // on ajoute le flux XML
                var xmlFlux = new XmlDocument();
                // No resolver, so parsing the signed text cannot fetch external content.
                xmlFlux.XmlResolver = null;
                // Parsing throws on malformed signer output before schema validation runs on the
                // parsed document.
                xmlFlux.LoadXml(signedflux);

                // validate signature flux
                SignCommon.ValidateWithSchemas(radiation.VersionCH, xmlFlux, "La radiation simplifiée comporte des informations non valides.");

                // on met à jour le flux XML
                radiation.FluxSigne = signedflux;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the flux in UTF-8 with validation enforced, so any invalid object, label or flux
        /// throws.
        /// </summary>
        public static string GetUnsignedFlux(RadiationHypothequaireSimple radiation)
        {
            return GetUnsignedFlux(radiation, Encoding.UTF8, false);
        }
        /// <summary>
        /// With outrepasseObjetValide true, validation failures are ignored and the flux is
        /// produced anyway.
        /// </summary>
        public static string GetUnsignedFlux(RadiationHypothequaireSimple radiation, bool outrepasseObjetValide)
        {
            return GetUnsignedFlux(radiation, Encoding.UTF8, outrepasseObjetValide);
        }

        /// <summary>
        /// Sets the CH action fields, then validates three objects in turn: the radiation, the
        /// label built from it and the flux built from both. Unless overridden, each validation
        /// failure throws. The flux is finally written as indented XML with a declaration into
        /// memory and returned as a string.
        /// </summary>
        private static string GetUnsignedFlux(RadiationHypothequaireSimple radiation, Encoding encoding, bool outrepasseObjetValide)
        {
            string msg = string.Empty;

            // Forces action number 01 and type R, the same values InitActionCH sets in the
            // constructor.
            radiation.Depot.ActionCH.Numero_action = "01";
            // The reference is the trimmed title, or its first 30 characters when the trimmed
            // title is longer. Titre's setter already caps titles at 30, so the trimmed branch is
            // the usual one: "  RADIAT-X" becomes "RADIAT-X".
            radiation.Depot.ActionCH.Reference_action = (radiation.Titre.Trim().Length > 30 ? radiation.Titre.Substring(0, 30) : radiation.Titre.Trim());
            radiation.Depot.ActionCH.Type_action = Enum_Action_CH.R;

            //Validation des donnees
            if (!ValidItem.IsValidObject(radiation, radiation.Ruleset, ref msg))
            {
                // GestionErreursEFR may rewrite or empty msg, so a failed validation throws only
                // if a message remains afterwards.
                if (!outrepasseObjetValide)
                {
                    TeleactesBusiness.GestionErreursEFR(radiation.CodeSages, ref msg);
                    if (!string.IsNullOrEmpty(msg)) throw new ApplicationException(msg);
                }
            }

            // The label is created from the radiation after its action fields are set above.
            LabelType label = LabelType.CreateLabel(radiation);

            //Validation des donnees
            msg = string.Empty;
            // Unlike the radiation and flux checks, a label failure is not passed through
            // GestionErreursEFR; its message is thrown as it stands.
            if (!ValidItem.IsValidObject(label, radiation.Ruleset, ref msg))
            {
                if (!outrepasseObjetValide) throw new ApplicationException(msg);
            }

            // The flux is built from the validated label and the radiation.
            FluxRadiationSimple flux = FluxRadiationSimple.CreateFlux(label, radiation);

            msg = string.Empty;
            // The flux check follows the same pattern as the radiation check: GestionErreursEFR
            // filters the message before deciding whether to throw.
            if (!ValidItem.IsValidObject(flux, radiation.Ruleset, ref msg))
            {
                if (!outrepasseObjetValide)
                {
                    TeleactesBusiness.GestionErreursEFR(radiation.CodeSages, ref msg);
                    if (!string.IsNullOrEmpty(msg)) throw new ApplicationException(msg);
                }
            }

            string unsignedFlux;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // Characters not allowed in XML make the writer throw instead of producing a
                    // document that would fail schema validation.
                    settings.CheckCharacters = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.Encoding = encoding;
                    // The declaration is written and names the chosen encoding.
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = true;
                    // Disposing the writer flushes its buffered output into ms, which must happen
                    // before the stream is read back.
                    using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                    {
                        XmlWriteFluxRadiation(radiation, flux, xmlWriter);
                        SendCommon.DebugOut(ms.GetBuffer(), "flux non signé");
                    }
                    // Encoding.UTF8 makes the writer emit a byte order mark; StreamReader detects
                    // and skips it, so the returned string begins with the declaration.
                    using (StreamReader sr = new StreamReader(ms, encoding))
                    {
                        // The writer left the position at the end of the stream; without
                        // rewinding, ReadToEnd would return an empty string.
                        ms.Seek(0, SeekOrigin.Begin);
                        unsignedFlux = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is traced and the exception rethrown with its original stack trace.
                Trace.Write(ex.Message);
                throw;
            }

            return unsignedFlux;
        }

        /// <summary>
        /// Picks the serializer by CH version. For any version other than 2008 or 2009 nothing is
        /// written, so GetUnsignedFlux returns an empty string and SignerBaliseRadiation then
        /// throws its dematerialization error.
        /// </summary>
        private static void XmlWriteFluxRadiation(ICodeSagesContainer radiation, FluxRadiationSimple flux, XmlWriter xmlWriter)
        {
            //Serialisation du flux
            if (radiation.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteFluxRadiationSimplifiee2008(flux, xmlWriter);
            else if (radiation.VersionCH == VersionProjet.Version2009)
                Serialisation2009.XmlWriteFluxRadiationSimplifiee2009(flux, xmlWriter);
        }

        /// <summary>
        /// Serializes the radiation document rather than the flux. It sets the same action fields,
        /// but its validation has no override and no GestionErreursEFR filtering, so any failure
        /// throws. Version 2009 is not supported and throws NotImplementedException.
        /// </summary>
        public static string GetRadiation(RadiationHypothequaireSimple radiation)
        {
            string msg = string.Empty;

            radiation.Depot.ActionCH.Numero_action = "01";
            radiation.Depot.ActionCH.Reference_action = (radiation.Titre.Trim().Length > 30 ? radiation.Titre.Substring(0, 30) : radiation.Titre.Trim());
            radiation.Depot.ActionCH.Type_action = Enum_Action_CH.R;

            //Validation des donnees
            if (!ValidItem.IsValidObject(radiation, radiation.Ruleset, ref msg))
            {
                throw new ApplicationException(msg);
            }

            string tt;
            try
            {
                // The initial capacity of 99999999 bytes is allocated up front, before anything is
                // written.
                using (MemoryStream ms = new MemoryStream(99999999))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.CheckCharacters = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.Encoding = Encoding.UTF8;
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = true;
                    using (XmlWriter xmlWriter = XmlWriter.Create(ms, settings))
                    {
                        // The writer is disposed at the end of this block, flushing the output
                        // before the stream is read back below.
                        XmlWriteRadiationDoc(radiation, xmlWriter);

                    }
                    // The stream is rewound and read exactly as in GetUnsignedFlux.
                    using (StreamReader sr = new StreamReader(ms, Encoding.UTF8))
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        tt = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
                throw;
            }
            return tt;
        }

        /// <summary>
        /// Only version 2008 writes a document; 2009 throws, and other versions write nothing,
        /// which yields an empty string.
        /// </summary>
        private static void XmlWriteRadiationDoc(RadiationHypothequaireSimple radiation, XmlWriter xmlWriter)
        {
            //Serialisation du flux
            if (radiation.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteRadiationSimplifieeDoc2008(radiation, xmlWriter);
            else if (radiation.VersionCH == VersionProjet.Version2009)
                throw new NotImplementedException("TODO 2009");
        }

        #endregion
        #endregion

        #region Differentes validations CH 
        #region CH2008

        /// <summary>
        /// Runs under Ruleset2008 and adds a result for an invalid building address, for missing
        /// rights, and for any right whose SPF differs from the record's CodeSages.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2008")]
        private void Validate2008(ValidationResults results)
        {
            // -1 means every address is valid. Otherwise the result is attached to the first
            // building with an invalid address.
            int i = RGValidateAdresseBien();
            if (!(i == -1))
                results.AddResult(new ValidationResult("Les adresses des biens de la radiation doivent être valides", this.Formalite.ImmeubleGreveCollection[i], "Adresse", null, null));

            // A null or empty Droits2008 is reported here.
            if (!ContainsAuMoinsUnDroit2008())
                results.AddResult(new ValidationResult("La radiation doit contenir au moins un droit", this.Formalite, "Droits2008", null, null));

            // Adds its result only when a right exists and lacks CodeSages; a null list passes
            // here and is reported by the check above.
            if (!RGSagesFicheDroitsIdentiques())
                results.AddResult(new ValidationResult("Il y a discordance entre le SPF de la commune des droits et le SPF de la fiche", this.Formalite, "Droits2008", null, null));
        }

        /// <summary>
        /// Returns the zero-based index of the first building whose address fails Ruleset2008, or
        /// -1 if none fails or the collection is empty. For example, with three buildings where
        /// only the second is invalid, it returns 1.
        /// </summary>
        public int RGValidateAdresseBien()
        {
            int i = 0;
            foreach (ImmeubleType item in Formalite.ImmeubleGreveCollection)
            {
                if (!ValidItem.IsValidObject(item.Adresse, "Ruleset2008"))
                    return i;
                ++i;
            }
            return -1;
        }

        /// <summary>
        /// False when Droits2008 is null or empty.
        /// </summary>
        private bool ContainsAuMoinsUnDroit2008()
        {
            return !(Formalite.Droits2008 == null || Formalite.Droits2008.Count <= 0);
        }

        /// <summary>
        /// True only if every right in Droits2008 contains CodeSages; an empty list passes.
        /// </summary>
        public bool RGSagesFicheDroitsIdentiques()
        {
            // A null Droits2008 is left to the no-droits check in Validate2008, which reports it.
            if (Formalite.Droits2008 == null) return true;
            foreach (Droits2008 droits2008 in Formalite.Droits2008)
                if (!droits2008.ContainsCodeSages(CodeSages))
                    return false;

            return true;
        }

        /// <summary>
        /// Returns Indeterminee when there is no SPF code. Once the state is past
        /// EnCoursDePreparation, or a version is already stored, it keeps VersionCH; this relies on
        /// the numeric order of EtatRadiation. Otherwise it derives the version from the SPF code's
        /// version text, mapped through VersionProjet's enum descriptions.
        /// </summary>
        public VersionProjet GetVersion()
        {
            if (string.IsNullOrEmpty(CodeSages)) return VersionProjet.Indeterminee;
            else if (Etat > EtatRadiation.EnCoursDePreparation || VersionCH != VersionProjet.Indeterminee) return VersionCH;
            else
            {
                string version = ZalsaRen.WinNotaires.Business.CodeSages.GetVersion(CodeSages);
                return (VersionProjet)ZalsaRen.Common.EnumTools.GetEnumFromDescription(typeof(VersionProjet), version);
            }
        }

        /// <summary>
        /// Takes the SPF code from the encumbered buildings when they yield one and otherwise keeps
        /// the current code, then recomputes the version and ruleset from the data map.
        /// </summary>
        public void UpdateCodeSages(string xmlDataMap)
        {
            string codeSages = Formalite.ImmeubleGreveCollection.GetCodeSages();

            if (!string.IsNullOrEmpty(codeSages)) // cas on sait que la succession est liée à une commune
            {
                CodeSages = codeSages;
            }

            UpdateRuleset(xmlDataMap);
        }

        /// <summary>
        /// Without a data map (the load path passes an empty string), a stored version equal to the
        /// numeric form of Version2009 is kept; otherwise GetVersion decides, and it returns the
        /// stored version whenever one is set. With a data map, the version comes from the map,
        /// with GetVersion as fallback. Ruleset is then derived from the resulting version.
        /// </summary>
        public void UpdateRuleset(string xmlDataMap)
        {
            if (string.IsNullOrEmpty(xmlDataMap))
            {
                //Calcul de la version avec le Code Sages du débiteur
                // on privilégie la CH2009 pour les radiations créé suite à l'import
                // des radiations CH2008
                if (_radiatBDD.Version.EqualsIgnoreCase(((int)VersionProjet.Version2009).ToString()))
                    VersionCH = VersionProjet.Version2009;
                else
                    VersionCH = GetVersion();
            }
            else
            {
                // Indeterminee here means the map named no version, so the fallback below is used.
                VersionCH = TeleactesCommon.GetVersionFromXmlDataMap(xmlDataMap);
                if (VersionCH == VersionProjet.Indeterminee) //Si aucun RH -> recherche dans la table flux
                    VersionCH = GetVersion();
            }

            // Ruleset always follows VersionCH, so the validation rules switch whenever the
            // version changes.
            Ruleset = ZalsaRen.WinNotaires.Common.Constantes.Teleactes.GetRuleset(VersionCH);
        }


        #endregion
        #region CH2009

        /// <summary>
        /// Runs under Ruleset2009: every right in every released surety must carry the record's SPF
        /// code, and the prior-refusal references must be complete.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2009")]
        private void Validate2009(ValidationResults results)
        {
            // The SPF mismatch result is attached to the Droits2008 member, as in the 2008 rules.
            if (!RGSagesFicheDroitsIdentiquesMultiRadiat())
                results.AddResult(new ValidationResult("Il y a discordance entre le SPF de la commune des droits et le SPF de la fiche", this.Formalite, "Droits2008", null, null));
            // Adds its own result when the refusal references are incomplete.
            RGRefus(results);
        }

        /// <summary>
        /// Walks every right of every released surety and fails on the first one lacking CodeSages.
        /// Empty collections pass.
        /// </summary>
        public bool RGSagesFicheDroitsIdentiquesMultiRadiat()
        {
            foreach (SuretesRadiees suretesRadiees in Formalite.SureteRadiees)
            {
                foreach (Droits2008 droit in suretesRadiees.Droits2008)
                    if (!droit.ContainsCodeSages(CodeSages))
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Applies only when IsRefusPrealable is set. The year must then be exactly 4 characters,
        /// and the code and number must be non-empty. For example, year "24" fails.
        /// </summary>
        private bool RGRefus(ValidationResults results)
        {
            if (Depot.IsRefusPrealable &&
                (string.IsNullOrEmpty(Depot.RefusAnnee) || Depot.RefusAnnee.Length != 4 || string.IsNullOrEmpty(Depot.RefusCode) ||
                 string.IsNullOrEmpty(Depot.RefusNumero)))
            {
                results.AddResult(new ValidationResult("Les références de refus préalable sont erronées", this,
                                                       "IsRefusPrealable", null, null));
                return false;
            }
            return true;
        }

        #endregion

        #region simulation

        /// <summary>
        /// The 2009 simulation ruleset checks only the refusal references.
        /// </summary>
        [SelfValidation(Ruleset = "RulesetSimulation2009")]
        private void Validate2009Simulation(ValidationResults results)
        {
            RGRefus(results);
        }

        #endregion
        #endregion

        #region Business - Load / Create

        /// <summary>
        /// Permet la création d'une radiation simplifiée.
        /// </summary>
        /// <param name="numeroActe">Le numéro de l'acte de main levée simplifiée duquel est issu la radiation simplifiée</param>
        /// <param name="chDepot">Si spécifiée, la calcule la version en fonction des codes sages de la commune de dépot</param>
        /// <returns>Une instance de la radiation simplifiée équivalente à l'acte</returns>

        public static RadiationHypothequaireSimple Create(decimal numeroActe, CodeSages chDepot,
                                                            string ChPrincipaleFromActe, UpdateStateDelegate updatestate, decimal numeroParent = 0)
        {
            // Returns null when the act is missing or yields no Word 2003 XML. Otherwise it parses
            // that XML into a data map and text, then delegates to CreateByDataMap, which looks
            // the act up again.
            var acte = Acte.GetActe(numeroActe);
            if (acte == null) return null;
            // on recupere le datamap associé.
            string xmlDataMap = acte.ExtractWord2003XmlDocument();
            if (string.IsNullOrEmpty(xmlDataMap)) return null;

            // The parser yields both XmlDataMap, used for the import, and Xml, used for the
            // radiation text.
            var converter = new XmlActeParser().ParseFile(xmlDataMap);

            var radiation = CreateByDataMap(numeroActe, converter.XmlDataMap, converter.Xml, chDepot,
                                            ChPrincipaleFromActe, updatestate, numeroParent);
            return radiation;
        }
        /// <summary>
        /// Unlike Create, a missing data map or act throws here instead of returning null. A null
        /// from the importer or from the import itself still returns null.
        /// </summary>
        public static RadiationHypothequaireSimple CreateByDataMap(decimal numeroActe, string xmlDataMap, string xml, CodeSages chDepot,
                                                            string ChPrincipaleFromActe, UpdateStateDelegate updatestate, decimal numeroParent = 0)
        {
            // An empty data map throws before any lookup.
            xmlDataMap.ThrowIfNullOrEmpty("L'acte ne contient pas de plan de données.\r\nIl ne peut pas être télépublié.");
            var acte = Acte.GetActe(numeroActe)
                .ThrowIfNull("Impossible de trouver la fiche acte.");

            // A null importer ends creation with null rather than an exception.
            var importer = XmlDataMapImporter.Create(xmlDataMap, acte.Num);
            if (importer == null) return null;
            // When the root's first attribute equals the tv2009 namespace, the multi-release
            // import is used with the deposit SPF and main CH; any other map uses the simple
            // import.
            var test = XDocument.Parse(xmlDataMap);
            RadiationHypothequaireSimple radiation = test.Root != null && test.Root.FirstAttribute.Value.EqualsIgnoreCase("http://schemas.quavodex.fr/acte-mainlevee-simpl-tv2009")
                                                         ? importer.ImportRadiationSimpleMulti(xmlDataMap, chDepot, ChPrincipaleFromActe)
                                                         : importer.ImportRadiationSimple(xmlDataMap);

            // A failed import returns null without touching the act.
            if (radiation == null) return null;

            // radiation multi on met à jour le numero de la maitresse
            if (numeroParent > 0) radiation.NumeroMere = numeroParent;

            // The flag, act number and file number go into the row; the act and file numbers are
            // also mirrored into the document row.
            radiation.RadiationSimplifiee = true;
            radiation.NumeroActe = numeroActe;
            radiation.NumeroDossier = acte.Dosnum;
            // The release text is rebuilt from the parsed XML, and a certificate of conformity is
            // added to its publication part.
            radiation.Formalite.TexteRadiation = TexteRadiationSimplifiee.FromString(xml);
            radiation.Formalite.TexteRadiation.PartieNormalisee.Publication.AddCertificatConformite();
            // LibelleSages looks up the SPF name from the imported code. Titre's setter then caps
            // the result at 30 characters, so at most 23 characters of the name follow "RADIAT-".
            radiation.Titre = (string.IsNullOrEmpty(radiation.LibelleSages) ? "RADIAT-" : "RADIAT-" + radiation.LibelleSages);
            // The act's date is copied only when the act has one and the deposit has none.
            if (acte.Dats != default(DateTime) && (radiation.Depot.DateActe == default(DateTime))) 
                radiation.Depot.DateActe = acte.Dats;
            // Sets VersionCH and Ruleset. It must run before the version check, the name
            // truncation and the cost below, which all depend on VersionCH.
            radiation.UpdateCodeSages(xmlDataMap);
            if (!radiation.VersionCH.VersionCHEqualOrIsGreaterThan2008())
                throw new ApplicationException("Impossible de créer la radiation : Version CH insuffisante.");

            // The drafter's name is limited to 200 characters for 2009 and to 30 otherwise.
            if (radiation.VersionCH == VersionProjet.Version2009)
                radiation.Formalite.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(radiation.Formalite.Redacteur.Nom, 200);
            else
                radiation.Formalite.Redacteur.Nom = Redacteur.GetNomNotaireMoinsXCar(radiation.Formalite.Redacteur.Nom, 30);

            // The text carries the same version so that it serializes in the matching format.
            radiation.Formalite.TexteRadiation.Version = radiation.VersionCH;

            // The cost is computed only after the version is known, because CalculCoutTotalAuto
            // branches on it.
            radiation.CoutRadiation.Cout = CalculCoutTotalAuto(radiation); // on estime le cout pour tenir compte des dérogations

            return radiation;
        }

        /// <summary>
        /// Loads by registry number; Clone uses this, so a clone reflects the last save rather than
        /// in-memory edits.
        /// </summary>
        public static RadiationHypothequaireSimple Load(decimal numeroRadiation)
        {
            return LoadFromRadiat(Radiat.GetRadiat(numeroRadiation));
        }

        public static RadiationHypothequaireSimple LoadFromDocNum(decimal numeroDocument)
        {
            return LoadFromRadiat(Radiat.GetRadiatFromDocNum(numeroDocument));
        }

        /// <summary>
        /// Throws if the row is null. It extracts the stored document to a file, deserializes it,
        /// deletes the file, attaches the database rows, recomputes the ruleset, rejects versions
        /// below 2008 and clears the dirty flag.
        /// </summary>
        public static RadiationHypothequaireSimple LoadFromRadiat(Radiat dbRad)
        {
            dbRad.ThrowIfNull("Impossible de trouver la fiche radiation simplifiée (Table Radiat).");

            // May be null; in that case the blank document row created by the constructor, with
            // code N, is kept.
            var dbDoc = DocaAct.GetDocaAct(dbRad.NumeroDocument);

            var path = dbRad.ExtractDocument().ThrowIfNullOrEmpty("Impossible d'extraire le document (Docaact).");


            RadiationHypothequaireSimple radiation = XmlSerialization.LoadFromFile<RadiationHypothequaireSimple>(path, true)
                .ThrowIfNull("Impossible d'ouvrir la radiation simplifiée (XmlSerialize).");
            // The extracted file is deleted only after deserialization succeeds; the throwing
            // paths above leave it in place.
            dbRad.DeleteExtractedDocument();

            // Replaces the blank row created by the deserializing constructor, so every
            // _radiatBDD-backed property now shows the database values.
            radiation._radiatBDD = dbRad;
            if (dbDoc != null)
                radiation._docaactBDD = dbDoc;
            // An empty map takes the stored-version branch of UpdateRuleset.
            radiation.UpdateRuleset(string.Empty);

            // Records below CH 2008 cannot be opened, the same floor CreateByDataMap enforces.
            radiation.ThrowIf(r => r.VersionCH < VersionProjet.Version2008, "Impossible d'ouvrir la radiation simplifiée : Version CH insuffisante.");

            // Only the base flag is reset; IsDirty still ORs in the row's own dirty state.
            radiation.IsDirty = false; // si l'objet est charger depuis BDD il n'est pas dirty pour le moment ! 
            return radiation;
        }

        /// <summary>
        /// Also used by XmlSerializer when loading. It creates the rows first, because Titre and
        /// the other properties write into them.
        /// </summary>
        public RadiationHypothequaireSimple()
        {
            CreateDependencies();
            // Through the setter, the default title also goes into the document row and the action
            // reference.
            Titre = "RADIAT HC SIMPL";
            InitActionCH();
        }

        private void CreateDependencies()
        {
            // A fresh row carries the last connected user's initials and the current time as its
            // creation date.
            _radiatBDD = new Radiat() { Initiales = ParametresIni.DernierConnecte, DateCreation = DateTime.Now };

            // A new document row is marked with code N; Save sets the same code for any new row.
            _docaactBDD = new DocaAct() { Code = "N" };
        }

        /// <summary>
        /// Sets the action to type R with number 01; GetUnsignedFlux and GetRadiation set the same
        /// values again before serializing.
        /// </summary>
        private void InitActionCH()
        {
            Depot.ActionCH.Type_action = Enum_Action_CH.R;
            Depot.ActionCH.Numero_action = "01";
        }

        #endregion

        #region Business - Property

        /// <summary>
        /// Stored only in the Radiat row, so it is not part of the XML document.
        /// </summary>
        [XmlIgnore]
        public bool HideInSuivi
        {
            get { return _radiatBDD.HideInSuivi; }
            set
            {
                if (_radiatBDD.HideInSuivi == value) return;

                _radiatBDD.HideInSuivi = value;
                NotifyPropertyChanged("HideInSuivi");
            }
        }

        /// <summary>
        /// Allowed only for a record still in preparation that has been saved (Numero above 0),
        /// passes validation and has no transfer yet.
        /// </summary>
        public bool CanPerformVirement()
        {
            return Etat == EtatRadiation.EnCoursDePreparation && Numero > 0 && this.IsValid() && NumeroVirement <= 0;
        }

        /// <summary>
        /// Cancellation is allowed while a transfer is awaited or granted, or in preparation once a
        /// transfer number exists.
        /// </summary>
        public bool CanCancelVirement()
        {
            return Etat == EtatRadiation.AttenteAccord || Etat == EtatRadiation.AccorderVirement
                  || (Etat == EtatRadiation.EnCoursDePreparation && NumeroVirement > 0);
        }

        public bool HasVirement()
        {
            return NumeroVirement > 0;
        }

        /// <summary>
        /// Acknowledgement imports are allowed only while an answer is awaited or has just been
        /// received.
        /// </summary>
        public bool CanImportAO()
        {
            return Etat == EtatRadiation.DemandeAPositive || Etat == EtatRadiation.DemandeARefus
                || Etat == EtatRadiation.AttenteAccord;
        }

        /// <summary>
        /// This and the two checks below each tie one sending step to the single state it requires:
        /// tag signing, flux signing and sending.
        /// </summary>
        public bool CanSignBaliseFormaliteRadiation()
        {
            return Etat == EtatRadiation.AttenteSignatureBalisePourEnvoi;
        }

        public bool CanSignFluxRadiationComplet()
        {
            return Etat == EtatRadiation.AttenteSignatureFluxPourEnvoi;
        }

        public bool CanEnvoyerRadiation()
        {
            return Etat == EtatRadiation.FluxSigne;
        }

        /// <summary>
        /// Caches the controller, then adjusts the state and always saves. With no transfer number
        /// or no controller, the state returns to EnCoursDePreparation whatever it was. With a
        /// number, a controller whose transfer is Envoyee, and a record in preparation, the request
        /// date is stamped and the state moves to AttenteAccord. The result is that of Save.
        /// </summary>
        public bool UpdateVirementState(VirementControleur virement)
        {
            _virement = virement;

            if (NumeroVirement == 0 || virement == null) Etat = EtatRadiation.EnCoursDePreparation;
            if (virement != null && NumeroVirement > 0 && Etat == EtatRadiation.EnCoursDePreparation)
            {
                if (virement.EtatVirement == EtatVirement.Envoyee)
                {
                    _radiatBDD.DateDemandeVirement = DateTime.Now;
                    Etat = EtatRadiation.AttenteAccord;
                }
            }
            return Save();
        }

        /// <summary>
        /// Copies the deposit's identity, responsible person and title into the transfer. The
        /// amount is CoutRadiation.Cout, and the date is DateDemandeVirement, which stays at its
        /// default until UpdateVirementState stamps it.
        /// </summary>
        public void PrepareNewVirement(VirementControleur virement)
        {
            virement.NumeroDocumentParent = NumeroDocument;
            virement.Virement.Code_Sages = CodeSages;
            virement.Virement.Date = DateDemandeVirement;
            virement.Virement.Responsable = Responsable;
            virement.Virement.Libelle = Titre;
            virement.Virement.Montant = CoutRadiation.Cout;
            virement.Virement.Nom_affaire = Reference;
        }

        /// <summary>
        /// Changing the number drops the cached controller so that the Virement getter reloads the
        /// matching one.
        /// </summary>
        public decimal NumeroVirement
        {
            get { return _radiatBDD.VirNum; }
            set
            {
                if (_radiatBDD.VirNum == value) return;

                _virement = null;
                _radiatBDD.VirNum = value;
                NotifyPropertyChanged("NumeroVirement");
            }
        }


        /// <summary>
        /// Loaded on first read once a transfer number exists; the decimal number is cast to int
        /// for the lookup.
        /// </summary>
        [XmlIgnore]
        public VirementControleur Virement
        {
            get
            {
                if (_virement == null && NumeroVirement > 0) _virement = VirementControleur.GetVirement((int)NumeroVirement);
                return _virement;
            }
        }
        #endregion

        #region ICodeSagesContainer

        /// <summary>
        /// The document row is kept in step even when the Radiat row already holds the value. For
        /// new rows, Save assigns a fresh number anyway.
        /// </summary>
        public decimal NumeroDocument
        {
            get { return _radiatBDD.NumeroDocument; }
            set
            {

                if (_docaactBDD.Num != value) _docaactBDD.Num = value;

                if (_radiatBDD.NumeroDocument == value) return;

                _radiatBDD.NumeroDocument = value;
                NotifyPropertyChanged("NumeroDocument");
            }
        }

        public DateTime DateReceptionAOP
        {
            get { return _radiatBDD.DateAOPositif; }
            set
            {
                if (_radiatBDD.DateAOPositif == value) return;

                _radiatBDD.DateAOPositif = value;
                NotifyPropertyChanged("DateReceptionAOP");
            }
        }

        public DateTime DateRefusAOP
        {
            get { return _radiatBDD.DateRefusAop; }
            set
            {
                if (_radiatBDD.DateRefusAop == value) return;

                _radiatBDD.DateRefusAop = value;
                NotifyPropertyChanged("DateRefusAop");
            }
        }

        /// <summary>
        /// Always R, the file type used for these deposits.
        /// </summary>
        public Code_Type_Dossier_Type CodeTypeDossier
        {
            get { return Code_Type_Dossier_Type.R; }
        }

        /// <summary>
        /// A plain field, persisted only through XML serialization.
        /// </summary>
        public bool IsRetourPapier
        {
            get
            {
                return _isRetourPapier;
            }
            set { _isRetourPapier = value; }
        }

        /// <summary>
        /// Number of the parent radiation; ImportDepotsLies on the parent finds its children
        /// through this value.
        /// </summary>
        [XmlIgnore]
        public decimal NumeroMere
        {
            get { return _radiatBDD.Mernum; }
            set
            {
                if (_radiatBDD.Mernum == value) return;

                _radiatBDD.Mernum = value;
                NotifyPropertyChanged("NumeroMere");
            }
        }

        /// <summary>
        /// Never returns null, since an empty collection is created on first read.
        /// </summary>
        [XmlElement(ElementName = "ReferencesIntegration", IsNullable = true)]
        public ReferenceIntegrationCollection ReferencesIntegration
        {
            get { return _referencesIntegration ?? (_referencesIntegration = new ReferenceIntegrationCollection()); }
            set
            {
                if (_referencesIntegration == value) return;
                _referencesIntegration = value;
                NotifyPropertyChanged("ReferencesIntegration");
            }
        }

        /// <summary>
        /// The year is stored as an int with 0 meaning none, so 0 reads back as an empty string.
        /// The setter maps an empty string to 0 and parses anything else with int.Parse, which
        /// throws FormatException on non-numeric text.
        /// </summary>
        [XmlIgnore]
        public string IntegrationAnneeReference
        {
            get
            {
                return _radiatBDD.IntegrationAnneeReference == 0
                        ? string.Empty
                        : _radiatBDD.IntegrationAnneeReference.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "0";

                if (_radiatBDD.IntegrationAnneeReference == int.Parse(value)) return;

                _radiatBDD.IntegrationAnneeReference = int.Parse(value);
                NotifyPropertyChanged("IntegrationAnneeReference");
            }
        }

        /// <summary>
        /// Same convention as the year: 0 reads as empty, empty writes 0, and non-numeric text
        /// throws.
        /// </summary>
        [XmlIgnore]
        public string IntegrationNumeroReference
        {
            get
            {
                return _radiatBDD.IntegrationNumeroReference == 0
                        ? string.Empty
                        : _radiatBDD.IntegrationNumeroReference.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "0";

                if (_radiatBDD.IntegrationNumeroReference == int.Parse(value)) return;

                _radiatBDD.IntegrationNumeroReference = int.Parse(value);
                NotifyPropertyChanged("IntegrationNumeroReference");
            }
        }

        /// <summary>
        /// Held only in the Radiat row; ValidKey checks it together with the year, number and key.
        /// </summary>
        [XmlIgnore]
        public string IntegrationReferenceCode
        {
            get
            {
                return _radiatBDD.IntegrationReferenceCode;
            }
            set
            {
                if (_radiatBDD.IntegrationReferenceCode == value) return;

                _radiatBDD.IntegrationReferenceCode = value;
                NotifyPropertyChanged("IntegrationReferenceCode");
            }
        }

        [XmlIgnore]
        public string IntegrationReferenceKey
        {
            get
            {
                return _radiatBDD.IntegrationReferenceKey;
            }
            set
            {
                if (_radiatBDD.IntegrationReferenceKey == value) return;

                _radiatBDD.IntegrationReferenceKey = value;
                NotifyPropertyChanged("IntegrationReferenceKey");
            }
        }

        /// <summary>
        /// Held only in the Radiat row and kept apart from CodeSages.
        /// </summary>
        [XmlIgnore]
        public string CodeSagesPublication
        {
            get { return _radiatBDD.CodeSagesPublication; }
            set
            {
                if (_radiatBDD.CodeSagesPublication == value) return;

                _radiatBDD.CodeSagesPublication = value;
                NotifyPropertyChanged("CodeSagesPublication");
            }
        }


        /// <summary>
        /// Never returns null, since a new instance is created on first read.
        /// </summary>
        public VirementCDC VirementCDC
        {
            get
            {
                if (_virementCDC == null) _virementCDC = new VirementCDC();
                return _virementCDC;
            }

            set
            {
                if (_virementCDC == value) return;

                _virementCDC = value;
                NotifyPropertyChanged("VirementCDC");
            }
        }

        /// <summary>
        /// Error texts held in the Radiat row, which is where failures of the sending process are
        /// recorded.
        /// </summary>
        [XmlIgnore]
        public string Erreur
        {
            get { return _radiatBDD.Error; }
            set
            {
                if (_radiatBDD.Error == value) return;

                _radiatBDD.Error = value;
                NotifyPropertyChanged("Erreur");
            }
        }

        [XmlIgnore]
        public string ErreurLong
        {
            get { return _radiatBDD.ErrorLong; }
            set
            {
                if (_radiatBDD.ErrorLong == value) return;

                _radiatBDD.ErrorLong = value;
                NotifyPropertyChanged("ErreurLong");
            }
        }

        /// <summary>
        /// An alias of DateSignature.
        /// </summary>
        [XmlIgnore]
        public DateTime DateFiltreArtcgi
        {
            get { return DateSignature; }
        }

        /// <summary>
        /// The document row's date is kept in step; Save copies it again from the Radiat row.
        /// </summary>
        public DateTime DateCreation
        {
            get { return _radiatBDD.DateCreation; }
            set
            {
                if (_docaactBDD.Date != value)
                    _docaactBDD.Date = value;
                if (_radiatBDD.DateCreation == value) return;

                _radiatBDD.DateCreation = value;
                NotifyPropertyChanged("DateCreation");
            }
        }

        public DateTime DateIntegrationFIDJI  
        {
            get { return _radiatBDD.DateInt; }
            set
            {
                if (_radiatBDD.DateInt == value) return;

                _radiatBDD.DateInt = value;
                NotifyPropertyChanged("DateIntegrationFIDJI");
            }
        }

        /// <summary>
        /// Mirrors the file number into the document row's DosNum.
        /// </summary>
        public decimal NumeroDossier
        {
            get { return _radiatBDD.NumeroDossier; }
            set
            {
                if (_docaactBDD.DosNum != value)
                    _docaactBDD.DosNum = value;
                if (_radiatBDD.NumeroDossier == value) return;

                _radiatBDD.NumeroDossier = value;
                NotifyPropertyChanged("NumeroDossier");
            }
        }

        /// <summary>
        /// Mirrors the act number into the document row's ActNum.
        /// </summary>
        public decimal NumeroActe
        {
            get { return _radiatBDD.NumeroActe; }
            set
            {
                if (_docaactBDD.ActNum != value)
                    _docaactBDD.ActNum = value;
                if (_radiatBDD.NumeroActe == value) return;

                _radiatBDD.NumeroActe = value;
                NotifyPropertyChanged("NumeroActe");
            }
        }

        public decimal NumeroOrdre
        {
            get { return _radiatBDD.NumeroOrdre; }
            set
            {
                if (_radiatBDD.NumeroOrdre == value) return;

                _radiatBDD.NumeroOrdre = value;
                NotifyPropertyChanged("NumeroOrdre");
            }
        }

        public DateTime DateEnvoi
        {
            get { return _radiatBDD.DateEnvoiFlux; }
            set
            {
                if (_radiatBDD.DateEnvoiFlux == value) return;

                _radiatBDD.DateEnvoiFlux = value;
                NotifyPropertyChanged("DateEnvoi");
            }
        }

        public DateTime DateCloture
        {
            get { return _radiatBDD.DateCloture; }
            set
            {
                if (_radiatBDD.DateCloture == value) return;

                _radiatBDD.DateCloture = value;
                NotifyPropertyChanged("DateCloture");
            }
        }

        /// <summary>
        /// Under Ruleset2007, the title must be 1 to 30 characters and must start with an optional
        /// space followed by allowed characters; that pattern has no end anchor, so only its
        /// beginning must match. The Ruleset2008 pattern is anchored at both ends and omits ÿ and
        /// Ÿ.
        /// </summary>
        [StringLengthValidator(1, 30, Ruleset = "Ruleset2007")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        public string Titre
        {
            get { return _radiatBDD.Titre; }
            set
            {
                // Titles are cut to 30 characters before anything is stored. The document row is
                // updated even when the Radiat row already matches, and the action reference only
                // on a real change.
                if (value != null && value.Length > 30) value = value.Substring(0, 30);
                if (_docaactBDD.Titre != value)
                    _docaactBDD.Titre = value;
                if (_radiatBDD.Titre == value) return;

                if (Depot.ActionCH != null) Depot.ActionCH.Reference_action = value;
                _radiatBDD.Titre = value;
                NotifyPropertyChanged("Titre");
            }
        }

        /// <summary>
        /// Not persisted; UpdateRuleset recomputes it from VersionCH after each load or creation.
        /// </summary>
        [XmlIgnore]
        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value; }
        }

        #endregion

        #region RadiationSimplifiee

        public ActionCHType ActionCH
        {
            get { return Depot.ActionCH; }
        }

        /// <summary>
        /// Never returns null, since a new instance is created on first read.
        /// </summary>
        public Usager Usager
        {
            get
            {
                if (_usager == null) _usager = new Usager();
                return _usager;
            }

            set
            {
                if (_usager == value) return;

                _usager = value;
                NotifyPropertyChanged("Usager");
            }
        }

        /// <summary>
        /// Decodes the stored Base64. The setter stores new Base64 without raising a change
        /// notification; an empty string stores an empty Base64 value, which reads back as empty,
        /// and null makes Encoding.GetBytes throw.
        /// </summary>
        [XmlIgnore]
        [DefaultValue("")]
        public string FluxSigne
        {
            get
            {
                return string.IsNullOrEmpty(_fluxSigne) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(_fluxSigne));
            }
            set
            {
                var fluxBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (fluxBase64 == _fluxSigne) return;
                _fluxSigne = fluxBase64;
            }
        }

        /// <summary>
        /// Registry number, assigned by Save the first time a new row is saved.
        /// </summary>
        public decimal Numero
        {
            get { return _radiatBDD.Numero; }
            set
            {
                if (_radiatBDD.Numero == value) return;

                _radiatBDD.Numero = value;
                NotifyPropertyChanged("Numero");
            }
        }

        public DateTime DateSignature
        {
            get { return _radiatBDD.DateSignatureFlux; }
            set
            {
                if (_radiatBDD.DateSignatureFlux == value) return;

                _radiatBDD.DateSignatureFlux = value;
                NotifyPropertyChanged("DateSignature");
            }
        }

        public DateTime DateAcceptation
        {
            get { return _radiatBDD.DateAccept; }
            set
            {
                if (_radiatBDD.DateAccept == value) return;

                _radiatBDD.DateAccept = value;
                NotifyPropertyChanged("DateAcceptation");
            }
        }

        /// <summary>
        /// Dirty when either the object or its Radiat row reports changes; the setter affects only
        /// the object's flag.
        /// </summary>
        [XmlIgnore]
        public override bool IsDirty
        {
            get { return base.IsDirty || _radiatBDD.IsDirty(); }
            set { base.IsDirty = value; }
        }

        /// <summary>
        /// Reflects the row, so it stays true until Save stores it.
        /// </summary>
        [XmlIgnore]
        public bool IsNew
        {
            get { return _radiatBDD.IsNew(); }
        }

        /// <summary>
        /// If the destination SPF no longer exists, it moves the deposit and its linked deposits to
        /// the corrected SPF and throws so the user signs again. Outside the sendable state, only
        /// an authorised user may continue. It returns true only when a send response arrives and
        /// the save succeeds.
        /// </summary>
        public bool EnvoyerRadiation()
        {
            var dateEnvoi = false;
            // Si le Spf n'existe plus il faut empecher l'envoi du dépot
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }

            // Outside the sendable state, only an authorised user may send. A send counts as done
            // only when SendTeleactes returns non-empty text.
            if (!CanEnvoyerRadiation() && !ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser())
                throw new SecurityException("Cette opération n'est pas autorisée pour le moment.");
            if (!string.IsNullOrEmpty(SendCommon.SendTeleactes(this)))
            {
                DateEnvoi = DateTime.Now;
                Etat = EtatRadiation.EnvoyeeEnCoursDeTraitement;
                dateEnvoi = Save();
            }
            return dateEnvoi;
        }

        /// <summary>
        /// Checks the integration code, year, number and key together.
        /// </summary>
        public bool ValidKey()
        {
            return TeleactesCommon.ValidKey(IntegrationReferenceCode, IntegrationAnneeReference, IntegrationNumeroReference, IntegrationReferenceKey);
        }

        /// <summary>
        /// Permet d'accepter la radiation simplifiee retour Papier
        /// </summary>
        /// <returns>true si ok sinon false</returns>
        public bool TraitementRetourPapier()
        {
            // Stamps the acceptance date and moves the record to AttenteSignatureFluxPourEnvoi;
            // the history entry is written only if the save succeeds.
            DateAcceptation = DateTime.Now;
            Etat = EtatRadiation.AttenteSignatureFluxPourEnvoi;
            var result = Save();
            // The history entry is written with code 50, a fresh registry id, the document, act
            // and file numbers, the current timestamp and the last connected user.
            if (result)
                result = Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites), (int)NumeroDocument, string.Empty,
                    50.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)NumeroActe, (int)NumeroDossier, 0,
                    string.Empty, ParametresIni.DernierConnecte, string.Empty);
            return result;
        }

        /// <summary>
        /// False when there is no row, which in turn makes the senders run the correction and
        /// throw.
        /// </summary>
        public bool IsSPFToujoursActif()
        {
            return _radiatBDD != null && _radiatBDD.IsSPFToujoursActif();
        }

        /// <summary>
        /// permet de mettre à jour les codes sages dans le cas d'un dépot fusionné
        /// après le dépot - le SPF n'existe plus ; il fut fusionné avec un autre
        /// </summary>
        public void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null)
        {
            // on controle si le spf existe toujours
            if (CodeSagesCorrigé == null)
            {
                // Without an explicit code, the SPF lookup's Code replaces the stored one, which
                // differs when the SPF was merged; a null lookup leaves it unchanged.
                CodeSages sage = ZalsaRen.WinNotaires.Business.CodeSages.GetSages(CodeSages);
                if (sage != null) CodeSages = sage.Code;
                CodeSagesCorrigé = CodeSages;
            }
            else
            {
                // An explicit code is applied as given.
                CodeSages = CodeSagesCorrigé;
            }

            // The buildings are moved to the corrected SPF through ChangeSpf.
            Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(Formalite.ImmeubleGreveCollection, CodeSagesCorrigé);

            // n'oublie pas le flux
            // il faut le patcher au cas il ne serait pas encore envoyé ; sinon resigne le flux
            // dans les deux cas => etat = FormalitéSigné

            if (Etat == EtatRadiation.FluxSigne) Etat = EtatRadiation.AttenteSignatureFluxPourEnvoi;

            // A flux-signed record was already moved back to flux signing above. For states
            // outside this list, such as sent or closed accepted, the in-memory changes are not
            // saved here and linked deposits are left alone.
            switch (Etat)
            {
                case EtatRadiation.EnCoursDePreparation:
                case EtatRadiation.AttenteAccord:
                case EtatRadiation.DemandeAPositive:
                case EtatRadiation.DemandeARefus:
                case EtatRadiation.AccorderVirement:
                case EtatRadiation.CloturerRefuse:
                case EtatRadiation.AttenteSignatureBalisePourEnvoi:
                case EtatRadiation.AttenteSignatureFluxPourEnvoi:
                case EtatRadiation.FluxSigne:
                // les formalités liés présentes avec état <= Signé!
                    foreach (RadiationHypothequaireSimple dep in DepotsLies)
                    {
                        // Linked deposits are handled only if ImportDepotsLies has filled
                        // DepotsLies; each one in a listed state gets the same code and building
                        // rewrite.
                        switch (dep.Etat)
                        {

                            case EtatRadiation.EnCoursDePreparation:
                            case EtatRadiation.AttenteAccord:
                            case EtatRadiation.DemandeAPositive:
                            case EtatRadiation.DemandeARefus:
                            case EtatRadiation.AccorderVirement:
                            case EtatRadiation.CloturerRefuse:
                            case EtatRadiation.AttenteSignatureBalisePourEnvoi:
                            case EtatRadiation.AttenteSignatureFluxPourEnvoi:
                            case EtatRadiation.FluxSigne:
                                {
                                    // The linked deposit takes the same corrected code as its
                                    // parent.
                                    dep.CodeSages = CodeSagesCorrigé;
                                    dep.Formalite.ImmeubleGreveCollection = TeleactesBusiness.ChangeSpf(dep.Formalite.ImmeubleGreveCollection, CodeSagesCorrigé);

                                    // n'oublie pas le flux
                                    // il faut le patcher au cas il ne serait pas encore envoyé ; sinon resigne le flux
                                    // dans les deux cas => etat = FormalitéSigné
                                    if (dep.Etat == EtatRadiation.FluxSigne) dep.Etat = EtatRadiation.AttenteSignatureFluxPourEnvoi;

                                    // Each linked deposit is saved on its own, before the parent.
                                    dep.Save();
                                    break;
                                }
                        }
                    }
                    // The parent is saved after its linked deposits.
                    Save();
                    break;
            }
        }

        #endregion

        #region Etat radiation

        #region forms

        /// <summary>
        /// Same condition as CanSignBaliseFormaliteRadiation.
        /// </summary>
        [XmlIgnore]
        public bool CanSign
        {
            get
            {
                return Etat == EtatRadiation.AttenteSignatureBalisePourEnvoi;
            }
        }

        /// <summary>
        /// True for every state in which a transfer exists to be viewed.
        /// </summary>
        [XmlIgnore]
        public bool CanConsulterVirement
        {
            get
            {
                return Etat == EtatRadiation.AttenteAccord || Etat == EtatRadiation.DemandeARefus
                      || Etat == EtatRadiation.AttenteSignatureBalisePourEnvoi
                       || Etat == EtatRadiation.DemandeAPositive || Etat == EtatRadiation.CloturerRefuse
                       || Etat == EtatRadiation.AttenteSignatureFluxPourEnvoi || Etat == EtatRadiation.EnvoyeeEnCoursDeTraitement
                       || Etat == EtatRadiation.CloturerAccepte
                       || Etat == EtatRadiation.MiseAuRoleFid || Etat == EtatRadiation.MiseAuRoleJustifAdr
                       || Etat == EtatRadiation.ConfirmationReceptionRefusAOP || Etat == EtatRadiation.FluxSigneEnvoye
                       || Etat == EtatRadiation.AccorderVirement;
            }
        }

        /// <summary>
        /// The icon index is taken from the attributes of the EtatRadiation enum.
        /// </summary>
        public int GetStateIcon()
        {
            return EnumTools.GetIconIndexOfEnum(typeof(EtatRadiation), (int)Etat);
        }

        #endregion
        #endregion

        #region ICodeSagesContainer Membres
        /// <summary>
        /// Under Ruleset2007 the code must be exactly 7 characters, with the same character
        /// patterns as Titre.
        /// </summary>
        [StringLengthValidator(7, 7, Ruleset = "Ruleset2007")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidatorAttribute("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlIgnore]
        public string CodeSages
        {
            get { return _radiatBDD.Sages; }
            set
            {
                if (_radiatBDD.Sages == value) return;

                // Null is stored as an empty string in the row and in the initial registration.
                // The label cache is cleared so that LibelleSages looks the name up again.
                _radiatBDD.Sages = value ?? string.Empty;
                Formalite.InscriptionInitiale.CodeSages = value ?? string.Empty;
                _libelleSages = null;
                NotifyPropertyChanged("CodeSages");
                NotifyPropertyChanged("LibelleSages");
            }
        }

        /// <summary>
        /// Looks up the SPF name on first read, including inactive SPFs, and caches both the name
        /// and the SPF. It returns null when the code is empty or the lookup fails, and then
        /// retries on the next read. The setter discards any value.
        /// </summary>
        [XmlIgnore]
        public string LibelleSages
        {
            get
            {
                if (_libelleSages == null && !string.IsNullOrEmpty(_radiatBDD.Sages))
                {
                    var sage = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_radiatBDD.Sages);
                    if (sage != null)
                    {
                        _libelleSages = sage.Nom;
                        _sagesDepot = sage;
                    }
                }
                return _libelleSages;
            }
            set
            {
            }
        }

        [XmlIgnore]
        private CodeSages SagesDepot
        {
            get { return _sagesDepot; }
            set { _sagesDepot = value; }
        }

        /// <summary>
        /// Unknow when no SPF has been cached by LibelleSages or the SPF has no name.
        /// </summary>
        [XmlIgnore]
        public EtatSages EtatSagesFiche
        {
            get
            {

                if (SagesDepot == null
                    || SagesDepot.SagesInformation == null
                    || string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                    return EtatSages.Unknow;
                return SagesDepot.EtatSages;
            }
        }

        /// <summary>
        /// Empty under the same conditions that make EtatSagesFiche return Unknow.
        /// </summary>
        [XmlIgnore]
        public string LibelleEtatSagesFiche
        {
            get
            {

                if (SagesDepot == null || SagesDepot.SagesInformation == null
                    || string.IsNullOrEmpty(SagesDepot.SagesInformation.Nom))
                    return string.Empty;

                return SagesDepot.LibelleEtatSages;
            }
        }

        /// <summary>
        /// Parses the Version string as an integer; empty or non-numeric text such as "abc" gives
        /// Indeterminee. The setter stores the enum's integer as text.
        /// </summary>
        public VersionProjet VersionCH
        {
            get
            {
                int version;
                if (int.TryParse(Version, out version))
                    return (VersionProjet)version;

                return VersionProjet.Indeterminee;
            }
            set
            {
                Version = ((int)value).ToString();
            }
        }

        #endregion

        #region IModelObject Membres

        /// <summary>
        /// Gives a new row its document and registry numbers, mirrors the row into the document
        /// row, writes the XML-serialized object to the temporary directory, then saves the
        /// document, the row and the document row. It returns true only when the document and the
        /// row both saved. An empty DocumentFilename returns false without storing anything.
        /// </summary>
        public bool Save()
        {
            if (_radiatBDD != null)
            {
                if (_radiatBDD.IsNew())
                {
                    // Assigned before serialization so that the XML written below carries the new
                    // numbers.
                    _radiatBDD.NumeroDocument = WinnotTools.GetID(WinnotTools.NomObjet.Document);
                    _radiatBDD.Numero = WinnotTools.GetID(WinnotTools.NomObjet.RegistreDesFormalites);
                }

                // New document rows get code N; existing rows keep theirs.
                if (_docaactBDD.IsNew()) _docaactBDD.Code = "N";
                _docaactBDD.Num = _radiatBDD.NumeroDocument; 
                _docaactBDD.Date = _radiatBDD.DateCreation;
                _docaactBDD.Titre = _radiatBDD.Titre;
                _docaactBDD.ActNum = _radiatBDD.NumeroActe;
                _docaactBDD.DosNum = _radiatBDD.NumeroDossier;

                var filename = _radiatBDD.DocumentFilename;
                if (!string.IsNullOrEmpty(filename))
                {
                    // on s'occuper des métadatas.
                    var xmls = new XmlSerializer(typeof(RadiationHypothequaireSimple));
                    // The file name comes from the row; the stored document is then written from
                    // this file by SaveDocument.
                    using (var sw = new StreamWriter(Path.Combine(ParametresIni.RepertoireTemporaire, filename)))
                    {
                        xmls.Serialize(sw, this);
                    }

                    if (_radiatBDD.SaveDocument())
                    {
                        if (_radiatBDD.Save())
                        {
                            _docaactBDD.Save();
                            // Resets only the object's flag; the row's own dirty state is reported
                            // by the row.
                            IsDirty = false;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region ICloneable Membres

        /// <summary>
        /// Reloads from the database by Numero, so unsaved edits are not carried into the copy.
        /// </summary>
        public ITeleactable Clone()
        {
            return Load(Numero);
        }

        #endregion

        #region IControleSpf

        /// <summary>
        /// Persisted in the Radiat row and serialized; VersionCH is a typed view of it.
        /// </summary>
        public string Version
        {
            get { return _radiatBDD.Version; }
            set
            {
                if (_radiatBDD.Version == value) return;

                _radiatBDD.Version = value;
                NotifyPropertyChanged("Version");
            }
        }

        [XmlIgnore]
        public bool RadiationSimplifiee
        {
            get { return _radiatBDD.RadiationSimplifiee; }
            set
            {
                if (_radiatBDD.RadiationSimplifiee == value) return;

                _radiatBDD.RadiationSimplifiee = value;
                NotifyPropertyChanged("RadiationSimplifiee");
            }
        }

        [XmlIgnore]
        public string Responsable
        {
            get { return _radiatBDD.Initiales; }
            set
            {
                if (_radiatBDD.Initiales == value) return;

                _radiatBDD.Initiales = value;
                NotifyPropertyChanged("Responsable");
            }
        }

        [XmlIgnore]
        public string Reference
        {
            get { return _radiatBDD.Reference; }
            set
            {
                if (_radiatBDD.Reference == value) return;

                _radiatBDD.Reference = value;
                NotifyPropertyChanged("Reference");
            }
        }

        public DateTime DateDemandeVirement
        {
            get { return _radiatBDD.DateDemandeVirement; }
            set
            {
                if (_radiatBDD.DateDemandeVirement == value) return;

                _radiatBDD.DateDemandeVirement = value;
                NotifyPropertyChanged("DateDemandeVirement");
            }
        }

        /// <summary>
        /// The row stores the state as an integer, converted to and from EtatRadiation here.
        /// </summary>
        [XmlIgnore]
        public EtatRadiation Etat
        {
            get { return (EtatRadiation)((int)_radiatBDD.Etat); }
            set
            {
                if (_radiatBDD.Etat == (int)value) return;

                _radiatBDD.Etat = (int)value;
                NotifyPropertyChanged("Etat");
            }
        }

        public bool Type1
        {
            get { return _type1; }
            set
            {
                if (_type1 == value) return;
                _type1 = value;
                NotifyPropertyChanged("Type1");
            }
        }

        public bool Type2
        {
            get { return !_type1; }
        }

        /// <summary>
        /// The serialized form of FluxSigne. The setter stores the text as given, so invalid Base64
        /// only fails later when FluxSigne decodes it.
        /// </summary>
        [DefaultValue("")]
        public string Base64FluxSigne
        {
            get
            {
                return string.IsNullOrEmpty(_fluxSigne) ? string.Empty : _fluxSigne;
            }
            set
            {
                if (_fluxSigne != value) _fluxSigne = value;
            }
        }

        [XmlIgnore]
        public bool ActeSigne
        {
            get { return _radiatBDD.ActeSigne; }
            set
            {
                if (_radiatBDD.ActeSigne == value) return;
                _radiatBDD.ActeSigne = value;
                NotifyPropertyChanged("ActeSigne");
            }
        }

        /// <summary>
        /// Decodes the notary-tagged text from Base64; the setter behaves like FluxSigne's,
        /// including for empty and null values.
        /// </summary>
        [XmlIgnore]
        [DefaultValue("")]
        public string RadiationSigne
        {
            get
            {
                return string.IsNullOrEmpty(_radiationSigne) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(_radiationSigne));
            }
            set
            {
                var radiationBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                if (radiationBase64 == _radiationSigne) return;
                _radiationSigne = radiationBase64;
            }

        }

        /// <summary>
        /// The serialized form of RadiationSigne, stored without decoding.
        /// </summary>
        [DefaultValue("")]
        public string Base64RadiationSigne
        {
            get { return string.IsNullOrEmpty(_radiationSigne) ? string.Empty : _radiationSigne; }
            set
            {
                if (_radiationSigne != value)
                    _radiationSigne = value;
            }
        }

        /// <summary>
        /// Second sending step with the same SPF and state guards as sending. On success the state
        /// becomes FluxSigne and the record is saved; the result reported is the signing result,
        /// not that of Save.
        /// </summary>
        public bool SignerFlux()
        {
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            // Outside AttenteSignatureFluxPourEnvoi, only an authorised user may sign the flux.
            if (!CanSignFluxRadiationComplet() && !ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser()) throw new InvalidOperationException("Cette opération n'est pas autorisée.");

            var tt = RadiationHypothequaireSimple.SignerRadiation(this);
            if (tt)
            {
                Etat = EtatRadiation.FluxSigne;
                Save();
            }
            return tt;
        }

        /// <summary>
        /// First sending step. Force is always passed, so an existing tag is replaced, and evt
        /// handles a missing seal. On success the state becomes AttenteSignatureFluxPourEnvoi and
        /// the record is saved.
        /// </summary>
        public bool SignerBaliseNotaire(SignCommon.SceauAbsentDelegate evt)
        {
            if (!IsSPFToujoursActif())
            {
                CorrectionFusionSpfPendantDepot();
                throw new ApplicationException("Cette opération n'est pas autorisée. Le S.P.F de destination n'existe plus.\r\nVeuillez re-signer avec le nouveau Spf.");
            }
            if (!CanSignBaliseFormaliteRadiation() && !ZalsaRen.WinNotaires.Planete.Services.Helper.IsAuthorisedUser()) throw new InvalidOperationException("Cette opération n'est pas autorisée.");

            var tt = RadiationHypothequaireSimple.SignerBaliseRadiation(this, true, evt);
            if(tt)
            {
                Etat = EtatRadiation.AttenteSignatureFluxPourEnvoi;
                Save();
            }
            return tt;
        }

        #endregion

        #region Main levée multiple

        /// <summary>
        /// Obtient la collection des mains levées simplifiées liées à l'actuelle.
        /// </summary>
        [DisableHierarchicalValidation("RulesetSimulation2007")]
        [DisableHierarchicalValidation("RulesetSimulation2008")]
        [DisableHierarchicalValidation("RulesetSimulation2009")]
        [XmlIgnore]
        [Libelle("Dépôts liés")]
        public List<RadiationHypothequaireSimple> DepotsLies
        {
            // Never returns null, since an empty list is created on first read.
            get
            {
                if (_radiationsSimplesLies == null) _radiationsSimplesLies = new List<RadiationHypothequaireSimple>();
                return _radiationsSimplesLies;
            }
            set
            {
                if (_radiationsSimplesLies == value) return;

                _radiationsSimplesLies = value;
                NotifyPropertyChanged("DepotsLies");
            }
        }

        /// <summary>
        /// Ajoute les radiations simplifiées dont la radiation actuelle est la mère.
        /// </summary>
        public void ImportDepotsLies()
        {
            // Replaces the list with the radiations whose mother number equals this Numero. Each
            // one is fully loaded through LoadFromRadiat, which throws instead of returning null
            // when a row cannot be opened.
            DepotsLies.Clear();
            var list = RadiationCollection.FromMerNum(Numero);
            if (list != null && list.Count > 0)
            {
                foreach (var radiatBdd in list)
                {
                    var radix = LoadFromRadiat(radiatBdd);
                    if (radix != null) DepotsLies.Add(radix);
                }
            }
        }

        #endregion

        /// <summary>
        /// La radiation est vérouillée.
        /// </summary>
        public bool IsLocked
        {
            // Every state other than EnCoursDePreparation locks the radiation.
            get
            {
                return Etat != EtatRadiation.EnCoursDePreparation;
            }
        }

        /// <summary>
        /// Retourne le .mht correspondant à la formalité de la radiation.
        /// </summary>
        /// <returns>Le chemin vers le fichier .mht</returns>
        public string ToMhtFile()
        {
            // Version 2009 renders with the multi-release script, and every other version with the
            // single-release script.
            if (VersionCH == VersionProjet.Version2009)
                return Formalite.TexteRadiation.ToMhtFile(Properties.Resources.RadiationSimplMultiScript);
            return Formalite.TexteRadiation.ToMhtFile(Properties.Resources.RadiationSimplScript);
        }

        #region Montant Radiation
        /// <summary>
        /// Never returns null, since a new instance is created on first read.
        /// </summary>
        public CoutRadiation CoutRadiation
        {
            get
            {
                if (_coutRadiation==null)
                    _coutRadiation=new CoutRadiation();
                return _coutRadiation;
            }
            set
            {
                if (_coutRadiation != value)
                {
                    _coutRadiation = value;
                    NotifyPropertyChanged("CoutRadiation");
                }
            }
        }

        /// <summary>
        /// Status callback taking a text, accepted by Create and CreateByDataMap.
        /// </summary>
        public delegate void UpdateStateDelegate(string text);

        /// <summary>
        /// Calcul automatique du coût d'une radiation 
        /// </summary>
        public static double CalculCoutTotalAuto(RadiationHypothequaireSimple radiation)
        {
            // For 2009, the total is reset and rebuilt from the released sureties of type initial
            // or renewed registration, each recomputed first; other sureties add nothing. For
            // example, two such sureties, each with a base of 100000 at full rate, give 50 each
            // and a total of 100. Other versions compute the single cost directly.
            if (radiation.VersionCH == VersionProjet.Version2009)
            {
                radiation.CoutRadiation.Cout = 0d;

                foreach (SuretesRadiees suretesRadiees in radiation.Formalite.SureteRadiees)
                {
                    if (suretesRadiees.FormaliteRadiatType==TypeFormaliteRadiat.InscriptInit  || suretesRadiees.FormaliteRadiatType == TypeFormaliteRadiat.InscriptRenouvel )
                    {
                        // Each qualifying surety's own cost fields are overwritten by the
                        // recomputation.
                        CalculCoutTotalAuto(suretesRadiees.CoutRadiation);
                        radiation.CoutRadiation.Cout += suretesRadiees.CoutRadiation.Cout;
                    }
                }
            }
            else
                CalculCoutTotalAuto(radiation.CoutRadiation);

            return radiation.CoutRadiation.Cout;
        }

        /// <summary>
        /// Calcul automatique du coût d'une radiation multi
        /// </summary>
        public static double CalculCoutTotalAutoMulti(RadiationHypothequaireSimple radiation)
        {
            // Unlike CalculCoutTotalAuto, for 2009 this sums the sureties' existing costs,
            // whatever their type, without recomputing them.
            if (radiation.VersionCH == VersionProjet.Version2009)
            {
                radiation.CoutRadiation.Cout = 0d;
                foreach (SuretesRadiees suretesRadiees in radiation.Formalite.SureteRadiees)
                    radiation.CoutRadiation.Cout += suretesRadiees.CoutRadiation.Cout;
            }
            else
                CalculCoutTotalAuto(radiation.CoutRadiation);

            return radiation.CoutRadiation.Cout;
        }

        public static double CalculCoutTotalAuto(CoutRadiation coutRadiation)
        {
            // Without the fixed sending fee.
            return CalculCoutTotalAuto(coutRadiation, false);
        }

        public static double CalculCoutTotalAuto(CoutRadiation coutRadiation, bool addDroitFixe)
        {
            // TPF and registration duties currently come back as 0, so only the curator's salary
            // makes up the cost.
            coutRadiation.CoutHypotheques = CalculTPF();
            coutRadiation.DroitsEnregistrement = CalculDroitsEnregistrement();
            coutRadiation.CoutSalaireConservateur = CalculSalaireConservateur(coutRadiation.TauxPlein, coutRadiation.Assiette);

            return CalculCoutTotal(coutRadiation, addDroitFixe);
        }

        /// <summary>
        /// Stores the sum in Cout and returns it; droitFixeEnvoi is 0 whatever addDroitFixe says.
        /// </summary>
        public static double CalculCoutTotal(CoutRadiation coutRadiation, bool addDroitFixe)
        {
            double droitFixeEnvoi = 0;

            return coutRadiation.Cout = coutRadiation.CoutHypotheques + coutRadiation.DroitsEnregistrement 
                + coutRadiation.CoutSalaireConservateur + droitFixeEnvoi;
        }

        public static double CalculDroitsEnregistrement()
        {
            return 0;
        }

        public static int CalculTPF()
        {
            return 0;
        }

        /// <summary>
        /// Full rate is 0.05% of the base and reduced rate 0.025%, with a minimum of 15, rounded
        /// half away from zero. For example, 100000 at full rate gives 50, while 40000 at reduced
        /// rate gives 10, which is raised to 15.
        /// </summary>
        public static double CalculSalaireConservateur(bool typeTauxPlein, double assiette)
        {
            double CSC;
            if (typeTauxPlein)
                CSC = assiette * 0.0005;
            else
                CSC = assiette * 0.00025;

            // Application du minimum de 15€ Hors taxe.
            if (CSC < 15)
                CSC = 15;

            return Math.Round(CSC, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Applies the embedded FacturesDemat stylesheet to the XML file at path and returns the
        /// transform's result.
        /// </summary>
        public string TranformXSLFactureDemat(string path)
        {
            return XsltTransform.TransformXmlWithXslt(path, Properties.Resources.FacturesDemat, false, false);
            
        }



        #endregion
    }
}
