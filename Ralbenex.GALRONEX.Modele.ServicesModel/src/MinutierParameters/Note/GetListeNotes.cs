/*
 * Defines the request for listing the notes of a chrono and the response that carries a
 * GetListeNoteDTORoot. The response converts the DTO items into a ListeNotes only when Liste is
 * first read and keeps the result.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
using Ralbenex.GALRONEX.Services.APIRest.References.GetListeNotes;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note
{
    public class GetListeNotesRequest : ParameterRequest
    {
        private GetListeNotesRequest()
        {
        }

        public GetListeNotesRequest(string chronoMicen)
        {
            ChronoMicen = chronoMicen;
        }

        public string ChronoMicen { get; set; }
    }

    public class GetListeNotesResponse : ParameterResponseWithDTO<GetListeNoteDTORoot>
    {
        public ListeNotes Liste
        {
            get
            {
                // Converted once; later reads return the stored _liste even if ReponseDTO is
                // replaced.
                if (_liste == null)
                {
                    // With no DTO or no items this returns null without storing anything, so a
                    // later read tries again.
                    if (ReponseDTO?.Items == null) return null;
                    _liste = ReponseDTO.Items.ToListeNotes();
                }
                return _liste;
            }
        }

        private ListeNotes _liste = null;

        public GetListeNotesResponse(ReponseService reponse) : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            base.AnalyseData();
        }

        /// <summary>
        /// Retourne true lorsque le MICEN ne contient aucune note
        /// </summary>
        public bool ListeEmpty
        {
            // True only when no DTO was deserialised, which includes an error reply without a
            // body; a DTO with null or empty Items counts as not empty.
            get { return ReponseDTO == null; }
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
