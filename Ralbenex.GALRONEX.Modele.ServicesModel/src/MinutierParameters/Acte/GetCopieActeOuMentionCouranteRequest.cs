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
        /// The deed's annexes are taken out of the flux received into this folder (when hasAnnexesActe), with the
        /// tags of the minute's schema.
        /// </summary>
        public bool HasAnnexesActe { get; set; }
        public string AnnexesActeDocumentsPath { get; set; }
        public SchemaEcaase SchemaEcaase { get; set; }

        public GetCopieActeOuMentionCouranteRequest(string chronoMicen, bool hasAnnexesActe, string annexesActeDocumentsPath)
        {
            this.ChronoMicen = chronoMicen;
            this.HasAnnexesActe = hasAnnexesActe;
            this.AnnexesActeDocumentsPath = annexesActeDocumentsPath;
        }
    }
}
