/*
 * Builds, signs and records the XML submission for a servitude deposit, in the same two steps as
 * the sale deed deposit. SignerServitude signs the texte-servitude element into ActeVenteSigne;
 * SigneFluxServitudeComplet then signs the full flux into FluxSigne after schema validation.
 * GetUnsignedFlux always sets the action type to S and writes only the 2009 format. It lets flux
 * validation errors pass in simulation or when they mention Virement. Seal, signature image and
 * conformity certificate are placed on depot.TexteServitude before the text is signed.
 */
using Ralbenex.WinNotaires.Data;
using Ralbenex.Business;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.CommonWS;
using ZalsaRen.WinNotaires.CommonWS.Depot.Serialisation2007;
using ZalsaRen.WinNotaires.Data.Common;
using ZalsaRen.WinNotaires.Business.Service.DTO;
using Ralbenex.WinNotaires.Teleactes.Business.Planete;
using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Business.Depots.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Ralbenex.WinNotaires.Teleactes.Common.Constants;
using ZalsaRen.WinNotaires.Common;
using Ralbenex.WinNotaires.Teleactes.Business.Comptabilite;
using Ralbenex.WinNotaires.Teleactes.Business.GestionDemandes;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.BM8;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots
{
    /// <summary>
    /// Holds no state; ParametresIni.OTActif picks the OT or non-OT signature library on each call.
    /// </summary>
    public static class ServitudeSend
    {
        /// <summary>
        /// Always forces, overwriting any signed flux; the servitude text must be signed first or
        /// SigneFluxServitudeComplet throws.
        /// </summary>
        public static bool SignerDepotServitude(DepotActeVente depot)
        {
            return SigneFluxServitudeComplet(depot, true);
        }

        public static bool SignerServitude(DepotActeVente depot, bool force, SignCommon.SceauAbsentDelegate evt)
        {
            if (depot != null)
            {
                if (!force && !string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new ApplicationException("L'acte est déjà signé.");

                // Both signatures are cleared because a signed flux embeds the signed text and
                // would no longer match it.
                depot.FluxSigne = string.Empty;
                depot.ActeVenteSigne = string.Empty;

                //recherche image, puis choix signature
                GetImagesSignature(depot, evt);

                //on récupère l'acte et les annexes
                string unsignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, false);
                // The flux above is built partial, with validation enforced and no simulation; an
                // empty result is reported as a failed dematerialisation.
                if (string.IsNullOrEmpty(unsignedFlux))
                    throw new ApplicationException("La dématérialisation du flux a échoué. Veuillez vérifier les informations saisies.");

                XmlDocument unsingedFluxXml = new XmlDocument();
                unsingedFluxXml.LoadXml(unsignedFlux);

                //on renvoie la signature de l'acte, en ajoutant l'image de signature(récupérée depuis le parent TeleactableBag)
                XmlNodeList xnListTexteAct = unsingedFluxXml.GetElementsByTagName("texte-servitude");
                // Only the first texte-servitude element is signed; if there is none, Item(0) is
                // null and OuterXml throws.
                string strXmlActes = xnListTexteAct.Item(0).OuterXml;

                //04/01/2014 OT #318205 - insertion certificat conformite dans balise image sceau
                if (ParametresIni.OTActif)
                    strXmlActes = ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(strXmlActes, "texteServitude", "sigServitude", 0, Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    strXmlActes = ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(strXmlActes, "texte-servitude", "sigServitude", 0);

                // The signed servitude text is kept in ActeVenteSigne, the field the sale deed
                // also uses, with a UTF-8 declaration removed if it appears in exactly this form.
                depot.ActeVenteSigne = strXmlActes.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
                HistoriseSignature(depot, (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.DocApercu);

                return true;
            }
            return false;
        }


        //02/05/2013 [PM 226/17843] - sceau et signature actes ok ou non
        private static bool GetImagesSignature(DepotActeVente depot, SignCommon.SceauAbsentDelegate evt)
        {
            // Always returns true whatever signature type was chosen, so SignerServitude goes on
            // signing in every case.
            SignCommon.EtatSignature sceauEtSignature = AddImageSceauAndSignature(depot);
            return true;
        }

        private static SignCommon.EtatSignature AddImageSceauAndSignature(DepotActeVente depot)
        {
            // All four arrays share the blank-seal reference. GetGifImage replaces them through
            // ref, and the reference inequality checks detect which images it supplied.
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
                if (ZalsaRen.WinNotaires.SignatureOT.Signature.GetGifImage(ref imgFondSceau, ref imgFondSignature))
                {
                    //image Sceau
                    if (imgFondSceau != null && imgFondSceau != imgSceau)
                    {
                        sceauPresent = true;
                        depot.TexteServitude.FillImageSceau(imgFondSceau);
                    }

                    //image signature
                    if (imgFondSignature != null && imgFondSignature != imgSignature)
                    {
                        changementSignatureCesure = true;
                        depot.TexteServitude.FillImageSignature(imgFondSignature);
                    }
                    else
                    {
                        // With no signature image supplied, any earlier one is removed from the
                        // text.
                        depot.TexteServitude.EmptyImageSignature();
                    }

                    //OT336595 et OT336417 - si le certificat est OID4 => archivage fort et non trusty
                    bool pAC = ZalsaRen.WinNotaires.SignatureOT.Signature.IsCertificatQualifieNotaire();

                    // Here and in the Trusty2 branch, the conformity certificate is filled without
                    // a text argument, unlike the default path below.
                    depot.TexteServitude.FillCertificatConformite();
                    return SignCommon.GetTypeSignature(depot, sceauPresent, pAC, changementSignatureCesure, depot.TexteServitude, depot.PresenceMentionPosterieur);
                }
            }
            else
            {
                //detection si trusty actif  & version CH est suffisante
                depot.IndicationsSignature = ZalsaRen.WinNotaires.Signature.Signature.GetIndicationsSignature(ParametresIni.DernierConnecteNomPrenom);
                // Without Trusty2, or below VersionCH 2008, the blank-seal default applies; a
                // failed GetGifImage inside this branch still ends in GetTypeSignature.
                if (ZalsaRen.WinNotaires.Signature.Signature.IsTrusty2() && depot.VersionCH >= VersionProjet.Version2008)
                {

                    //image Sceau & signature
                    if (ZalsaRen.WinNotaires.Signature.Signature.GetGifImage(ref imgFondSceau, ref imgFondSignature))
                    {
                        //image Sceau
                        if (imgFondSceau != null && imgFondSceau != imgSceau)
                        {
                            sceauPresent = true;
                            depot.TexteServitude.FillImageSceau(imgFondSceau);
                        }

                        //image signature
                        if (imgFondSignature != null && imgFondSignature != imgSignature)
                        {
                            changementSignatureCesure = true;
                            depot.TexteServitude.FillImageSignature(imgFondSignature);
                        }
                        else
                        {
                            depot.TexteServitude.EmptyImageSignature();
                        }
                    }

                    //OT336595 et OT336417 - si le certificat est OID4 => archivage fort et non trusty
                    bool isCertifqualifie = ZalsaRen.WinNotaires.Signature.Signature.IsCertificatQualifieNotaire(SignCommon.GetCertificatOID());

                    depot.TexteServitude.FillCertificatConformite();
                    return SignCommon.GetTypeSignature(depot, sceauPresent, isCertifqualifie, changementSignatureCesure, depot.TexteServitude, depot.PresenceMentionPosterieur);
                }
            }

            // Default path, also reached under OT when GetGifImage fails: blank seal, the
            // conformity text chosen by PresenceMentionPosterieur, and Trusty1.
            depot.TexteServitude.FillImageSceau(imgSceau);
            if(depot.PresenceMentionPosterieur)
                depot.TexteServitude.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Pour les besoins de la publicité foncière, le notaire soussigné certifie conforme à la minute complétée par une mention postérieure, la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");
            else
                depot.TexteServitude.FillCertificatConformite("<Paragraphes><Paragraphe page=\"1\"><br/></Paragraphe><Paragraphe page=\"1\">Le notaire soussigné certifie conforme à la minute la présente copie, transmise au service de la publicité foncière sur support électronique  (article 37 du décret de 1971 modifié) et destinée à recevoir la mention de publication.<br/></Paragraphe><Paragraphe page=\"1\">Il garantit aussi que les données structurées qui sont extraites de la copie sur support électronique sont conformes aux informations figurant dans la minute.</Paragraphe></Paragraphes>");

            return SignCommon.EtatSignature.Trusty1;
        }

        //02/05/2013 [PM 226/17843] - signature du dépot d'acte vente
        public static bool SigneFluxServitudeComplet(DepotActeVente depot, bool force)
        {
            // A null depot returns false.
            if (depot != null)
            {
                //La signature ne peut se faire que si l'acte a été signé.
                if (string.IsNullOrEmpty(depot.ActeVenteSigne))
                    throw new Exception("Il faut d'abord signer l'acte avant de signer le flux");

                if (!force && !string.IsNullOrEmpty(depot.FluxSigne))
                    throw new ApplicationException("Le flux dépôt est déjà signé.");

                // Cleared before regenerating, so a failure leaves no stale signed flux.
                depot.FluxSigne = string.Empty;

                // Full flux, validation enforced, not a simulation.
                string unSignedFlux = GetUnsignedFlux(depot, Encoding.UTF8, true);

                string signedFlux = string.Empty;
                //04/01/2014 OT #318205 - insertion certificat conformite dans balise image signature
                if (ParametresIni.OTActif)
                    signedFlux = ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(unSignedFlux, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude);
                else
                    signedFlux = ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(unSignedFlux, "sigFlux", Parametres.VilleEtude, ZalsaRen.WinNotaires.Business.Parametres.CodePostalEtude);

                XmlDocument unsingedFluxXml = new XmlDocument();
                // The signed flux is parsed and checked against the schemas for VersionCH; only
                // after that is it stored, dated and logged as Impression.
                unsingedFluxXml.LoadXml(signedFlux);
                //on paramètre pour ITEM, microsofts, et toute la clique 
                SignCommon.ValidateWithSchemas(depot.VersionCH, unsingedFluxXml, "Le dépôt comporte des informations non valides.");

                depot.FluxSigne = signedFlux;
                depot.DateSignature = DateTime.Now;
                HistoriseSignature(depot, (int)Ralbenex.WinNotaires.Data.WinnotTools.Etats.Impression);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Full flux. With outrepasseObjetValide true the checks still run, but none of their
        /// failures throw.
        /// </summary>
        public static string GetUnsignedFlux(DepotActeVente depot, bool outrepasseObjetValide)
        {
            return GetUnsignedFlux(depot, Encoding.UTF8, true, false, outrepasseObjetValide);
        }

        /// <summary>
        /// Runs action fields, depot validation, label validation, flux validation, then in-memory
        /// serialization. Every validation always executes; outrepasseObjetValide only decides
        /// whether a failure throws, and isSimulation relaxes the flux check.
        /// </summary>
        public static string GetUnsignedFlux(DepotActeVente depot, Encoding encoding, bool fluxComplet, bool isSimulation = false, bool outrepasseObjetValide = false)
        {
            //clear errors container
            string errorMessage = string.Empty;

            depot.DepotActeDeVente.Formalite.ActionCH.Numero_action = "01";
            // The reference is capped at the first 30 characters of Titre when the trimmed title
            // is longer; otherwise the trimmed title is used.
            depot.DepotActeDeVente.Formalite.ActionCH.Reference_action = depot.Titre.Trim().Length > 30 ? depot.Titre.Substring(0, 30) : depot.Titre.Trim();
            // The type is always S here, whatever TypeDeDepot holds.
            depot.DepotActeDeVente.Formalite.ActionCH.Type_action = Enum_Action_CH.S;

            if (!ValidItem.IsValidObject(depot, depot.Ruleset, ref errorMessage))
                if (!outrepasseObjetValide)
                {
                    // Throws only if GestionErreursEFR leaves some message text.
                    TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorMessage);
                    if (!string.IsNullOrEmpty(errorMessage)) throw new ApplicationException(errorMessage);
                }

            LabelType aLabel = LabelType.CreateLabel(depot);
            errorMessage = string.Empty;
            if (!ValidItem.IsValidObject(aLabel, depot.Ruleset, ref errorMessage))
                if (!outrepasseObjetValide)
                    throw new ApplicationException(errorMessage);

            FluxServitude aFlux = FluxServitude.CreateFlux(aLabel, depot);
            errorMessage = string.Empty;
            if (!aFlux.Validate(depot.Ruleset, ref errorMessage))
            {
                // A flux error is ignored in simulation, when validation is bypassed, or when its
                // message contains Virement (case-sensitive). A message containing Virement is
                // ignored as a whole, even if it also lists other errors.
                if (!isSimulation && !errorMessage.Contains("Virement"))
                    if (!outrepasseObjetValide)
                    {
                        TeleactesBusiness.GestionErreursEFR(depot.CodeSages, ref errorMessage);
                        if (!string.IsNullOrEmpty(errorMessage)) throw new ApplicationException(errorMessage);
                    }
            }

            //export string            
            string outputString;

            try
            {
                // The writer is disposed before reading so its output is flushed; the stream is
                // then rewound and read back with the same encoding.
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
                        XmlWriteFluxServitude(depot, fluxComplet, aFlux, xmlWriter);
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
                // Traced, then rethrown unchanged.
                Trace.Write(ex.Message);
                throw;
            }

            return outputString;
        }

        private static void XmlWriteFluxServitude(ICodeSagesContainer depot, bool fluxComplet, FluxServitude flux, XmlWriter xmlWriter)
        {
            // Only Version2009 has a servitude writer; any other VersionCH throws
            // NotSupportedException, so no flux can be produced for other versions.
            if ((int)depot.VersionCH == (int)VersionProjet.Version2009)
                Serialisation2009.XmlWriteFluxServitude2009(flux, xmlWriter, fluxComplet);
            else
                throw new NotSupportedException("Cette version de CH n'est pas supportée!");
        }

        /// <summary>
        /// Returns the servitude text's string form, with no validation and no flux serialization.
        /// </summary>
        public static string GetTexteServitude(DepotActeVente depot)
        {
            return depot.TexteServitude.ToString();
        }

        /// <summary>
        /// Writes a history row in the same form as the sale deed one: state as decimal text, a
        /// 14-digit local timestamp and the last connected user.
        /// </summary>
        public static void HistoriseSignature(ITeleactable obj, int etat)
        {
            ZalsaRen.WinNotaires.Business.Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), obj.NumeroDocument, "", etat.ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), obj.NumeroActe, obj.NumeroDossier, 0, "", ParametresIni.DernierConnecte);
        }
    }
}
