/*
 * Classifies the notary's signing card into an EtatSignature and checks XML flux against the
 * schema for a project version. The GetTypeSignature overloads build the state from the seal,
 * qualified-certificate and signature-image flags, and may fill the deed's conformity certificate
 * text along the way. CanSign turns a state into permission to sign, a refusal, or an
 * ApplicationException with a user message. Each validation method runs the 2007, 2008 or 2009
 * schema check in XMLHelper and then reads XMLHelper.ValidationErrors. GetCertificatOID supplies
 * the certificate OIDs to the Trusty2 path, or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

using Ralbenex.WinNotaires.Teleactes.Business.Depots;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.XML;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    public static class SignCommon
    {
        /// <summary>
        /// Trusty1 comes only from the VersionProjet overload, when OpenTrust is off and the card
        /// is not Trusty2 or the project predates Version2008; CanSign accepts it the same way it
        /// accepts a present seal.
        /// </summary>
        public enum EtatSignature { CertificatQualifieEtSceauPresent, CertificatQualifieEtSceauAbsent, CertificatNonQualifie, ImageSignatureAbsente, Trusty1 };

        /// <summary>
        /// Assumes the signature image is present and passes no certificate text, so this overload
        /// never returns ImageSignatureAbsente and never fills any text.
        /// </summary>
        public static EtatSignature GetTypeSignature(ITeleactable formalite, bool isSceauPresent, bool isCertificatQualifie)
        {
            return GetTypeSignature(formalite, isSceauPresent, isCertificatQualifie, true, null, false);
        }

        /// <summary>
        /// Passes no certificate text, so the result is computed without filling any certificate
        /// wording.
        /// </summary>
        public static EtatSignature GetTypeSignature(ITeleactable formalite, bool isSceauPresent, bool isCertificatQualifie, bool isImageSignaturePresent)
        {
            return GetTypeSignature(formalite, isSceauPresent, isCertificatQualifie, isImageSignaturePresent, null, false);
        }

        /// <summary>
        /// The image check comes first, so a missing image wins over every other flag: image false
        /// with seal and qualified certificate both true still gives ImageSignatureAbsente.
        /// </summary>
        public static EtatSignature GetTypeSignature(ITeleactable formalite, bool isSceauPresent, bool isCertificatQualifie, bool isImageSignaturePresent, ITexteCertificat texteActe, bool presenceFormalitePosterieure)
        {
            if (!isImageSignaturePresent)
                return EtatSignature.ImageSignatureAbsente;

            // A qualified certificate without a seal gives CertificatQualifieEtSceauAbsent. An
            // unqualified certificate gives CertificatNonQualifie, whether or not a seal is
            // present.
            if (isSceauPresent && isCertificatQualifie)
            {
                if (texteActe != null)
                {
                // With a null formalite, or one that is not a DepotActeVente, the cast yields null
                // and no text is filled, but the state is still CertificatQualifieEtSceauPresent.
                DepotActeVente depotActeVente = formalite as DepotActeVente;
                if (depotActeVente != null && depotActeVente.TypeDeDepot != TypeDepot.ActeRectificatif)
                    {
                    // When a later formality is present, the wording says the copy matches the
                    // minute as completed by a later mention. Otherwise the standard wording is
                    // used.
                    if (presenceFormalitePosterieure) // si depot en pris en compte de mention 2660-110/2665 ET depot 2300-110 possedant une formalité 265 (probleme en saisie)
                        texteActe.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
                    else // cas standard de signature s'il existe une iamge de sceau
                        texteActe.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
                    }
                }

                return EtatSignature.CertificatQualifieEtSceauPresent;
            }
            else if (!isSceauPresent && isCertificatQualifie)
                return EtatSignature.CertificatQualifieEtSceauAbsent;
            else
                return EtatSignature.CertificatNonQualifie;
        }

        /// <summary>
        /// The card's state for a signature that writes no image (a requisition's flux, a Perval deed), read as the filings'
        /// AddImageSceauAndSignature read it: the OpenTrust card, else TrustySign pack 2 from version 2008; else Trusty1.
        /// </summary>
        public static EtatSignature GetTypeSignature(VersionProjet version)
        {
            // GetGifImage fills both buffers by ref. The seal counts as present only when the call
            // returns true and the seal bytes are non-empty; the signature buffer is not read
            // here.
            byte[] sceau = null, signature = null;
            // OpenTrust is tested before the version, so on this path a pre-2008 project is still
            // classified and never yields Trusty1.
            if (Ralbenex.WinNotaires.Data.ParametresIni.OTActif)
                return GetTypeSignature(null, ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref sceau, ref signature) && sceau != null && sceau.Length > 0,
                    ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire());
            // For example, a Trusty2 card on a Version2007 project returns Trusty1 without reading
            // the card image.
            if (!ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() || version < VersionProjet.Version2008)
                return EtatSignature.Trusty1;
            // GetCertificatOID can return null when its resources are missing; that null is passed
            // straight to the qualification check.
            return GetTypeSignature(null, ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref sceau, ref signature) && sceau != null && sceau.Length > 0,
                ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(GetCertificatOID()));
        }

        /// <summary>
        /// Called only for a card with a qualified certificate but no seal, on a version earlier
        /// than 2009. Returning true lets signing proceed without a seal.
        /// </summary>
        public delegate bool SceauAbsentDelegate();
        /// <summary>
        /// Passes no certificate text, so accepting a card without a seal fills no wording.
        /// </summary>
        public static bool CanSign(SceauAbsentDelegate evt, EtatSignature etatSign, VersionProjet version)
        {
            // méthode conservée pour compatibilité maximum avec l'ancien mécanisme WinN 2007
            return CanSign(evt, etatSign, null, version);
        }

        public static bool CanSign(SceauAbsentDelegate evt, EtatSignature etatSign, ITexteCertificat texteActe, VersionProjet version)
        {
            // ImageSignatureAbsente and CertificatNonQualifie always throw. A present seal and
            // Trusty1 always allow signing. A missing seal depends on the version and the
            // callback, and any other value returns false.
            switch (etatSign)
            {
                case EtatSignature.ImageSignatureAbsente:
                    throw new ApplicationException("L'image de la signature est absente de votre carte.\r\nVeuillez mettre à jour votre carte à partir de SACRE, accessible depuis le portail notaires, et recommencer l'opération.");
                case EtatSignature.CertificatQualifieEtSceauPresent:
                    return true;
                case EtatSignature.CertificatQualifieEtSceauAbsent:
                    // From version 2009 on, a missing seal is fatal. Earlier versions ask the
                    // callback instead.
                    if (TeleactesCommon.VersionCHEqualOrIsGreaterThan2009(version))
                        throw new ApplicationException("L'image du sceau est absente de votre carte.\r\nVeuillez mettre à jour votre carte à partir de SACRE, accessible depuis le portail notaires, et recommencer l'opération.");
                    else if ((evt != null) && evt())
                    {
                        // Fills the standard certificate wording, the same text GetTypeSignature
                        // writes for a seal when there is no later formality.
                        if (texteActe != null)
                            texteActe.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
                        return true;
                    }
                    // Reached when evt is null or returns false, so a caller with no callback
                    // cannot sign without a seal.
                    return false;
                case EtatSignature.CertificatNonQualifie:
                    throw new ApplicationException("Votre certificat de signature n'est pas qualifié. La signature n'est pas autorisée.");
                case EtatSignature.Trusty1:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any version other than 2008 or 2009 is checked against the 2007 schema. Any validation
        /// error makes ValidationError throw.
        /// </summary>
        public static void ValidateWithSchemas(VersionProjet version, XmlDocument fluxDOM, string message)
        {
            if (version == VersionProjet.Version2008)
            {
                if (XMLHelper.ValidateWithSchema2008(fluxDOM).Count > 0)
                    ValidationError(message);
            }
            else if (version == VersionProjet.Version2009)
            {
                if (XMLHelper.ValidateWithSchema2009(fluxDOM).Count > 0)
                    ValidationError(message);
            }
            else
            {
                if (XMLHelper.ValidateWithSchema2007(fluxDOM).Count > 0)
                    ValidationError(message);
            }
        }

        /// <summary>
        /// Always throws. The message is the caller's text followed by one line per entry in
        /// XMLHelper.ValidationErrors.
        /// </summary>
        public static void ValidationError(string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            foreach (string error in XMLHelper.ValidationErrors)
            {
                sb.AppendLine(error);
            }

            throw new ApplicationException(sb.ToString());
        }

        /// <summary>
        /// Unlike the overload that takes a message, this one never throws; with no errors it
        /// returns an empty string.
        /// </summary>
        public static string ValidateWithSchemas(VersionProjet version, XmlDocument fluxDOM)
        {
            StringBuilder sb = new StringBuilder();
            ValidateWithSchemasList(version, fluxDOM);
            // The null test covers ValidationErrors being unset after validation; the overload
            // that takes a message iterates it without this test.
            if (XMLHelper.ValidationErrors != null && XMLHelper.ValidationErrors.Count > 0)
            {
                foreach (string error in XMLHelper.ValidationErrors)
                {
                    sb.AppendLine(error);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same version-to-schema choice as ValidateWithSchemas, but ignores each call's
        /// return value and returns XMLHelper.ValidationErrors as read after the check.
        /// </summary>
        public static List<string> ValidateWithSchemasList(VersionProjet version, XmlDocument fluxDOM)
        {
            if (version == VersionProjet.Version2008)
            {
                XMLHelper.ValidateWithSchema2008(fluxDOM);
            }
            else if (version == VersionProjet.Version2009)
            {
                XMLHelper.ValidateWithSchema2009(fluxDOM);
            }
            else
            {
                XMLHelper.ValidateWithSchema2007(fluxDOM);
            }
            return XMLHelper.ValidationErrors;
        }

        public static ZalsaRen.WinNotaires.Signature.CertificatOID GetCertificatOID()
        {
            // All five resource values are needed. If any one of them is null or empty, the method
            // returns null and no CertificatOID is built.
            string OIDExtension = WinnotRes.GetWinnotRessource("OIDExtension");
            string EvalOIDPrincipal = WinnotRes.GetWinnotRessource("EvalOIDPrincipal");
            string EvalOIDCertification = WinnotRes.GetWinnotRessource("EvalOIDCertification");
            string ProdOIDPrincipal = WinnotRes.GetWinnotRessource("ProdOIDPrincipal");
            string ProdOIDCertification = WinnotRes.GetWinnotRessource("ProdOIDCertification");

            // aucune resource trouvé permet de savoir si on est en double signature
            if (string.IsNullOrEmpty(OIDExtension) || string.IsNullOrEmpty(EvalOIDPrincipal) || string.IsNullOrEmpty(EvalOIDCertification) || string.IsNullOrEmpty(ProdOIDPrincipal) || string.IsNullOrEmpty(ProdOIDCertification))
                return null;

            return new ZalsaRen.WinNotaires.Signature.CertificatOID(OIDExtension, EvalOIDPrincipal, EvalOIDCertification, ProdOIDPrincipal, ProdOIDCertification);
        }
    }
}
