/*
 * Builds XML signature requests through the SDK, signs documents in enveloped or embedded form,
 * and verifies signed documents. The Teleacte entry points map their arguments to a profile value,
 * select the certificate for that profile, and pass both to SignDocument. Their string overloads
 * only convert to bytes through FileHelper, call the byte version, and convert the result back.
 * The forcePIN and forceLogin flags log out all tokens before signing. VerifySignatures reports
 * success and the subject DN of each signer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.opentrust.spi.sdk;
using System.Security.Cryptography;
using Ralbenex.Notaires.OpenTrust.Enums;

namespace Ralbenex.Notaires.OpenTrust.Helpers
{
    public static class SignatureHelper
    {
        public static byte[] SignDocumentTeleacteNotaire(
            byte[] doc,
            string signatureId,
            string targetNodeId,
            string ville,
            string codePostal,
            bool forcePIN)
        {
            // The profile value string is used twice: once to select the certificate and once as
            // the request's signature profile.
            string profileId = ProfileIds.SigRealTeacteNotaire.GetValueFromEnum();

            OtCertificate cert = CertificateHelper.SelectCertificate(profileId);

            return SignatureHelper.SignDocument(doc,
                profileId,
                signatureId,
                cert,
                targetNodeId,
                OtTypes.SigAttachType.SigAttachTypeEnveloped,
                ville,
                codePostal,
                forcePIN);
        }

        /// <summary>
        /// This is a string wrapper whose only work is the round trip through FileHelper around the
        /// byte overload.
        /// </summary>
        public static string SignDocumentTeleacteNotaire(
            string doc,
            string signatureId,
            string targetNodeId,
            string ville,
            string codePostal,
            bool forcePIN)
        {
            byte[] docB64 = FileHelper.ConvertStringToByteArray(doc);
            byte[] docSigned = SignatureHelper.SignDocumentTeleacteNotaire(docB64, signatureId, targetNodeId, ville, codePostal, forcePIN);

            return FileHelper.ConvertByteArrayToString(docSigned);
        }

        public static byte[] SignDocumentTeleacteCollaborateur(
            byte[] doc,
            string signatureId,
            string targetNodeId,
            string ville,
            string codePostal,
            bool forcePIN)
        {
            // The default profile is SigRealTeacte, and the id "sigFlux", in any letter case,
            // switches it to SigRealScellement.
            string profileId = ProfileIds.SigRealTeacte.GetValueFromEnum();
            // A null signatureId or targetNodeId throws NullReferenceException at these Equals
            // calls.
            if (signatureId.Equals("sigFlux", StringComparison.OrdinalIgnoreCase)) profileId = ProfileIds.SigRealScellement.GetValueFromEnum();

            // This check runs after the sigFlux one, so it wins. For example, signatureId
            // "SIGFLUX" with targetNodeId "EtatCivil" gives SigRealEtatCivil and an empty target
            // node.
            if (targetNodeId.Equals("etatcivil", StringComparison.OrdinalIgnoreCase))
            {
                targetNodeId = string.Empty;
                profileId = ProfileIds.SigRealEtatCivil.GetValueFromEnum();
            }

            OtCertificate cert = CertificateHelper.SelectCertificate(profileId);

            return SignatureHelper.SignDocument(doc,
                profileId,
                signatureId,
                cert,
                targetNodeId,
                OtTypes.SigAttachType.SigAttachTypeEnveloped,
                ville,
                codePostal,
                forcePIN);
        }

        public static string SignDocumentTeleacteCollaborateur(
            string doc,
            string signatureId,
            string targetNodeId,
            string ville,
            string codePostal,
            bool forcePIN)
        {
            byte[] docB64 = FileHelper.ConvertStringToByteArray(doc);
            byte[] docSigned = SignatureHelper.SignDocumentTeleacteCollaborateur(docB64, signatureId, targetNodeId, ville, codePostal, forcePIN);

            return FileHelper.ConvertByteArrayToString(docSigned);
        }

        /// <summary>
        /// Builds one enveloped or embedded request for the given profile, signer and target node,
        /// signs it into a buffer, and returns the signed bytes.
        /// </summary>
        public static byte[] SignDocument(byte[] doc, string profileId, string signatureId, OtCertificate cert, string targetNodeId, OtTypes.SigAttachType sigAttachType, string ville, string codePostal, bool forcePIN)
        {
            // utile pour la récupération des images avec forcePIN
            byte[] signedDoc = null;
            // The request and response live outside the delegate so they can be disposed after it
            // returns.
            OtXmlSignatureRequest request = null;
            OtSignatureResponse response = null;

            try
            {
               OTExceptions.TryCatchOTExceptions(delegate
               {
                    request = OtSignatureRequestFactory.getXmlSignatureRequest();

                    request.setSignatureProfile(profileId);

                    request.setSignatureAttachType(sigAttachType);

                    request.setSigner(cert);

                    // The document is added against targetNodeId, which the Collaborateur path may
                    // have set to empty.
                    request.addInputDocByBuffer(null, targetNodeId, doc);

                    request.setSignatureId(signatureId);

                    // fix sur les versions 5.2
                    // si on ne met pas setClaimedRole, la signature crée une 4ème node<SignerRole/> avec une seule node <ClaimedRole/>
                    // signature invalide sur le serveur BHUB
                    request.setSignatureLocation(ville, null, codePostal, @"FRANCE");

                    // The logout happens after the request is built but before signToBuffer, so
                    // signing runs with no token logged in.
                    if (forcePIN) SessionHelper.ReleaseSession();


                    // fix pour OpenTrust 5.2
                    // si l'on passe par une verscion de l'api Opentrust 5.2
                    // la claimed role est souvent invalide
                    request.setClaimedRole(CertificateHelper.IsNotaire(cert) ? "Notaire" : "Collaborateur");
                    // The claimed role depends on the certificate, either "Notaire" or
                    // "Collaborateur".
                    Log.SignatureLogger.Debug("SignDocument - request.setClaimedRole");


                    unsafe
                    {
                        // The SDK fills this native pointer. Its bytes are copied to a managed
                        // array before free, and after free the pointer is set to null so it
                        // cannot be used again.
                        byte* ppSignedDocument = null;
                        response = request.signToBuffer(ref ppSignedDocument);
                        Log.SignatureLogger.Debug("SignDocument - request.signToBuffer (1er essai) ...");
                        signedDoc = OtSpiApi.copyBytePtrToByteArray(ppSignedDocument);
                        OtSpiApi.free(ppSignedDocument);
                        ppSignedDocument = null;
                    }

                    Log.SignatureLogger.Debug(@"Signature " + signatureId + @" générée avec succès");
                    // The response detail is read only to log the verification time.
                    OtProcessedSignatureDetail detail = response.getProcessedSignatureDetail();
                    DateTime signTime = detail.getVerificationTime();
                    Log.SignatureLogger.Debug(@"Date de signature = " + signTime);
                });
            }
            catch (OTException te)
            {
                Log.SignatureLogger.Error(@"Erreur de signature", te);
                // The OTException is logged and then rethrown as a plain Exception that keeps it
                // as the inner exception.
                throw new Exception(@"Erreur de signature", te);
            }
            if (request != null) request.Dispose();
            if (response != null) response.Dispose();
            return signedDoc;
        }

        /// <summary>
        /// Signs a text flux as an embedded XML signature with a fixed template id and signature id
        /// and a fixed "Collaborateur" role, and returns the signed bytes.
        /// </summary>
        public static byte[] SignWithPolicy(string profileId,
            string ville,
            string codePostal,
            string pays,
            string flux,
            bool forceLogin)
        {
            byte[] signedDoc = null;

            Log.SignatureLogger.Info(@"SignWithPolicy :");
            Log.SignatureLogger.Info(@"     profileId " + profileId);
            Log.SignatureLogger.Info(@"     ville= " + ville);
            Log.SignatureLogger.Info(@"     codePostal= " + codePostal);
            Log.SignatureLogger.Info(@"     pays=" + pays);
            Log.SignatureLogger.Debug(@"     flux = " + flux);

            OTExceptions.TryCatchOTExceptions(delegate
            {
                unsafe
                {
                    byte* ppSignedDocument = null;
                    // With forceLogin, tokens are logged out here and again just before signing.
                    if (forceLogin) SessionHelper.ReleaseSession();
                    // The using block disposes the request when the block exits, whether or not an
                    // exception is thrown.
                    using (OtXmlSignatureRequest request = OtSignatureRequestFactory.getXmlSignatureRequest())
                    {
                        // The certificate is looked up with the same profile string the request is
                        // given.
                        OtCertificate cert = CertificateHelper.SelectCertificate(profileId);
                        request.setSignatureProfile(profileId);
                        request.setSignatureAttachType(OtTypes.SigAttachType.SigAttachTypeEmbedded);
                        // Il est nécessaire de spécifier le rôle du signataire pour la signature au format XML
                        request.setClaimedRole(@"Collaborateur");

                        request.setSigner(cert);
                        // The flux is encoded as UTF-8 and passed as the template input document.
                        byte[] buffer = Encoding.UTF8.GetBytes(flux);

                        // identifiant du template
                        // Il est de la responsabilité de l’application appelante de faire en sorte que cet identifiant unique permette d’associer le document XML à la signature contenue dans le même document.
                        string templateId = @"ECAASE_CLERC_NI_2010";
                        Log.SignatureLogger.Debug(@"     templateId = ECAASE_CLERC_NI_2010");
                        request.addTmplInputDocByBuffer(null, templateId, buffer);

                        string signatureId = @"ECAASE_CLERC_NI_2010";
                        Log.SignatureLogger.Debug(@"     signatureId = ECAASE_CLERC_NI_2010");
                        request.setSignatureId(signatureId);

                        request.setSignatureLocation(ville, null, codePostal, pays);

                        if (forceLogin) OtSpiApi.logoutAllTokens();

                        // The native buffer is copied and freed inside the using, before the
                        // response is disposed.
                        using (OtSignatureResponse response = request.signToBuffer(ref ppSignedDocument))
                        {
                            signedDoc = OtSpiApi.copyBytePtrToByteArray(ppSignedDocument);
                            OtSpiApi.free(ppSignedDocument);
                            ppSignedDocument = null;

                            OtProcessedSignatureDetail detail = response.getProcessedSignatureDetail();

                            Log.SignatureLogger.Info("SignWithPolicy effectué avec succès");
                            DateTime signTime = detail.getVerificationTime();
                            Log.SignatureLogger.Info(@"Date de signature = " + signTime);
                        }
                    }
                }
            });
            // If the delegate did not reach the copy, this is still null.
            return signedDoc;
        }

        /// <summary>
        /// This overload drops the DN list and keeps only the boolean.
        /// </summary>
        public static bool VerifySignatures(string docSigned)
        {
            List<string> dns;
            byte[] docB64 = FileHelper.ConvertStringToByteArray(docSigned);

            return SignatureHelper.VerifySignatures(docB64, out dns);
        }

        public static bool VerifySignatures(string docSigned, out List<string> dns)
        {
            byte[] docB64 = FileHelper.ConvertStringToByteArray(docSigned);

            return SignatureHelper.VerifySignatures(docB64, out dns);
        }

        /// <summary>
        /// Checks every signature in the document with the profile that extracts DNs, and returns
        /// true when the SDK reports success.
        /// </summary>
        public static bool VerifySignatures(byte[] docSigned, out List<string> dns)
        {
            // dns is set before any SDK call, so a failed check returns false with an empty list
            // and not null.
            dns = new List<string>();

            OtXmlSignatureRequest request = OtSignatureRequestFactory.getXmlSignatureRequest();
            request.setSignatureProfile(ProfileIds.SigRealTeacteExraitDN.GetValueFromEnum());
            request.setSignatureAttachType(OtTypes.SigAttachType.SigAttachTypeEnveloped);
            request.addInputDocByBuffer(null, docSigned);
            OtSignatureResponse response = request.verify();
            if (!response.isResultSuccess())
            {
                Log.SignatureLogger.Debug(@"Vérification signature : Signature compromise");
                return false;
            }
            else
            {
                // On récupère les informations de signature pour connaitre l’identité du ou des signataires.
                OtProcessedSignatureDetail[] processedSignatureDetailTab = response.getProcessedSignatureDetails();
                // One DN is added for each processed signature, in the SDK's order. For example,
                // two signatures give two DNs.
                for (int i = 0; i < processedSignatureDetailTab.Length; i++)
                {
                    OtCertificateInfo signerIdentity = processedSignatureDetailTab[i].getSignerIdentity();
                    dns.Add(signerIdentity.getSubjectDN());
                    Log.SignatureLogger.Debug(@"Vérification signature, DN : " + signerIdentity.getSubjectDN());
                }
                return true;
            }
        }
    }
}
