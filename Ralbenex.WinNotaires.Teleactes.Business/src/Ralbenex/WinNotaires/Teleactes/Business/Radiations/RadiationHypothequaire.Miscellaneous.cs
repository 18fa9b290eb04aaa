/*
 * Builds and signs the XML flux that a RadiationHypothequaire is sent as. GetUnsignedFlux fills
 * the action fields and validates the radiation, then its label, then its flux object. It then
 * serializes the flux with the 2008 or 2009 serializer chosen by VersionCH. Signing runs in two
 * ordered steps that share the RadiationSigne and FluxSigne properties. SignerBaliseRadiation adds
 * the notary signature element to the unsigned flux and stores it in RadiationSigne;
 * SigneFluxRadiationComplet, also reached through SignerRadiation, requires that value, adds the
 * collaborator signature, checks it against the schemas and stores it in FluxSigne.
 * ParametresIni.OTActif picks the SignatureOT or the Signature library for each step, and
 * GetRadiation serializes the radiation document itself for preview.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Data.SignatureHelper;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using Ralbenex.WinNotaires.Teleactes.Common.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Radiations;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Radiations
{
    public partial class RadiationHypothequaire
    {
        #region Signature

        /// <summary>
        /// Signs the full flux with force set to true, so an existing FluxSigne is replaced rather
        /// than rejected; RadiationSigne must already have been filled by SignerBaliseRadiation,
        /// otherwise SigneFluxRadiationComplet throws.
        /// </summary>
        public static bool SignerRadiation(RadiationHypothequaire radiation)
        {
            return SigneFluxRadiationComplet(radiation, true);
        }

        /// <summary>
        /// Returns false for a null radiation or when GetImagesSignature refuses to sign, and true
        /// once RadiationSigne holds the flux with the notary signature element added. Without
        /// force, an existing RadiationSigne makes it throw instead of overwriting.
        /// </summary>
        public static bool SignerBaliseRadiation(RadiationHypothequaire radiation, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            if (radiation != null)
            {
                if (!force)
                {
                    if (!string.IsNullOrEmpty(radiation.RadiationSigne))
                        throw new ApplicationException("La radiation est déjà signée.");
                }

                // Both signed values are cleared before any further step, so a refusal or an
                // exception below leaves the radiation with neither, and the full flux has to be
                // signed again after this step in any case.
                radiation.FluxSigne = string.Empty;
                radiation.RadiationSigne = string.Empty;
                // Images are filled before GetUnsignedFlux runs, so the flux is built from the
                // radiation after its seal and signature images were set; a false result from the
                // signature check ends the method with both signed values empty.
                if (!GetImagesSignature(radiation, evt))
                    return false;

                // On récupère le flux non signé
                string fluxNonSigne = GetUnsignedFlux(radiation);
                // Validation failures inside GetUnsignedFlux throw on their own; this check covers
                // an empty serialization result.
                if (string.IsNullOrEmpty(fluxNonSigne))
                    throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

                // XmlResolver is null, so loading does not resolve external DTDs or entities.
                var docflux = new XmlDocument { XmlResolver = null };
                docflux.LoadXml(fluxNonSigne);

                // Names passed to AddBaliseSignatureNotaire: the target node is "formalite" unless
                // VersionCH is Version2008, where it becomes "texte-radiation"; the reference
                // element is "sigRadiation" in both cases. The OT branch below does not use
                // nodename and targets "texteRadiation".
                string nodename = "formalite";
                string refeleme = "sigRadiation";

                if (radiation.VersionCH == VersionProjet.Version2008)
                {
                    nodename = "texte-radiation";
                    refeleme = "sigRadiation";
                }

                // Only the first flux element's outer XML is signed and kept, so anything around
                // it in the parsed document does not reach RadiationSigne.
                var flux = docflux.GetElementsByTagName("flux");
                string content = flux.Item(0).OuterXml;
                if (ParametresIni.OTActif)
                    content = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(content, "texteRadiation", refeleme, 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    content = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(content, nodename, refeleme, 0);

                // The UTF-8 declaration returned by the signing call is removed with a
                // case-sensitive Replace; SigneFluxRadiationComplet later prepends a lowercase
                // declaration when it finds none.
                radiation.RadiationSigne = content.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the images, then lets SignCommon.CanSign decide from the resulting signature state,
        /// the caller's evt delegate and the version whether signing may go on; a false result
        /// makes SignerBaliseRadiation return false.
        /// </summary>
        private static bool GetImagesSignature(RadiationHypothequaire radiation, SignCommon.SceauAbsentDelegate evt)
        {
            var evtSignature = AddImageSceauAndSignature(radiation);
            return SignCommon.CanSign(evt, evtSignature, radiation.VersionCH);
        }

        /// <summary>
        /// Loads the signature details and images for the last connected user and returns the
        /// signature state. sceau, signature and emptyImage start as one shared array holding the
        /// empty-seal resource, and the != tests compare references, so an image counts as supplied
        /// only when GetGifImage replaced that array through its ref parameters.
        /// </summary>
        private static SignCommon.EtatSignature AddImageSceauAndSignature(RadiationHypothequaire radiation)
        {
            byte[] sceau = ImageToBase64.GetBytesFromImage(Ralbenex.WinNotaires.Teleactes.Common.Properties.Resources.sceau_vide);
            byte[] signature = sceau;
            byte[] emptyImage = sceau;
            bool isSceauDefined = false;

            if (ParametresIni.OTActif)
            {
                radiation.IndicationsSignature = ZalsaRen.WinNotaires.SignatureOT.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref sceau, ref signature))
                {
                    if ((sceau != null) && (sceau != emptyImage))
                    {
                        isSceauDefined = true;
                        radiation.Formalite.TexteRadiation.FillImageSceau(sceau);
                    }

                    // A missing signature image clears any earlier signature image, while a
                    // missing seal leaves the seal untouched and isSceauDefined false, which is
                    // what GetTypeSignature then receives.
                    if ((signature != null) && (signature != emptyImage))
                        radiation.Formalite.TexteRadiation.FillImageSignature(signature);
                    else
                        radiation.Formalite.TexteRadiation.EmptyImageSignature();
                }

                bool signatureNotaire = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();
                return SignCommon.GetTypeSignature(radiation, isSceauDefined, signatureNotaire);
            }
            else
            {
                radiation.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                // Outside OT mode, images and the qualified-certificate check apply only when
                // IsTrusty2 holds and the version is 2008; every other combination takes the else
                // branch.
                if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && radiation.VersionCH == VersionProjet.Version2008)
                {
                    if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref sceau, ref signature))
                    {
                        if ((sceau != null) && (sceau != emptyImage))
                        {
                            isSceauDefined = true;
                            radiation.Formalite.TexteRadiation.FillImageSceau(sceau);
                        }

                        if ((signature != null) && (signature != emptyImage))
                            radiation.Formalite.TexteRadiation.FillImageSignature(signature);
                        else
                            radiation.Formalite.TexteRadiation.EmptyImageSignature();
                    }

                    bool signatureNotaire = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());
                    return SignCommon.GetTypeSignature(radiation, isSceauDefined, signatureNotaire);
                }
                else
                {
                    // Here the placeholder empty seal is written and Trusty1 is returned without
                    // any certificate check.
                    radiation.Formalite.TexteRadiation.FillImageSceau(sceau);
                    return SignCommon.EtatSignature.Trusty1;
                }
            }
        }

        /// <summary>
        /// Requires RadiationSigne, throwing a plain Exception when it is empty, and without force
        /// refuses to overwrite an existing FluxSigne. FluxSigne is cleared first and set again
        /// only after the signed document passes schema validation, so a failed signature or
        /// validation leaves it empty.
        /// </summary>
        public static bool SigneFluxRadiationComplet(RadiationHypothequaire radiation, bool force)
        {
            if (radiation != null)
            {
                if (string.IsNullOrEmpty(radiation.RadiationSigne))
                    throw new Exception("Il faut d'abord signer la radiation avant de signer le flux");

                if (!force)
                {
                    if (!string.IsNullOrEmpty(radiation.FluxSigne))
                        throw new ApplicationException("Le flux radiation est déjà signé.");
                }
                radiation.FluxSigne = string.Empty;

                var radiationwithoutflux = radiation.RadiationSigne;
                // Contains is case-sensitive: only the exact lowercase declaration prevents the
                // prefix, and RadiationSigne normally arrives without one because
                // SignerBaliseRadiation removed it.
                if (!radiationwithoutflux.Contains("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                    radiationwithoutflux = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + radiationwithoutflux;

                string withFlux;
                if (ParametresIni.OTActif)
                    withFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(radiationwithoutflux, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    withFlux = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(radiationwithoutflux, "sigFlux");
                // The signed text is parsed only so ValidateWithSchemas can check it for this
                // version; what is stored in FluxSigne is the string withFlux, not the reparsed
                // document.
                var docRadiation = new XmlDocument { XmlResolver = null };
                docRadiation.LoadXml(withFlux);
                SignCommon.ValidateWithSchemas(radiation.VersionCH, docRadiation, "La radiation comporte des informations non valides.");

                radiation.FluxSigne = withFlux;
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Méthode de récupération du flux non signé
        /// </summary>
        /// <returns> chaîne de caractères contenant le flux
        /// radiation hypothécaire non signé</returns>
        public static string GetUnsignedFlux(RadiationHypothequaire radiation, bool avecValidation)
        {
            // Both public overloads serialize in UTF-8; this one lets the caller skip the three
            // validation stages.
            return GetUnsignedFlux(radiation, Encoding.UTF8, avecValidation);
        }

        /// <summary>
        /// Méthode de récupération du flux non signé
        /// </summary>
        /// <returns> chaîne de caractères contenant le flux
        /// radiation hypothécaire non signé</returns>
        public static string GetUnsignedFlux(RadiationHypothequaire radiation)
        {
            return GetUnsignedFlux(radiation, Encoding.UTF8, true);
        }

        /// <summary>
        /// Méthode de récupération du flux non signé
        /// </summary>
        /// <param name="encoding">Encoding à utiliser pour la récupération du flux (utf-8/ iso-8859-1)</param>
        /// <returns> chaîne de caractères contenant le flux
        /// radiation hypothécaire non signé</returns>
        private static string GetUnsignedFlux(RadiationHypothequaire radiation, Encoding encoding, bool avecValidation)
        {
            // Validation
            string reason = string.Empty;
            // The action fields are written on the radiation itself, so a call changes the object
            // even when validation then throws. The reference is capped at 30 characters: when the
            // trimmed title is longer than 30, the first 30 characters of the untrimmed title are
            // used, otherwise the trimmed title.
            radiation.Depot.ActionCH.Numero_action = "01";

            radiation.Depot.ActionCH.Reference_action = radiation.Titre.Trim().Length > 30 ? radiation.Titre.Substring(0, 30) : radiation.Titre.Trim();

            radiation.Depot.ActionCH.Type_action = Enum_Action_CH.W;

            if (avecValidation)
            {
                // Radiation and flux failures go through GestionErreursEFR, which gets reason by
                // reference; the exception is thrown only if reason is still non-empty afterwards.
                // Label failures in the next stage throw directly.
                if (!ValidItem.IsValidObject(radiation, radiation.Ruleset, ref reason))
                {
                    TeleactesBusiness.GestionErreursEFR(radiation.CodeSages, ref reason);
                    if (!string.IsNullOrEmpty(reason))
                        throw new ApplicationException(reason);
                }
            }

            var label = LabelType.CreateLabel(radiation);
            // reason is reset before each stage so a message from one stage does not carry into
            // the next.
            reason = string.Empty;
            if (avecValidation)
            {
                if (!ValidItem.IsValidObject(label, radiation.Ruleset, ref reason))
                    throw new ApplicationException(reason);
            }

            // The flux object is built from the label and the radiation and validated under the
            // same Ruleset as both.
            var flux = FluxRadiation.CreateFlux(label, radiation);

            reason = string.Empty;
            if (avecValidation)
            {
                if (!ValidItem.IsValidObject(flux, radiation.Ruleset, ref reason))
                {
                    TeleactesBusiness.GestionErreursEFR(radiation.CodeSages, ref reason);
                    if (!string.IsNullOrEmpty(reason))
                        throw new ApplicationException(reason);
                }
            }

            // Sérialise la radiation
            string strFlux;
            try
            {
                // Disposing the XmlWriter flushes it, and with CloseOutput left at its default of
                // false the MemoryStream stays open for the read below.
                using (var msFlux = new MemoryStream())
                {
                    var xmlWriterSettings = new XmlWriterSettings() { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Document, Encoding = encoding, OmitXmlDeclaration = false, Indent = true };

                    using (var xmlWriter = XmlWriter.Create(msFlux, xmlWriterSettings))
                    {
                        XmlWriteFluxRadiation(radiation, flux, xmlWriter);
                        // GetBuffer hands over the stream's whole underlying array, which can run
                        // past the length written so far.
                        SendCommon.DebugOut(msFlux.GetBuffer(), "flux non signé");
                    }
                    
                    using (var sr = new StreamReader(msFlux, encoding))
                    {
                        // The position is at the end after writing, so the stream is rewound
                        // before reading; the StreamReader detects and drops a byte order mark
                        // that the encoding may have written.
                        msFlux.Seek(0, SeekOrigin.Begin);
                        strFlux = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is traced and the exception rethrown with throw; so its original
                // stack trace is kept.
                System.Diagnostics.Trace.Write(ex.Message);
                throw;
            }
            return strFlux;
        }

        /// <summary>
        /// Picks the serializer from VersionCH; for any version other than 2008 or 2009 nothing is
        /// written.
        /// </summary>
        private static void XmlWriteFluxRadiation(ICodeSagesContainer radiation, FluxRadiation flux, XmlWriter xmlWriter)
        {
            if (radiation.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteFluxRadiation2008(flux, xmlWriter);
            else if (radiation.VersionCH == VersionProjet.Version2009)
                Serialisation2009.XmlWriteFluxRadiation2009(flux, xmlWriter);
        }

        /// <summary>
        /// Récupère la radiation pour l'affichage dans l'aperçu 
        /// </summary>
        /// <param name="radiation">Radiation à afficher</param>
        /// <returns>Renvoie le texte de la radiation à faire affichier</returns>
        public static string GetRadiation(RadiationHypothequaire radiation)
        {
            string reason = string.Empty;
            // Same action-field setup as GetUnsignedFlux, followed by validation of the radiation
            // alone, applied on every call and without GestionErreursEFR.
            radiation.Depot.ActionCH.Numero_action = "01";
            radiation.Depot.ActionCH.Reference_action = radiation.Titre.Trim().Length > 30 ? radiation.Titre.Substring(0, 30) : radiation.Titre.Trim();
            radiation.Depot.ActionCH.Type_action = Enum_Action_CH.W;

            if (!ValidItem.IsValidObject(radiation, radiation.Ruleset, ref reason))
                throw new ApplicationException(reason);

            string strRadiation;
            try
            {
                // The MemoryStream is created with an initial capacity of 99,999,999 bytes,
                // reserved before anything is written.
                using (MemoryStream msFlux = new MemoryStream(99999999))
                {
                    var xmlWriterSettings = new XmlWriterSettings() { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Document, Encoding = Encoding.UTF8, OmitXmlDeclaration = false, Indent = true };
                    using (var xmlWriter = XmlWriter.Create(msFlux, xmlWriterSettings))
                    {
                        XmlWriteRadiationDoc(radiation, xmlWriter);
                    }
                    using (StreamReader sr = new StreamReader(msFlux, Encoding.UTF8))
                    {
                        msFlux.Seek(0, SeekOrigin.Begin);
                        strRadiation = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.Message);
                throw;
            }

            return strRadiation;
        }

        /// <summary>
        /// Only Version2008 has a document serializer here; for other versions nothing is written
        /// to the writer.
        /// </summary>
        private static void XmlWriteRadiationDoc(RadiationHypothequaire radiation, XmlWriter xmlWriter)
        {
            if (radiation.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteRadiationDoc2008(radiation, xmlWriter);
        }
    }
}
