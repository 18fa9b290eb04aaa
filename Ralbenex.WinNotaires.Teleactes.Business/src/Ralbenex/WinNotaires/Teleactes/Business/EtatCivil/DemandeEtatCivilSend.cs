namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Xml;
    using Ralbenex.WinNotaires.Data;
    using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;
    using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf;
    using Ralbenex.WinNotaires.Teleactes.Business.Historique;
    using Ralbenex.WinNotaires.Teleactes.Business.Serialisation.EtatCivil;
    using Ralbenex.WinNotaires.Teleactes.Common.XML;
    using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil;
    using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
    using static Ralbenex.Common.LogWinnot.Log;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Common;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using ZalsaRen.WinNotaires.Planete.Services;
    using Ralbenex.GALRONEX.Common.SacreUserParser;

    public static class DemandeEtatCivilSend
    {
        public static bool SignerDemande(DemandeEtatCivil demandeEtatCivil)
        {
            if (demandeEtatCivil == null)
                return false;

            bool status = false;
            SacreUserNumber userNumber = null;
            string dnAnalyseKernel = string.Empty; 
            
            // The signature requires the smart-card service; when it is off, an exception is
            // thrown instead of returning false.
            if (ParametresIni.OTActif)
            {
                try
                {
                    // A card read failure is only logged; the empty DN then makes the method
                    // return false without signing.
                    userNumber = Helper.GetInformationsFromCurrentCarte();
                    if (userNumber != null)
                        dnAnalyseKernel = userNumber.Numero;
                }
                catch (Exception exHelper)
                {
                    userNumber = null;
                    dnAnalyseKernel = string.Empty;
                    ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.SignerDemande Helper.GetInformationsFromCurrentCarte : ", exHelper);
                }
            }
            else
            {
                userNumber = null;
                WinnotIniLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.SignerDemande : OPEN TRUST PAS ACTIF");
                throw new ApplicationException("OpenTrust doit être actif pour le projet Etat Civil");
            }
            bool dnAuthorised = false;
            //DN de l'analyse KERNEL
            if (!string.IsNullOrEmpty(dnAnalyseKernel))
            {
                // A DN that is not authorised for this service is still accepted when the current
                // user's role is notary; errors while reading the role leave it refused.
                dnAuthorised = EtatcivilDroitBase.IsDnUserautorisedForEtatCivil(dnAnalyseKernel);
                if (!dnAuthorised)
                {
                    try
                    {
                        var helper = new Helper();
                        if (helper.getUserRole() == Helper.userRoleEnum.notaire)
                            dnAuthorised = true;
                        helper = null;
                    }
                    catch { }
                }
                if (dnAuthorised)
                {
                    if (Helper.IsAuthorisedUser())
                    {
                        if (EtatcivilParam.Current.StatutCgu == EnumStatutCgu.AConsenti)
                        {
                            // Cleared first so that a failure below never leaves an earlier
                            // signature on the request.
                            demandeEtatCivil.FluxSigne = string.Empty;
                            //1. creation du flux non signé EtatCivil en mode string en utf8
                            var flux = GetUnsignedFlux(demandeEtatCivil, userNumber);

                            // les messages sont aussi renseignés en cas d'erreur
                            demandeEtatCivil.Message_Enveloppe_Demande = SetMessage_Enveloppe_Demande(demandeEtatCivil);

                            // Saves the flux in a debug copy before signing, so it can be checked
                            // even when validation fails afterwards.
                            DemandeEtatCivil.SauveDebugFlux(demandeEtatCivil, "AvantSignature");

                            // fluxDom : XmlDocument non signé pour validation
                            var fluxDom = new XmlDocument();
                            // A null resolver stops external entities and DTDs from being fetched
                            // while parsing.
                            fluxDom.XmlResolver = null;
                              fluxDom.LoadXml(flux);
                            // The unsigned flux is checked against the V0 or V1 schema; any error
                            // throws an ApplicationException listing the messages.
                            ValidateWithSchemas(demandeEtatCivil, fluxDom);

                            // la version d'entête n'est pas toujours renseignée avant validation
                            var VersionXML = demandeEtatCivil.Message_Enveloppe_Demande.ToXmlString();
                            // The same document is reused: the envelope replaces the flux and is
                            // checked against the V2 or V3 schema.
                            fluxDom.LoadXml(VersionXML);
                            ValidateWithSchemas(demandeEtatCivil.Message_Enveloppe_Demande, fluxDom);

                            var signatureCollaborateur = string.Empty;
                            var idEnveloppe = "sigFlux";
                            var nomEnveloppeParent = "etatCivil";

                            // The collaborator signature is embedded in the "etatCivil" element
                            // under the id "sigFlux", together with the office's city and postal
                            // code.
                            signatureCollaborateur = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(flux, nomEnveloppeParent, idEnveloppe, ZalsaRen.WinNotaires.Business.Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude, 1);
                            demandeEtatCivil.FluxSigne = signatureCollaborateur;

                            #region Esign happy path code
                            // An empty signature result leaves the request unsigned and unsaved,
                            // and the method returns false.
                            if (!String.IsNullOrEmpty(demandeEtatCivil.FluxSigne))
                            {
                                status = true;
                                DemandeEtatCivil.MajBDDFromEvenement(demandeEtatCivil);
                                demandeEtatCivil.DateSignature = DateTime.Now;
                                demandeEtatCivil.Etat = EtatEtatCivil.DemandeSigne;

                                // After signing, the request header identifier wins: it is copied
                                // onto the envelope so that the check in SendV5 passes.
                                if (demandeEtatCivil.Entete.IdDemande != demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande)
                                {
                                    GlobalLogger.Info("Problème technique : résolution après signature l'identifiant_demande n'est pas identique- correction sur entete (AV) " + demandeEtatCivil.Entete.IdDemande + "    " +
                                                    demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande);
                                    demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande = demandeEtatCivil.Entete.IdDemande;
                                     GlobalLogger.Info("Problème technique : résolution après signature l'identifiant_demande n'est pas identique- correction sur entete (AP) " + demandeEtatCivil.Entete.IdDemande + "    " +
                                                    demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande);
                                }
                                demandeEtatCivil.Save();
                                GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.SignerDemande : Demande etat civil signee");
                            }
                            #endregion Esign happy path code
                        }
                        else
                        {
                            GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.SignerDemande les statuts de l'étude ne permettent pas la signature de la demande n° " + demandeEtatCivil.Numero.ToString());
                            throw new ApplicationException("Vous devez avoir accepté les CGU pour signer une demande Etat Civil");
                        }
                    }
                    else
                    {
                        var invalidOperation = new InvalidOperationException("Cette opération n'est pas autorisée.");
                        ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.SignerDemande IsAuthorisedUser: Cette opération n'est pas autorisée.", invalidOperation);
                        throw invalidOperation;
                    }
                }
            }

            // Returns false without an exception when the card gave no DN or the DN is not
            // authorised.
            userNumber = null;
            return status;
        }

        /// <summary>
        /// Validation Xsd:Xml
        /// </summary>
        /// <param name="demande"></param>
        /// <param name="fluxDOM"></param>
        private static void ValidateWithSchemas(Message_Enveloppe_Demande demande, XmlDocument fluxDOM)
        {
            // The envelope only carries V2 or V3; anything other than V2 is validated as V3.
            if (demande.Entete.VersionFormat == EnumVersionFormat.A5Enveloppe)
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A5Enveloppe).Count > 0)
                    ValidationError();
            }
            else
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A4Enveloppe).Count > 0)
                    ValidationError();
            }
        }

        /// <summary>
        /// Same check as ValidateWithSchemas, but returns the errors as text, each preceded by a
        /// line break, and an empty string when valid.
        /// </summary>
        public static string iSValidateWithSchemas(DemandeEtatCivil demande, XmlDocument fluxDOM)
        {
            string returned = string.Empty;
            if (demande.VersionEtatCivil == EnumVersionFormat.A5Demande)
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A5Demande).Count > 0)

                    foreach (string message in XMLHelper.ValidationErrors)
                    {
                        returned = returned+Environment.NewLine + message;
                    }
            }
            else
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A4Demande).Count > 0)
                    foreach (string message in XMLHelper.ValidationErrors)
                    {
                        returned = returned + Environment.NewLine + message;
                    }
            }
            return returned;
        }

        public static void ValidateWithSchemas(DemandeEtatCivil demande, XmlDocument fluxDOM)
        {
            if (demande.VersionEtatCivil == EnumVersionFormat.A5Demande)
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A5Demande).Count > 0)
                    ValidationError();
            }
            else
            {
                if (XMLHelper.ValidateWithSchemaEtatCivil(fluxDOM, EnumVersionFormat.A4Demande).Count > 0)
                    ValidationError();

            }
        }

        /// <summary>
        /// Reads the errors left by the last XMLHelper validation, so it must be called straight
        /// after that validation.
        /// </summary>
        private static void ValidationError()
        {
            var builder = new StringBuilder();
            builder.AppendLine("La demande d'etat civil comporte des informations non valides.");
            foreach (string message in XMLHelper.ValidationErrors)
            {
                builder.AppendLine(message);
            }
            var error = new ApplicationException(builder.ToString());
            ExceptionLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ValidationError : " + builder.ToString(), error);
            throw error;
        }

        /// <summary>
        /// Envoi de la demande etat civil via BOEING
        /// </summary>
        /// <param name="demandeEtatCivil">la DemandeEtatCivil à envoyée via BOEING</param>
        /// <returns></returns>
        public static string Send(DemandeEtatCivil demandeEtatCivil)
        {
            var returned = string.Empty;
            var conversationId = string.Empty;
            // on utilise le ConversationId de la DemandeEtatCivil pour le renvoi
            if (!string.IsNullOrEmpty(demandeEtatCivil.ConversationId))
                conversationId = demandeEtatCivil.ConversationId;

            var helper = new Helper();

            // attribution de l'identifiant conversation généré par helper pour l'envoi d'une nouvelle demande etat civil.
            if (string.IsNullOrEmpty(conversationId.Trim()))
            {
                conversationId = helper.getNewConversationID(VersionProjet.Native100);
                demandeEtatCivil.ConversationId = conversationId;
            }

            // on sauvegarde la demande pour enregistrer le conversationId.
            if (demandeEtatCivil.Save())
            {
                returned = Send(demandeEtatCivil, conversationId);
            }

            return returned;
        }

        /// <summary>
        /// Envoi de l'état civil via BOEING
        /// </summary>
        /// <param name="demandeEtatCivil">demande d'état civil à envoyer</param>
        /// <returns></returns>
        private static string Send(DemandeEtatCivil demandeEtatCivil, string conversationID)
        {
            // Every version currently goes through SendV5.
            switch (demandeEtatCivil.VersionEtatCivil)
            {
                case EnumVersionFormat.A5Demande:
                    return SendV5(demandeEtatCivil, conversationID);
                case EnumVersionFormat.A4Demande:
                    return SendV5(demandeEtatCivil, conversationID);
                default:
                    return SendV5(demandeEtatCivil, conversationID);
            }
        }

        /// <summary>
        /// Méthode d'envoi d'une demande etat civil avec la version V5 de l'API
        /// </summary>
        /// <param name="demandeEtatCivil">demande etat civil</param>
        /// <param name="conversationID">indenfiant de la conversation</param>
        /// <returns></returns>
        private static string SendV5(DemandeEtatCivil demandeEtatCivil, string conversationID)
        {
            if (demandeEtatCivil == null)
                throw new ArgumentNullException(typeof(DemandeEtatCivil).ToString());
            string fluxSigne = demandeEtatCivil.FluxSigne;

            // Mise en forme de la demande pour l'envoi
            var fluxEtatCivil = demandeEtatCivil.Message_Enveloppe_Demande.ToXmlString();
            // The identifiers in the request header and in the envelope header must match before
            // sending; on a mismatch the request is saved in an error state and the caller has to
            // retry.
            if (demandeEtatCivil.Entete.IdDemande != demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande)
            {
                GlobalLogger.Info("Problème technique : Réessayer à nouveau l'opération - L'identifiant_demande n'est pas identique " + demandeEtatCivil.Entete.IdDemande + "    " +
                                demandeEtatCivil.Message_Enveloppe_Demande.Entete.IdDemande);
                demandeEtatCivil.Etat = EtatEtatCivil.EnErreurEnvoi;
                demandeEtatCivil.Save();
                throw new ApplicationException("Problème technique : Réessayer à nouveau l'opération - L'identifiant_demande n'est pas identique");
            }

            // Contrôle d'une demande identique déjà en cours
            string lnDuplicatedNumerDoc = string.Empty;
            // Refuses to send while an identical request (same client, act type, file and act) is
            // still in progress; lnDuplicatedNumerDoc receives the file(s) to show in the message.
            bool ldDuplicated = DemandeEtatCivilControleur.IsDemandeExistanteEncours(demandeEtatCivil.NumeroClient, demandeEtatCivil.QualificationDemande.TypeActe, demandeEtatCivil.NumeroDossier, demandeEtatCivil.NumeroActe, true, ref lnDuplicatedNumerDoc);
            if (ldDuplicated)
                throw new ApplicationException("Une demande identique a été envoyée et est en cours de traitement pour cette personne ou ce couple dans le dossier suivant : " + Environment.NewLine + lnDuplicatedNumerDoc + Environment.NewLine + "Il n'est pas possible d'envoyer une nouvelle demande avec les mêmes informations");

            XmlDocument docEnvSigne = new XmlDocument();
            docEnvSigne.XmlResolver = null;
            // Loading the signed flux fails with an XmlException before anything is sent if
            // FluxSigne is empty or not well formed.
            docEnvSigne.LoadXml(fluxSigne);

            XmlDocument docIdentitesUniques = new XmlDocument();
            docIdentitesUniques.XmlResolver = null;
            docIdentitesUniques.LoadXml(fluxEtatCivil);
            // The envelope is validated against the V2 or V3 schema chosen by its own header
            // version, not by VersionEtatCivil.
            ValidateWithSchemas(demandeEtatCivil.Message_Enveloppe_Demande, docIdentitesUniques);

            string errorCode = string.Empty;
            string errorMessage = string.Empty;
            string messagePlaneteID = string.Empty;
            string reference = "";
            string apiualisateurID = string.Empty;
            string sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_SSII_V2";
            // V0 requests pick the recipient and mapping reference from the act type; separation
            // and divorce go to "scec" and reuse the marriage and death references. Types with no
            // case keep "satellite_etatcivil" and the default SSII_V2 reference.
            if (demandeEtatCivil.VersionEtatCivil == EnumVersionFormat.A5Demande)
            {
                apiualisateurID = "satellite_etatcivil";

                switch (demandeEtatCivil.QualificationDemande.TypeActe)
                {
                    case TypeActeEC.VAN:
                        sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_VAN_SSII_V5";
                        break;
                    case TypeActeEC.VAM:
                        sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_VAM_SSII_V5";
                        break;
                    case TypeActeEC.VAD:
                        sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_VAD_SSII_V5";
                        break;
#if TYPES_ACTE_V0 // separation, divorce and the other V0 act types are not in TypeActeEC (COMEDEC 0.5a/0.4a)
                    case TypeActeEC.EtatCivilSeparation:
                        apiualisateurID = "scec";
                        sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_VAM_SSII_V5";
                        break;
                    case TypeActeEC.EtatCivilDivorce:
                        apiualisateurID = "scec";
                        sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_VAD_SSII_V5";
                        break;
                    case TypeActeEC.EtatCivilLivretDeFamille:
                    case TypeActeEC.EtatCivilDitPossActeNP:
                    case TypeActeEC.EtatCivilRATTaq:
                        break;
#endif
                }

                // V0 trims the document number used as the reference; the other branch uses it as
                // is.
                reference = demandeEtatCivil.NumeroDocument.ToString().Trim();
            }
            else
            {
                apiualisateurID = "scec";
                sUserIdAppliMappingReference = "ETATCIVIL_DEMANDE_SSII_V1";
                reference = demandeEtatCivil.NumeroDocument.ToString();
            }

            Helper.PlaneteException pex = null;
            bool isBoeingSendFailed = false;
            #region sendPlanete
            try
            {
                DateTime dateEnvoi;
                var helper = new Helper();
                // Sends the signed flux as the main content and the unsigned envelope as the first
                // attachment; the second attachment slot is left empty.
                messagePlaneteID = helper.send(reference, apiualisateurID, sUserIdAppliMappingReference, "demande", fluxSigne, EnumContentType.textxmlcharsetUTF8,
                                    "enveloppeDemande", fluxEtatCivil, EnumContentType.textxmlcharsetUTF8, //contenu joint 1
                                    "", null, EnumContentType.textxmlcharsetUTF8, //contenu joint 2
                                    out dateEnvoi, conversationID, ZalsaRen.WinNotaires.Common.Teleactes.VersionProjet.Native100);
                Debug.WriteLine(string.Format("Message envoyé avec succès.{0}{1}", Environment.NewLine, messagePlaneteID));
            }
            catch (Helper.PlaneteException sslEx)
            {
                isBoeingSendFailed = true;
                errorCode = sslEx.PlaneteErrorCode;
                errorMessage = sslEx.PlaneteErrorMessage;
                pex = sslEx;
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.Send : messagePlaneteID = " + errorMessage);
                Debug.WriteLine(string.Format("Message envoyé sans succès.{0} {1} {2}", Environment.NewLine, errorCode, errorMessage));
            }
            #endregion

            // Proceeds when the send succeeded, or when it failed with code "240" or "250"; any
            // other error code skips history and state updates and is rethrown below.
            if (!(isBoeingSendFailed && errorCode != "240") || errorCode == "250")
            {
                // For "240" and "250" the code itself stands in as the message identifier, so the
                // history rows and ReferencePlanete carry it instead of a real identifier.
                if (errorCode == "240" || errorCode == "250")
                {
                    if (errorCode == "240")
                        messagePlaneteID = "240";
                    else
                        messagePlaneteID = "250";
                    int recuParsee;
                    // TryParse cannot fail here since errorCode is "240" or "250"; recuParsee ends
                    // up 240 or 250.
                    Int32.TryParse(errorCode, out recuParsee);
                    ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.EtatCivil), (int)demandeEtatCivil.NumeroDocument, messagePlaneteID,
                                         ((int)ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeEtatCivilEnvoyeeErreur).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)demandeEtatCivil.NumeroActe,
                                         (int)demandeEtatCivil.NumeroDossier, recuParsee, errorMessage, ParametresIni.DernierConnecte, "");
                }

                // The signed flux and the unsigned envelope are each written to history; the
                // envelope entry is told apart by the "_env" suffix on the message identifier.
                HistoriseSend(demandeEtatCivil, fluxSigne, errorCode, errorMessage, messagePlaneteID);
                HistoriseSend(demandeEtatCivil, fluxEtatCivil, errorCode, errorMessage, messagePlaneteID + "_env");

                // "250" marks the request as rejected with unknown handling and leaves DateEnvoi
                // and ReferencePlanete unchanged; success and "240" mark it as transmitted.
                if (errorCode != "250")
                {
                    // Mise à jour des données EtatCivil
                    demandeEtatCivil.DateEnvoi = DateTime.Now;
                    demandeEtatCivil.Etat = EtatEtatCivil.EnvoyeeEnCoursDeTraitement;
                    demandeEtatCivil.ReferencePlanete = messagePlaneteID;
                }
                else
                {
                    demandeEtatCivil.Etat = EtatEtatCivil.DemandeRejetee;
                }
                demandeEtatCivil.Save();
            }

            // A "240" failure is swallowed and "240" is returned as if it were an identifier;
            // every other failure is rethrown after any state changes above.
            if (pex != null && errorCode != "240")
            {
                // gestion de la limite 100 pour envoi sécurisé
                throw pex;
            }

            return messagePlaneteID;
        }

        /// <summary>
        /// Méthode d'envoi d'une demande etat civil avec la version V4 de l'API
        /// </summary>
        /// <param name="demandeEtatCivil">demande etat civil</param>
        /// <param name="conversationID">indenfiant de la conversation</param>
        /// <returns></returns>
        private static string SendV4(DemandeEtatCivil demandeEtatCivil, string conversationID)
        {
            string apiualisateurID = "scec";

            string planeteMessageId = string.Empty;
            return planeteMessageId;
        }

        /// <summary>
        /// Méthode permettant de récuperer le flux non signé à partir d'une demandeEtatCivil
        /// </summary>
        /// <param name="demandeEtatCivil">la demande etat civil</param>
        /// <returns>le flux non signé de la demande</returns>
        public static string GetUnsignedFlux(DemandeEtatCivil demandeEtatCivil)
        {
            return GetUnsignedFlux(demandeEtatCivil, null); 
        }

        public static string GetUnsignedFlux(DemandeEtatCivil demandeEtatCivil, SacreUserNumber sacreAnalizer)
        {
            var flux = string.Empty;
            var encoding = Encoding.UTF8;

            //1. serialisation du flux OK
            FluxEtatCivil fluxEtatCivil = FluxEtatCivil.CreateFluxDemandeEtatCivil(demandeEtatCivil);

            #region OpenTrust certificat
            if (sacreAnalizer != null)
            {
                fluxEtatCivil.DemandeEtatCivil.Demandeur.Identifiant = sacreAnalizer.Numero;
                if (sacreAnalizer.IsNotaire == true)
                {
                    fluxEtatCivil.DemandeEtatCivil.Demandeur.Nom = sacreAnalizer.Nom.Replace("_", "").Replace('-', ' ') + " -";
                }
                else
                    fluxEtatCivil.DemandeEtatCivil.Demandeur.Nom = DemandeEtatCivil.ImportNotaireFromDossier(demandeEtatCivil.NumeroDossier).Replace('-', ' ') + " -"
                      + sacreAnalizer.Nom.Replace("_", "").Replace('-', ' ');
            }
            #endregion

            flux = string.Empty;
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.CheckCharacters = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    settings.Encoding = encoding;
                    settings.OmitXmlDeclaration = false;
                    settings.Indent = true;

                    using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                    {
                        XmlWriteFluxDemandeEtatCivil(fluxEtatCivil, xmlWriter);
                        // GetBuffer returns the whole internal buffer, which can run past the
                        // written data, and the writer may not be flushed yet at this point.
                        SendCommon.DebugOut(memoryStream.GetBuffer(), "flux non signé");
                    }

                    // The reader is built with UTF-8, but the byte order mark written by XmlWriter
                    // is still detected and skipped. The result is the XML text with a
                    // declaration, indented.
                    using (StreamReader reader = new StreamReader(memoryStream, encoding))
                    {
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        flux = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
                throw;
            }

            return flux;
        }

        private static void XmlWriteFluxDemandeEtatCivil(FluxEtatCivil flux, XmlWriter xmlWriter)
        {
            // V0 and V2 headers are written with the V5 serialiser; any other version with V4.
            if (flux.DemandeEtatCivil.Entete.VersionFormat == EnumVersionFormat.A5Demande || flux.DemandeEtatCivil.Entete.VersionFormat == EnumVersionFormat.A5Enveloppe)
                SerialisationEtatCivilV5.XmlWriteFlux(flux, xmlWriter);
            else
                SerialisationEtatCivilV4.XmlWriteFlux(flux, xmlWriter);
        }

        /// <summary>
        /// ContexteDemande is "dossier-acte-document-compte"; an empty account number becomes "0",
        /// for example "12-3-45-0".
        /// </summary>
        private static EnteteDemande CreateEnteteDemande(DemandeEtatCivil demandeEtatCivil)
        {
            var entete = new EnteteDemande();
            entete.VersionFormat = demandeEtatCivil.VersionEtatCivil;
            entete.IdSysteme = "NOT";
            entete.LibSysteme = "SYS-NOTAIRE";
            var numeroCompteComptable = demandeEtatCivil.NumeroCompteComptable.Trim();
            if (string.IsNullOrEmpty(numeroCompteComptable))
                numeroCompteComptable = "0";
            entete.ContexteDemande = demandeEtatCivil.NumeroDossier.ToString().Trim()
                        + "-" + demandeEtatCivil.NumeroActe.ToString().Trim()
                        + "-" + demandeEtatCivil.NumeroDocument.ToString().Trim()
                        + "-" + numeroCompteComptable;

            entete.IdDemande = SetIdentifiantSysteme(demandeEtatCivil);
            entete.Horodatage = DateTime.Now;
            return entete;
        }

        public static Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Message_Enveloppe_Demande SetMessage_Enveloppe_Demande(DemandeEtatCivil ret)
        {
            if (ret == null)
                return null;

            if (ret.Message_Enveloppe_Demande == null)
                ret.Message_Enveloppe_Demande = new Common.EtatCivil.Message_Enveloppe_Demande();
            ret.Message_Enveloppe_Demande.Entete.ContexteDemande = ret.Entete.ContexteDemande;
            ret.Message_Enveloppe_Demande.Entete.Horodatage = ret.Entete.Horodatage;
            ret.Message_Enveloppe_Demande.Entete.IdDemande = ret.Entete.IdDemande;
            ret.Message_Enveloppe_Demande.Entete.LibSysteme = ret.Entete.LibSysteme;
            // V1 or V3 requests get a V3 envelope; every other version gets V2.
            if (ret.Entete.VersionFormat == EnumVersionFormat.A4Demande || ret.Entete.VersionFormat == EnumVersionFormat.A4Enveloppe)
                ret.Message_Enveloppe_Demande.Entete.VersionFormat = EnumVersionFormat.A4Enveloppe;
            else
                ret.Message_Enveloppe_Demande.Entete.VersionFormat = EnumVersionFormat.A5Enveloppe;

            if (ret.Message_Enveloppe_Demande.CriteresRoutageDemande == null)
                ret.Message_Enveloppe_Demande.CriteresRoutageDemande = new Common.EtatCivil.CriteresRoutageDemande();
            switch (ret.QualificationDemande.TypeActe)
            {

                case TypeActeEC.VAN:
                    // Only V0 birth requests send the full place of birth for routing; later
                    // versions send the trimmed country only, plus the date.
                    if (ret.Version == EnumVersionFormat.A5Demande.ToString())
                    {
                        ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Pays = ret.TitulairePrincipal.Libelle_paysNaissance;
                        ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Code_Commune = ret.TitulairePrincipal.Code_communeNaissance;
                        ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Departement = ret.TitulairePrincipal.DepartementNaissance;
                        ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Commune = ret.TitulairePrincipal.Libelle_communeNaissance;
                    }
                    else
                    {
                        ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Pays = ret.TitulairePrincipal.Libelle_paysNaissance.Trim();
                    }
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Jour = ret.TitulairePrincipal.JourNaissance;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Mois = ret.TitulairePrincipal.MoisNaissance;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Annee = ret.TitulairePrincipal.AnneeNaissance;  
                    break;
                default:
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Pays = ret.Evenement.Lieu.Libelle_pays;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Code_Commune = ret.Evenement.Lieu.Code_commune;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Departement = ret.Evenement.Lieu.Departement;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Libelle_Commune = ret.Evenement.Lieu.Libelle_commune;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Jour = ret.Evenement.DateEvenement.Jour;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Mois = ret.Evenement.DateEvenement.Mois;
                    ret.Message_Enveloppe_Demande.CriteresRoutageDemande.Annee = ret.Evenement.DateEvenement.Annee;
                    break;

            }
            ret.Message_Enveloppe_Demande.QualificationDemande.CodeMotif = ret.QualificationDemande.CodeMotif;
            ret.Message_Enveloppe_Demande.QualificationDemande.Complement = ret.QualificationDemande.Complement;
            ret.Message_Enveloppe_Demande.QualificationDemande.DateDemande = ret.QualificationDemande.DateDemande;
            ret.Message_Enveloppe_Demande.QualificationDemande.LibMotif = ret.QualificationDemande.LibMotif;
            ret.Message_Enveloppe_Demande.QualificationDemande.RefDemande = ret.QualificationDemande.RefDemande;
            ret.Message_Enveloppe_Demande.QualificationDemande.TypeActe = ret.QualificationDemande.TypeActe;

            return ret.Message_Enveloppe_Demande;
        }

        /// <summary>
        /// Historisation du flux transmis au WS Boeing ou des erreurs de non transfert dans TaHist
        /// </summary>
        /// <param name="demandeEtatCivil">objet etat civil</param>
        /// <param name="fluxXmlChunk">flux a historiser</param>
        /// <param name="errorCode">code d'erreur</param>
        /// <param name="errorMessage">description de l'erreur</param>
        private static void HistoriseSend(DemandeEtatCivil demandeEtatCivil, string fluxXmlChunk, string errorCode, string errorMessage, string messagePlaneteID)
        {
            ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux lnetTypeFlux = ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.DemandeEtatCivilEnvoyeeEnCoursDeTraitement;
            string fileName = HistoriseFlux(demandeEtatCivil, fluxXmlChunk, errorCode, messagePlaneteID, lnetTypeFlux);
            int errorCodeInt = 0;
            Int32.TryParse(errorCode, out errorCodeInt);
            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.EtatCivil), (int)demandeEtatCivil.NumeroDocument, messagePlaneteID,
                ((int)lnetTypeFlux).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), (int)demandeEtatCivil.NumeroActe,
                (int)demandeEtatCivil.NumeroDossier, errorCodeInt, errorMessage, ParametresIni.DernierConnecte, fileName);
        }

        public static string HistoriseFlux(DemandeEtatCivil demandeEtatCivil, string fluxXmlChunk, string errorCode, string messagePlaneteID, ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux typeFlux)
        {
            string fichierGenere = string.Empty;
            // A random name in the temporary folder prevents two history writes from overwriting
            // each other.
            string pathFileName = Path.Combine(ParametresIni.RepertoireTemporaire, Path.GetRandomFileName());
            File.WriteAllText(pathFileName, fluxXmlChunk, Encoding.UTF8);

            Historique.SauvegardeFlux(pathFileName,
                (int)demandeEtatCivil.NumeroDossier,
                (int)demandeEtatCivil.NumeroActe,
                messagePlaneteID,
                string.IsNullOrEmpty(errorCode) ? 0 : (int)DateTime.Now.Ticks,
                string.IsNullOrEmpty(errorCode) ? typeFlux : default(ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux),
                ref fichierGenere);
            return fichierGenere;
        }

        public static void HistoriseSignature(DemandeEtatCivil obj, int etat)
        {
            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.EtatCivil), (int)obj.NumeroDocument,
                    string.Empty, etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"),
                    (int)obj.NumeroActe, (int)obj.NumeroDossier, 0,
                    string.Empty, ParametresIni.DernierConnecte, string.Empty);
        }

        public static string SetIdentifiantSysteme(DemandeEtatCivil demandeEtatCivil)
        {
            string idSysteme = string.Empty;

            // Date en secondes depuis l'époque UNIX
            DateTime date = DateTime.UtcNow;
            DateTime origin = new DateTime(1970, 1, 1);
            TimeSpan diff = date - origin;
            // The cast to int works until 2038, when the seconds count goes past Int32.MaxValue.
            int secondes = (int)diff.TotalSeconds;
            string code_commune = string.Empty;

            try
            {

            if (demandeEtatCivil != null && demandeEtatCivil.Entete != null && demandeEtatCivil.Destinataire == EnumTools.GetDescription(ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC))
                code_commune = "SCEC";
            else
            {
                // A missing place of the event falls back to commune "00000".
                if (demandeEtatCivil.Evenement != null && demandeEtatCivil.Evenement.Lieu != null && !String.IsNullOrEmpty(demandeEtatCivil.Evenement.Lieu.Code_commune))
                    code_commune = demandeEtatCivil.Evenement.Lieu.Code_commune.Trim();
                else
                    code_commune = "00000";
            }

            if (demandeEtatCivil != null && demandeEtatCivil.Entete != null && demandeEtatCivil.Destinataire == EnumTools.GetDescription(ZalsaRen.WinNotaires.Common.Constantes.EnumDestinataireEtatCivil.SCEC))
                idSysteme = secondes.ToString() + "_" + ParametresEtude.Current.Crpcen.Trim().PadLeft(5, '0') + "_" +
                    code_commune.PadLeft(4, '0') + "_" + demandeEtatCivil.NumeroDocument.ToString().Trim();
            else
                idSysteme = secondes.ToString() + "_" + ParametresEtude.Current.Crpcen.Trim().PadLeft(5, '0') + "_" +
                  code_commune.PadLeft(5, '0') + "_" + demandeEtatCivil.NumeroDocument.ToString().Trim();
            }
            catch(Exception ex)
            {
                // Any error is logged and an empty identifier is returned rather than an
                // exception.
                ExceptionLogger.Info("EtatCivil SetIdentifiantSysteme ",ex);
            }
            return idSysteme;
        }
    }
}
