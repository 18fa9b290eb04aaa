/*
 * Builds, signs and records the XML submission for a sale deed deposit. Signing happens in two
 * steps, in order, on the same DepotActeVente. First SignerActeVente places the seal and signature
 * images, generates the partial flux and stores the signed texte-acte element in ActeVenteSigne.
 * Then SigneFluxDepotComplet regenerates the full flux, signs it as a whole, checks it against the
 * schemas and stores it in FluxSigne. Both steps go through GetUnsignedFlux, which validates the
 * depot, its label and its flux object, then writes XML in the format chosen by VersionCH.
 * SignerFormalite applies the notary signature to a plus-value or mortgage inscription, and each
 * completed signing is logged through HistoriseSignature.
 */
using Ralbenex.WinNotaires.Data;
using Ralbenex.Business;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.CommonWS;
using ZalsaRen.WinNotaires.CommonWS.Depot.Serialisation2007;
using ZalsaRen.WinNotaires.Data.Common;
using ZalsaRen.WinNotaires.Business.Service.DTO;
using Ralbenex.WinNotaires.Teleactes.Business.Planete;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Ralbenex.WinNotaires.Teleactes.Common.Constants;
using Ralbenex.WinNotaires.Teleactes.Business.Comptabilite;
using Ralbenex.WinNotaires.Teleactes.Business.GestionDemandes;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Common.BM8;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Holds no state of its own: every method works on the depot or formality passed in and on
    /// global settings, and ParametresIni.OTActif picks between the two signature libraries on each
    /// call.
    /// </summary>
    public static class DepotSend
    {
        #region signer depot d'acte de vente
        #region signer dépot

        /// <summary>
        /// Always forces, so a flux that is already signed is overwritten; the acte must already be
        /// signed or SigneFluxDepotComplet throws.
        /// </summary>
        public static bool SignerDepot(DepotActeVente depot)
        {
            return SigneFluxDepotComplet(depot, true);
        }
        #endregion

        #region signer acte de vente
        public static bool SignerActeVente(DepotActeVente depot, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            if (depot != null)
            {
                // Without force a second signature is refused; with force both previous signatures
                // are dropped just below.
                if (!force && !string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new ApplicationException("L'acte est déjà signé.");

                // The signed flux embeds the signed acte, so re-signing the acte clears both
                // before any later step can fail.
                depot.FluxSigne = string.Empty;
                depot.ActeVenteSigne = string.Empty;

                // Returns false without signing when CanSign refuses, and the two cleared
                // signatures then stay empty.
                if (!GetImagesSignature(depot, evt))
                    return false;

                //on récupère l'acte et les annexes
                if (depot.PlusValues != null && depot.PlusValues.Count > 0)
                    depot.PlusValues.RenumeroterIdDepotPvi();

                // Partial flux (fluxComplet false) with annexes and validation enforced, so data
                // errors surface here as ApplicationException.
                string unsignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, false, true);
                if (string.IsNullOrEmpty(unsignedFlux))
                    throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

                XmlDocument unsingedFluxXml = new XmlDocument();
                unsingedFluxXml.LoadXml(unsignedFlux);

                //on renvoie la signature de l'acte, en ajoutant l'image de signature(récupérée depuis le parent TeleactableBag)
                string balise = "texte-acte";
                string idBalise = "sigActe";

                XmlNodeList xnListTexteAct = unsingedFluxXml.GetElementsByTagName(balise);
                // Only the first texte-acte element is signed; if the flux has none, Item(0) is
                // null and reading OuterXml throws.
                string strXmlActes = xnListTexteAct.Item(0).OuterXml;

                //04/01/2014 OT #318205 - insertion certificat conformite dans balise image sceau
                if (ParametresIni.OTActif)
                    strXmlActes = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(strXmlActes, "texteActe", idBalise, 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    strXmlActes = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(strXmlActes, balise, idBalise, 0);

                // Drops a UTF-8 XML declaration from the signed fragment; only this exact
                // spelling, with double quotes, is removed.
                depot.ActeVenteSigne = strXmlActes.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                // Logged as the DocApercu state; the later flux step logs Impression.
                HistoriseSignature(depot, (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.DocApercu);

                return true;
            }
            return false;
        }
        #endregion

        #region outil signature
        //02/05/2013 [PM 226/17843] - sceau et signature actes ok ou non
        private static bool GetImagesSignature(DepotActeVente depot, SignCommon.SceauAbsentDelegate evt)
        {
            // AddImageSceauAndSignature fills the images on depot.TexteActe and picks a signature
            // type; CanSign then decides, possibly through the delegate, whether signing may go
            // on.
            SignCommon.EtatSignature sceauEtSignature = AddImageSceauAndSignature(depot);
            return SignCommon.CanSign(evt, sceauEtSignature, depot.TexteActe, depot.VersionCH);
        }

        private static SignCommon.EtatSignature AddImageSceauAndSignature(DepotActeVente depot)
        {
            // All four arrays start as the same reference to the blank seal. GetGifImage may
            // replace imgFondSceau or imgFondSignature through ref, and the reference inequality
            // tests below detect which images it actually supplied.
            byte[] imgFondSceau = ImageToBase64.GetBytesFromImage(Resources.sceau_vide);
            byte[] imgFondSignature = imgFondSceau;
            byte[] imgSceau = imgFondSceau;
            byte[] imgSignature = imgFondSceau;
            bool sceauPresent = false;
            bool changementSignatureCesure = false;

            //test OT
            if (ParametresIni.OTActif)
            {
                depot.IndicationsSignature = ZalsaRen.WinNotaires.SignatureOT.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                // Under OT, a failed GetGifImage falls through to the blank-seal default at the
                // end of the method.
                if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref imgFondSceau, ref imgFondSignature))
                {
                    //image Sceau
                    if (imgFondSceau != null && imgFondSceau != imgSceau)
                    {
                        sceauPresent = true;
                        depot.TexteActe.FillImageSceau(imgFondSceau);
                    }

                    //image signature
                    if (imgFondSignature != null && imgFondSignature != imgSignature)
                    {
                        changementSignatureCesure = true;
                        depot.TexteActe.FillImageSignature(imgFondSignature);
                    }
                    else
                    {
                        // With no signature image supplied, any earlier signature image is removed
                        // from the text.
                        depot.TexteActe.EmptyImageSignature();
                    }

                    //OT336595 et OT336417 - si le certificat est OID4 => archivage fort et non trusty
                    bool pAC = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();

                    return SignCommon.GetTypeSignature(depot, sceauPresent, pAC, changementSignatureCesure, depot.TexteActe, depot.PresenceMentionPosterieur);
                }
            }
            else
            {
                //detection si trusty actif  & version CH est suffisante
                depot.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                // Without Trusty2, or with VersionCH below 2008, the blank-seal default applies.
                // Unlike the OT branch, a failed GetGifImage here still goes on to
                // GetTypeSignature, with no seal.
                if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && depot.VersionCH >= VersionProjet.Version2008)
                {

                    //image Sceau & signature
                    if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref imgFondSceau, ref imgFondSignature))
                    {
                        //image Sceau
                        if (imgFondSceau != null && imgFondSceau != imgSceau)
                        {
                            sceauPresent = true;
                            depot.TexteActe.FillImageSceau(imgFondSceau);
                        }

                        //image signature
                        if (imgFondSignature != null && imgFondSignature != imgSignature)
                        {
                            changementSignatureCesure = true;
                            depot.TexteActe.FillImageSignature(imgFondSignature);
                        }
                        else
                        {
                            depot.TexteActe.EmptyImageSignature();
                        }
                    }

                    //OT336595 et OT336417 - si le certificat est OID4 => archivage fort et non trusty
                    bool isCertifqualifie = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());

                    return SignCommon.GetTypeSignature(depot, sceauPresent, isCertifqualifie, changementSignatureCesure, depot.TexteActe, depot.PresenceMentionPosterieur);
                }
            }

            // Default path: blank seal, a conformity certificate chosen by
            // PresenceMentionPosterieur (the first text refers to the later mention) and the
            // Trusty1 type.
            depot.TexteActe.FillImageSceau(imgSceau);
            if (depot.PresenceMentionPosterieur)
                depot.TexteActe.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
            else
                depot.TexteActe.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");

            return SignCommon.EtatSignature.Trusty1;
        }
        #endregion

        #region signature flux dépot
        //02/05/2013 [PM 226/17843] - signature du dépot d'acte vente
        public static bool SigneFluxDepotComplet(DepotActeVente depot, bool force)
        {
            // A null depot returns false instead of throwing.
            if (depot != null)
            {
                //La signature ne peut se faire que si l'acte a été signé.
                if (string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new Exception("Il faut d'abord signer l'acte avant de signer le flux");

                // SignerDepot passes force true, so this guard only applies to direct callers that
                // pass false.
                if (!force && !string.IsNullOrEmpty(depot.FluxSigne))
                    throw new ApplicationException("Le flux dépôt est déjà signé.");

                // Cleared first, so a failure in generation, signing or schema validation leaves
                // no signed flux rather than a stale one.
                depot.FluxSigne = string.Empty;

                // Full flux with annexes, validation enforced.
                string unSignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, true, true);

                string signedFlux = string.Empty;
                //04/01/2014 OT #318205 - insertion certificat conformite dans balise image signature
                if (ParametresIni.OTActif)
                    signedFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(unSignedFlux, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    signedFlux = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(unSignedFlux, "sigFlux", Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);

                XmlDocument unsingedFluxXml = new XmlDocument();
                // The signed document is validated, so the signature element just added must also
                // conform to the schemas for VersionCH.
                unsingedFluxXml.LoadXml(signedFlux);
                //on paramètre pour ITEM, microsofts, et toute la clique 
                SignCommon.ValidateWithSchemas(depot.VersionCH, unsingedFluxXml, "Le dépôt comporte des informations non valides.");

                // Stored, dated and logged only after schema validation passed.
                depot.FluxSigne = signedFlux;
                depot.DateSignature = DateTime.Now;
                HistoriseSignature(depot, (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.Impression);

                return true;
            }
            return false;
        }
        #endregion
        #endregion

        #region get flux acte vente
        /// <summary>
        /// Full flux with annexes and validation enforced.
        /// </summary>
        public static string GetUnsignedFlux(DepotActeVente depot)
        {
            return GetUnsignedFlux(depot, Encoding.UTF8, true, true);
        }

        public static string GetUnsignedFlux(DepotActeVente depot, bool outrepasseObjetValide)
        {
            // Full flux with annexes; outrepasseObjetValide true skips all three validation checks
            // of the main overload.
            return GetUnsignedFlux(depot, Encoding.UTF8, true, outrepasseObjetValide, true);
        }

        public static string GetUnsignedFlux(DepotActeVente depot, Encoding encoding, bool fluxComplet, bool withPieceAnnexes)
        {
            // Validation is always enforced on this path and the flux is written in UTF-8.
            return GetUnsignedFlux(depot, Encoding.UTF8, fluxComplet, false, withPieceAnnexes);
        }

        /// <summary>
        /// Sets the action fields, then validates in three stages: the depot, the label built from
        /// it, and the flux built from both. Only then does it serialize in memory. With
        /// outrepasseObjetValide true, none of the checks run.
        /// </summary>
        public static string GetUnsignedFlux(DepotActeVente depot, Encoding encoding, bool fluxComplet, bool outrepasseObjetValide, bool withPieceAnnexes)
        {
            //clear errors container
            string errorMessage = string.Empty;

            // These fields are written onto the depot itself, so every call overwrites them before
            // validation reads them.
            depot.DepotActeDeVente.Formalite.ActionCH.Numero_action = "01";
            // The reference is capped at 30 characters. For example, a title whose trimmed length
            // is 45 gives the first 30 characters of Titre; a shorter title is used trimmed.
            depot.DepotActeDeVente.Formalite.ActionCH.Reference_action = depot.Titre.Trim().Length > 30 ? depot.Titre.Substring(0, 30) : depot.Titre.Trim();

            // RPU, cadastral regularisation and servitude deposits map to their own action types;
            // every other type is sent as P.
            if (depot.TypeDeDepot == TypeDepot.RPU)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.RPU;
            else if (depot.TypeDeDepot == TypeDepot.RegularisationCadastrale)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.G;
            else if (depot.TypeDeDepot == TypeDepot.ConstitutionServitude)
                depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.S;
            else depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.P;

            if (!outrepasseObjetValide && !ValidItem.IsValidObject(depot, depot.Ruleset, ref errorMessage))
            {
                // GestionErreursEFR may rewrite or empty the message. An exception is raised only
                // if text remains, so a failed check whose message is cleared lets generation
                // continue.
                TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorMessage);
                if (!string.IsNullOrEmpty(errorMessage)) throw new ApplicationException(errorMessage);
            }

            // The label is built from the depot only after its check, and is validated with the
            // same ruleset.
            LabelType aLabel = LabelType.CreateLabel(depot);
            errorMessage = string.Empty;
            if (!outrepasseObjetValide && !ValidItem.IsValidObject(aLabel, depot.Ruleset, ref errorMessage))
                throw new ApplicationException(errorMessage);

            FluxDepot aFlux = FluxDepot.CreateFlux(aLabel, depot);
            errorMessage = string.Empty;
            if (!outrepasseObjetValide && !aFlux.Validate(depot.Ruleset, ref errorMessage))
            {
                TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage)) throw new ApplicationException(errorMessage);
            }

            //export string            
            string outputString;

            try
            {
                // The XmlWriter is disposed before reading, which flushes its output to the
                // stream; the stream is then rewound and read back with the same encoding.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        CheckCharacters = true,
                        ConformanceLevel = ConformanceLevel.Document,
                        Encoding = encoding,
                        OmitXmlDeclaration = false,
                        Indent = true,
                    };

                    using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                    {
                        XmlWriteFluxActeVente(depot, fluxComplet, aFlux, xmlWriter, withPieceAnnexes);
                    }

                    using (StreamReader streamReader = new StreamReader(memoryStream, encoding))
                    {
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        outputString = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is traced and the original exception is rethrown with its stack
                // intact.
                Trace.Write(ex.Message);
                throw;
            }

            return outputString;
        }

        private static void XmlWriteFluxActeVente(ICodeSagesContainer depot, bool fluxComplet, FluxDepot flux, XmlWriter xmlWriter, bool withPieceAnnexes = true)
        {
            // Version2008 and Version2009 have their own writers, and any other VersionCH falls
            // back to the 2007 format; only the 2009 writer receives withPieceAnnexes.
            switch (depot.VersionCH)
            {
                case VersionProjet.Version2008:
                    Serialisation2008.XmlWriteFluxActeVente2008(flux, xmlWriter, fluxComplet);
                    break;

                case VersionProjet.Version2009:
                    Serialisation2009.XmlWriteFluxActeVente2009(flux, xmlWriter, fluxComplet, withPieceAnnexes);
                    break;

                default:
                    Serialisation2007.XmlWriteFluxActeVente2007(flux, xmlWriter, fluxComplet);
                    break;
            }
        }
        #endregion

        #region get acte de vente
        /// <summary>
        /// Writes the acte document alone, without the flux envelope, through the writer matching
        /// VersionCH; no validation runs here.
        /// </summary>
        public static string GetActeVente(DepotActeVente depot)
        {
            //export string            
            string outputString;

            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        CheckCharacters = true,
                        ConformanceLevel = ConformanceLevel.Document,
                        Encoding = Encoding.UTF8,
                        OmitXmlDeclaration = false,
                        Indent = true,
                    };

                    using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                    {
                        XmlWriteDocActeVente(depot, xmlWriter);
                    }

                    using (StreamReader streamReader = new StreamReader(memoryStream, Encoding.UTF8))
                    {
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        outputString = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
                throw;
            }
            // From 2008 on, formalite elements are renamed Acte-vente by plain text replacement;
            // the start tag is matched only when a space follows it, that is when it carries
            // attributes.
            if (depot.VersionCH >= VersionProjet.Version2008)
            {
                outputString = outputString.Replace("<formalite ", "<Acte-vente ");
                outputString = outputString.Replace("</formalite>", "</Acte-vente>");
            }
            return outputString;
        }

        private static void XmlWriteDocActeVente(DepotActeVente depot, XmlWriter xmlWriter)
        {
            switch (depot.VersionCH)
            {
                case VersionProjet.Version2008:
                    Serialisation2008.XmlWriteDocFormalite2008(depot, xmlWriter);
                    break;
                case VersionProjet.Version2009:
                    Serialisation2009.XmlWriteDocFormalite2009(depot, xmlWriter);
                    break;
                default:
                    Serialisation2007.XmlWriteDocActeVente2007(depot, xmlWriter);
                    break;
            }
        }
        #endregion

        #region signer formalite
        /// <summary>
        /// Signs a plus-value or inscription formality and returns its XML with the signature
        /// element. It returns an empty string when the formality is of neither type, is in a state
        /// below the one required, or, for an inscription, when the images are refused. id is
        /// appended to the signature id, e.g. id 2 gives sigInscription2.
        /// </summary>
        public static string SignerFormalite(ISimpleTeleactable formalite, int id, int forceLogin, SignCommon.SceauAbsentDelegate evt)
        {
            string resultat;
            string unsignedFlux = String.Empty;
            PlusValuesImmo pvi = formalite as PlusValuesImmo;
            if (pvi != null)
            {
                // Plus-values are signed only from EnAttentePV onward, compared as the enum's
                // integer values.
                if ((int)pvi.Etat < (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.EnAttentePV)
                    return "";
                resultat = PlusValuesImmo.GetPVI(pvi, false, false);

                string balise = Constantes.Teleactes.GetElementDepot2048Imm(pvi.VersionCH);
                string idBalise = "sigDepotPvi";
                // From 2008 on, the signature id prefix becomes sigPVITFCTC.
                if (pvi.VersionCH >= VersionProjet.Version2008)
                {
                    idBalise = "sigPVITFCTC";
                }
                if (ParametresIni.OTActif)
                    unsignedFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(resultat, "Id_OT_" + pvi.IdDepotPvi, idBalise + id, forceLogin, Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    unsignedFlux = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(resultat, balise, idBalise + id, forceLogin);

                pvi.Save();
            }
            else
            {
                InscriptionHypothecaire inscription = formalite as InscriptionHypothecaire;
                if (inscription != null)
                {
                    if ((int)inscription.Etat < (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.EnAttenteInscription)
                        return "";

                    if (!InscriptionHypothecaire.GetImagesSignature(inscription, evt))
                        return "";
                    resultat = InscriptionHypothecaire.GetInscription(inscription, id);

                    // Each inscription's text id becomes unique, e.g. id 3 gives
                    // texteInscription3. The OT path signs by this id, the other path by the
                    // element name from Constantes.
                    string idInscription = "texteInscription" + id;
                    resultat = resultat.Replace("\"texteInscription\"", "\"" + idInscription + "\"");
                    string balise = Constantes.Teleactes.GetElementInscription(inscription.VersionCH);
                    string idBalise = "sigInscription";

                    if (ParametresIni.OTActif)
                        unsignedFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(resultat, idInscription, idBalise + id, forceLogin, Parametres.VilleEtude, Parametres.CodePostalEtude);
                    else
                        unsignedFlux = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(resultat, balise, idBalise + id, forceLogin);

                    // The inscription keeps the action number used in its ids before it is saved.
                    inscription.NumeroAction = id;
                    inscription.Save();
                }
            }
            return unsignedFlux;
        }

        /// <summary>
        /// Logs the state change with a 14-digit local timestamp (year down to seconds) and the
        /// last connected user; etat is written as decimal text.
        /// </summary>
        public static void HistoriseSignature(ITeleactable obj, int etat)
        {
            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), obj.NumeroDocument, "", etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), obj.NumeroActe, obj.NumeroDossier, 0, "", ParametresIni.DernierConnecte);
        }
        #endregion
    }
}
