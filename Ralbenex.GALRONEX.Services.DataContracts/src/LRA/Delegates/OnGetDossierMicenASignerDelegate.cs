/*
 * Handler receives a request for a dossier to sign and fills its response.
 */
namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    public delegate void OnGetDossierMicenASignerDelegate(GetDossierMicenASignerContractParameter parameter, GetDossierMicenASignerContractReponse retour);
}
