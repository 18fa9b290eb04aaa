using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    /// <summary>
    /// Requests the current copy of a deed, including its mentions.
    /// </summary>
    public class GetCopieActeOuMentionCouranteRequest : ParameterRequest
    {
        /// <summary>
        /// Code micen du dossier à récupérer
        /// </summary>
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Only chronoMicen is stored. The annexes flag and path take no part in the request built
        /// here.
        /// </summary>
        public GetCopieActeOuMentionCouranteRequest(string chronoMicen, bool hasAnnexesActe, string annexesActeDocumentsPath)
        {
            this.ChronoMicen = chronoMicen;
        }
    }
}
