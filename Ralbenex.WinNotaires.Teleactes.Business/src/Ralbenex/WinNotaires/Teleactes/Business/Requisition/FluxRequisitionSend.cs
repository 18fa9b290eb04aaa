// Written for this build: the signing and sending of a requisition or copy-request flux, which the signature book (042
// Suivi/SuiviTeleactes) asks of RequisitionControleur and DdeCopieControleur. Built as the other filings do: the flux
// written by the Serialisation20xx writers, signed through 055/056 (the card's signature service), sent through the
// Planète message service (054's Helper).
using System;
using System.IO;
using System.Text;
using System.Xml;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services;

namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition
{
    internal static class FluxRequisitionSend
    {
        /// <summary>The unsigned flux, in the writer of its version (2009 unless 2007 or 2008).</summary>
        internal static string GetUnsignedFlux(FluxRequisition flux, VersionProjet version)
        {
            var settings = new XmlWriterSettings { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Document, Encoding = Encoding.UTF8, OmitXmlDeclaration = false, Indent = true };
            using (var ms = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(ms, settings))
                {
                    if (version == VersionProjet.Version2007)
                        Serialisation2007.XmlWriteFluxRequisition2007(flux, writer);
                    else if (version == VersionProjet.Version2008)
                        Serialisation2008.XmlWriteFluxRequisition2008(flux, writer);
                    else
                        Serialisation2009.XmlWriteFluxRequisition2009(flux, writer);
                }
                return Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
            }
        }

        /// <summary>
        /// Signs the flux: as notary, the notary's signature on the flux element, when the card allows it as for the other
        /// filings (SignCommon.CanSign: no question on a missing seal); otherwise the collaborator's signature of the whole
        /// flux. Only a user the Planète service authorises may sign.
        /// </summary>
        internal static string Signer(string fluxNonSigne, Helper.userRoleEnum role, VersionProjet version)
        {
            if (!Helper.IsAuthorisedUser())
                throw new InvalidOperationException("Cette opération n'est pas autorisée.");
            if (role == Helper.userRoleEnum.notaire && !SignCommon.CanSign(null, SignCommon.GetTypeSignature(version), version))
                return string.Empty;
            if (role == Helper.userRoleEnum.notaire)
                return ParametresIni.OTActif
                    ? ZalsaRen.WinNotaires.SignatureOT.Signature.AddBaliseSignatureNotaire(fluxNonSigne, Serialisation2009.IdFluxOT, "sigFlux", 0, Parametres.VilleEtude, Parametres.CodePostalEtude)
                    : ZalsaRen.WinNotaires.Signature.Signature.AddBaliseSignatureNotaire(fluxNonSigne, "flux", "sigFlux", 0);
            return ParametresIni.OTActif
                ? ZalsaRen.WinNotaires.SignatureOT.Signature.AddSignatureCollaborateur(fluxNonSigne, "idFlux", "sigFlux", Parametres.VilleEtude, Parametres.CodePostalEtude)
                : ZalsaRen.WinNotaires.Signature.Signature.AddSignatureCollaborateur(fluxNonSigne, "sigFlux");
        }

        /// <summary>
        /// Sends the signed flux to the land-registry office; returns the Planète message id, empty when there is nothing
        /// signed or the service refused the message.
        /// </summary>
        internal static string Envoyer(string fluxSigne, string codeSages, string fluxId, VersionProjet version)
        {
            if (!Helper.IsAuthorisedUser())
                throw new System.Security.SecurityException("Cette opération n'est pas autorisée pour le moment.");
            if (string.IsNullOrEmpty(fluxSigne))
                return string.Empty;
            return SendCommon.SendTeleactes(fluxSigne, codeSages, fluxId, version);
        }

        /// <summary>The label of a requisition's or copy request's flux (dossier type H, requisition).</summary>
        internal static Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType CreateLabel(string codeSages, decimal numeroDocument, string titre)
        {
            return new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType
            {
                Reference_externe_usager = ParametresEtude.Current.Crpcen ?? string.Empty,
                Code_sages = codeSages ?? string.Empty,
                Reference_externe_dossier = numeroDocument.ToString("0"),
                Code_type_dossier = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.Code_Type_Dossier_Type.H,
                Intitule_dossier = titre ?? string.Empty,
                Horodatage = DateTime.Now
            };
        }
    }
}
