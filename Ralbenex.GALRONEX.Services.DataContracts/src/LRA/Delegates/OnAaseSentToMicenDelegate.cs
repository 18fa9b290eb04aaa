namespace Ralbenex.GALRONEX.Services.DataContracts.LRA.Delegates
{
    /// <summary>
    /// Introduit pour publier le contrat PostAaseSentToMicen auprès d'un subscriber.
    /// </summary>
    public delegate void OnAaseSentToMicenDelegate(PostAaseSentToMicenContractParameter parameter, PostAaseSentToMicenContractReponse retour);
}
