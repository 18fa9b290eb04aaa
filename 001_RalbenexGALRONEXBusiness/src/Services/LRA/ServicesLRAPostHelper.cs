using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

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
            var parametre = new PostDroitsChangedContractParameter(new WCFDateTime(dateModification),
                new DroitsMicenCollaborateur(idSacre, droitRecuperationsArchive, droitSignatureNoteInformationArchive, droitRecueilSignaturesArchive,
                                             droitRecuperationsCoffre, droitSignatureNoteInformationCoffre, droitRecueilSignaturesCoffre));
            return PostAsync<PostDroitsChangedContractParameter, PostDroitsChangedContractReponse>(baseAddressLRA, "PostDroitsChanged", parametre);
        }

        private static async Task<TReponse> PostAsync<TParametre, TReponse>(string baseAddressLRA, string operation, TParametre parametre)
            where TReponse : Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase, new()
        {
            var reponse = new TReponse();
            if (string.IsNullOrWhiteSpace(baseAddressLRA))
            {
                reponse.SetError("L'adresse du logiciel de rédaction (LRA) n'est pas renseignée.");
                return reponse;
            }
            try
            {
                var requete = (HttpWebRequest)WebRequest.Create(baseAddressLRA.TrimEnd('/') + "/" + operation);
                requete.Method = "POST";
                requete.ContentType = "application/json";
                using (var flux = await requete.GetRequestStreamAsync())
                    new DataContractJsonSerializer(typeof(TParametre)).WriteObject(flux, parametre);
                using (var retour = (HttpWebResponse)await requete.GetResponseAsync())
                using (var flux = retour.GetResponseStream())
                using (var memoire = new MemoryStream())
                {
                    await flux.CopyToAsync(memoire);
                    if (memoire.Length == 0)
                    {
                        reponse.SetSuccess();
                        return reponse;
                    }
                    memoire.Position = 0;
                    return (TReponse)new DataContractJsonSerializer(typeof(TReponse)).ReadObject(memoire);
                }
            }
            catch (Exception ex)
            {
                reponse.SetConnecteurException(ex);
                return reponse;
            }
        }
    }
}
