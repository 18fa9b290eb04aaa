using System;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services;
using V2009 = ZalsaRen.WinNotaires.Common.Constantes.Teleactes.V2009;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    /// <summary>
    /// The sending of a signed formality (the first commit calls SendTeleactes and lacks it): the signed flux goes to the
    /// SPF office the formality is addressed to through the Planète message service (054's Helper), as the other Send code does.
    /// </summary>
    public static partial class SendCommon
    {
        /// <summary>
        /// Sends the formality's signed flux; returns the Planète message id, empty when there is nothing signed to send
        /// or the service refused the message.
        /// </summary>
        public static string SendTeleactes(ISimpleTeleactable formalite)
        {
            if (formalite == null || string.IsNullOrEmpty(formalite.FluxSigne))
                return string.Empty;

            var sages = formalite as ICodeSagesContainer;
            return SendTeleactes(formalite.FluxSigne, sages == null ? string.Empty : sages.CodeSages, FluxId(formalite), formalite.GetVersion());
        }

        /// <summary>
        /// Sends a signed flux to the land-registry office under its Planète flux id; returns the message id, empty when
        /// the service refused the message.
        /// </summary>
        public static string SendTeleactes(string fluxSigne, string destinataire, string fluxId, VersionProjet version)
        {
            string messageId = WinnotTools.GetID(WinnotTools.NomObjet.Message).ToString().Trim();
            try
            {
                DateTime horodatage;
                string messagePlaneteId = new Helper().send(fluxSigne, messageId, destinataire ?? string.Empty, fluxId, "flux", out horodatage, version);
                DebugOut(System.Text.Encoding.UTF8.GetBytes(fluxSigne), "Flux envoyé " + messagePlaneteId);
                return messagePlaneteId ?? string.Empty;
            }
            catch (Helper.PlaneteException planeteEx)
            {
                Ralbenex.Common.LogWinnot.Log.GlobalLogger.Info("SendCommon.SendTeleactes : " + planeteEx.PlaneteErrorCode + " " + planeteEx.PlaneteErrorMessage);
                return string.Empty;
            }
        }

        /// <summary>The Planète flux id of a formality, by its kind.</summary>
        private static string FluxId(ISimpleTeleactable formalite)
        {
            switch (formalite.GetType().Name)
            {
                case "InscriptionHypothecaire": return V2009.fluxIdInscription;
                case "RadiationHypothequaire": return V2009.fluxIdRadiation;
                case "RadiationHypothequaireSimple": return V2009.fluxIdRadiationSimpl;
                default: return V2009.fluxIdActeVente;
            }
        }
    }
}
