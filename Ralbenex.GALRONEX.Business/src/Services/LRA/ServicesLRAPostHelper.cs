/*
 * Builds the JSON calls the OSF makes to the drafting software. Each public method packs its
 * arguments into a contract parameter, reading any file into Base64 through FichierBase64. It then
 * hands the parameter to PostResultAsync, which wraps PostAsync's reply in a TaskResultBase and
 * marks the result failed with the reply's message when the reply says so. PostAsync posts to the
 * base address plus the operation name and turns each failure inside the request, from a blank
 * address to an HTTP or parsing error, into a reply in error state instead of an exception.
 * ServicesLRAGetHelper calls PostResultAsync for its reads too.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.Services.LRA
{
    /// <summary>
    /// Notifications that the OSF posts to the drafting software (LRA) at its base address, as JSON data contracts.
    /// </summary>
    public static class ServicesLRAPostHelper
    {
        /// <summary>Tells the LRA that the MICEN rights of a collaborator were changed.</summary>
        public static Task<PostDroitsChangedContractReponse> PostDroitsChangedAsync(DateTime dateModification, string baseAddressLRA, string idSacre,
                                                                                    bool droitRecuperationsArchive, bool droitSignatureNoteInformationArchive, bool droitRecueilSignaturesArchive,
                                                                                    bool droitRecuperationsCoffre, bool droitSignatureNoteInformationCoffre, bool droitRecueilSignaturesCoffre)
        {
            // The date travels as a WCFDateTime, and the six rights are grouped in
            // DroitsMicenCollaborateur: the three Archive rights, then the three Coffre rights.
            var parametre = new PostDroitsChangedContractParameter(new WCFDateTime(dateModification),
                new DroitsMicenCollaborateur(idSacre, droitRecuperationsArchive, droitSignatureNoteInformationArchive, droitRecueilSignaturesArchive,
                                             droitRecuperationsCoffre, droitSignatureNoteInformationCoffre, droitRecueilSignaturesCoffre));
            // Unlike the other notices this returns the bare reply, not a TaskResultBase, so the
            // caller must read the reply's own Success.
            return PostAsync<PostDroitsChangedContractParameter, PostDroitsChangedContractReponse>(baseAddressLRA, "PostDroitsChangedAsync", parametre);
        }

        /// <summary>Hands a document (a file of the working folder, sent in Base64) to the LRA.</summary>
        public static Task<TaskResultBase<PostDocumentContractReponse>> PostDocumentAsync(string baseAddressLRA, string chronoOffice, NatureDocument natureDocument, string documentPath,
                                                                                          string identifiantDocument, WCFDateTime dateDocument, CustomDataLRACollection customDataLRA,
                                                                                          long? minuteDeposeeLength, ProgressionViewModel progression)
            => PostResultAsync<PostDocumentContractParameter, PostDocumentContractReponse>(baseAddressLRA, "PostDocumentAsync",
                new PostDocumentContractParameter(chronoOffice, natureDocument, identifiantDocument, FichierBase64(documentPath, progression), dateDocument, customDataLRA, minuteDeposeeLength ?? 0));

        /// <summary>Tells the LRA that a mention or a note was (or was not) deposited at the MICEN.</summary>
        public static Task<TaskResultBase<PostMentionOrNoteSentToMicenContractReponse>> PostMentionOrNoteSentToMicenAsync(string baseAddressLRA, string chronoOffice, string chronoMicen,
            string index, string identifiantLra, bool isNote, string copieExecutoireBase64 = null, int numPageCartoucheCopieExecutoire = 1, string destinataireCopieExecutoire = null,
            string fluxADeposerBase64 = null, CustomDataLRACollection customData = null, bool success = false, ProgressionViewModel cancellationTokenSource = null)
            => PostResultAsync<PostMentionOrNoteSentToMicenContractParameter, PostMentionOrNoteSentToMicenContractReponse>(baseAddressLRA, "PostMentionOrNoteSentToMicenAsync",
                new PostMentionOrNoteSentToMicenContractParameter(chronoOffice, chronoMicen, index, identifiantLra, isNote, copieExecutoireBase64, numPageCartoucheCopieExecutoire,
                                                                  fluxADeposerBase64, destinataireCopieExecutoire, customData, success));

        /// <summary>Tells the LRA that the signed deed was (or was not) deposited at the MICEN, with the copy made before the deposit.</summary>
        public static Task<TaskResultBase<PostAaseSentToMicenContractReponse>> PostAaseSentToMicenAsync(string baseAddressLRA, string chronoOffice, string chronoMicen, string dateSignature,
                                                                                                        string copieSimpleAvantDepotPath, bool depotTermine, ProgressionViewModel progression)
            => PostResultAsync<PostAaseSentToMicenContractParameter, PostAaseSentToMicenContractReponse>(baseAddressLRA, "PostAaseSentToMicenAsync",
                new PostAaseSentToMicenContractParameter(chronoOffice, chronoMicen, dateSignature, FichierBase64(copieSimpleAvantDepotPath, progression), depotTermine));

        /// <summary>Sends the LRA a simple event of the file.</summary>
        public static Task<TaskResultBase<PostEvenementSimpleContractReponse>> PostEvenementSimpleAsync(string baseAddressLRA, string chronoOffice, string chronoMicen, Evenements evenement)
            => PostResultAsync<PostEvenementSimpleContractParameter, PostEvenementSimpleContractReponse>(baseAddressLRA, "PostEvenementSimpleAsync",
                new PostEvenementSimpleContractParameter(chronoOffice, chronoMicen, evenement));

        /// <summary>Sends the LRA the result of the validation of the deed to sign.</summary>
        public static Task<TaskResultBase<PostValidationContractReponse>> PostValidationAsync(DossierMicenKeyParametres dossierMicenKey, string baseAddressLRA, CustomDataLRACollection customDataLRA,
            string chronoOffice, bool acteASignerValide, byte[] digestControl, string dossierMicenPrevalideSansAnnexePath, long? simulationMinuteSigneeLength, string erreurMessage,
            string erreurDetails, ProgressionViewModel progression)
            => PostResultAsync<PostValidationContractParameter, PostValidationContractReponse>(baseAddressLRA, "PostValidationAsync",
                new PostValidationContractParameter(dossierMicenKey, customDataLRA, chronoOffice, acteASignerValide, digestControl, FichierBase64(dossierMicenPrevalideSansAnnexePath, progression),
                                                    simulationMinuteSigneeLength ?? 0, erreurMessage, erreurDetails));

        /// <summary>Tells the OSF open at baseAddressNotificationOSF that the deed to sign changed.</summary>
        public static Task<TaskResultBase<NotifierModificationActeASignerContractReponse>> NotifierOSFModificationActeASignerAsync(DossierMicenKeyParametres dossierMicenKey, string baseAddressNotificationOSF)
            => PostResultAsync<NotifierModificationActeASignerContractParameter, NotifierModificationActeASignerContractReponse>(baseAddressNotificationOSF, "ActeASigner/NotifierModificationActeASignerAsync",
                new NotifierModificationActeASignerContractParameter(dossierMicenKey));

        /// <summary>
        /// Null when the path is blank or names no existing file, so the contract then carries no
        /// content instead of the call failing. It runs while the parameter is built, before any
        /// request, so a read error here reaches the caller as an exception.
        /// </summary>
        internal static string FichierBase64(string path, ProgressionViewModel progression)
            => string.IsNullOrWhiteSpace(path) || !File.Exists(path) ? null : Base64Helper.ConvertFileToBase64String(path, progression);

        /// <summary>
        /// The operation string is appended to the base address, so it must match the LRA's route,
        /// as in "PingAsync" or "ActeASigner/NotifierModificationActeASignerAsync".
        /// </summary>
        internal static async Task<TaskResultBase<TReponse>> PostResultAsync<TParametre, TReponse>(string baseAddressLRA, string operation, TParametre parametre)
            where TReponse : Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase, new()
        {
            var resultat = new TaskResultBase<TReponse> { Data = await PostAsync<TParametre, TReponse>(baseAddressLRA, operation, parametre) };
            // A reply that says it failed gets an explicit error, so Success stays false and
            // GetErreurDescription returns the friendly message when it is not blank, else the raw
            // one, with the reply's warning flag kept. A successful reply leaves the result unset,
            // so Success is computed from the data.
            if (!resultat.Data.Success)
                resultat.SetError(string.IsNullOrWhiteSpace(resultat.Data.FriendlyErreurMessage) ? resultat.Data.ErreurMessage : resultat.Data.FriendlyErreurMessage, resultat.Data.IsWarning);
            return resultat;
        }

        private static async Task<TReponse> PostAsync<TParametre, TReponse>(string baseAddressLRA, string operation, TParametre parametre)
            where TReponse : Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase, new()
        {
            // The reply exists before any check so every exit, the early one included, returns a
            // TReponse whose Success tells the outcome.
            var reponse = new TReponse();
            // A blank address gives an error reply at once, and no request is made.
            if (string.IsNullOrWhiteSpace(baseAddressLRA))
            {
                reponse.SetError("L'adresse du logiciel de rédaction (LRA) n'est pas renseignée.");
                return reponse;
            }
            try
            {
                // Trailing slashes are cut before one is added, so base "X" or "X/" with operation
                // "PingAsync" both give "X/PingAsync".
                var requete = (HttpWebRequest)WebRequest.Create(baseAddressLRA.TrimEnd('/') + "/" + operation);
                requete.Method = "POST";
                requete.ContentType = "application/json";
                // The using block closes the request stream, completing the body, before the
                // response is asked for.
                using (var flux = await requete.GetRequestStreamAsync())
                    new DataContractJsonSerializer(typeof(TParametre)).WriteObject(flux, parametre);
                // An HTTP error status makes GetResponseAsync throw a WebException, which the
                // catch turns into an error reply.
                using (var retour = (HttpWebResponse)await requete.GetResponseAsync())
                using (var flux = retour.GetResponseStream())
                using (var memoire = new MemoryStream())
                {
                    await flux.CopyToAsync(memoire);
                    // An empty body counts as success: the default reply is marked successful
                    // instead of being parsed from zero bytes.
                    if (memoire.Length == 0)
                    {
                        reponse.SetSuccess();
                        return reponse;
                    }
                    // CopyToAsync leaves the position at the end; without this rewind ReadObject
                    // would see no data and throw.
                    memoire.Position = 0;
                    // Malformed JSON or a mismatched contract throws here and is caught like a
                    // network failure.
                    return (TReponse)new DataContractJsonSerializer(typeof(TReponse)).ReadObject(memoire);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // The WebException's response was closed just above so its connection is released.
                // The exception then goes to the reply and is returned, so callers get a reply,
                // never this exception.
                reponse.SetConnecteurException(ex);
                return reponse;
            }
        }
    }
}
