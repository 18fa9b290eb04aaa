/*
 * Checks the reply to a clerk sealing, whose DTO type is the same PostActeScellementClient sent in
 * the request. It keeps the returned flux both as Base64 and decoded. Trace then writes the
 * decoded text to its own entry next to the general trace.
 */
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.ScellerActeParClerc;
using System;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class ScellerActeParClercResponse : ParameterResponseWithDTO<PostActeScellementClient>
    {

        public ScellerActeParClercResponse(ReponseService reponse)
            : base(reponse)
        { }

        /// <summary>
        /// Flux Base64 décodé
        /// </summary>
        public string FluxDecode { get; private set; }

        /// <summary>
        /// Flux Base64 non zippé
        /// </summary>
        public string FluxBase64NonZippe { get; set; }

        protected override void AnalyseData()
        {
            base.AnalyseData();

            // Les données utiles au client sont sur le DTO de réponse en plus du DataContract
            if (this.ReponseDTO != null)
            {
                if (this.ReponseDTO.Flux != null)
                {
                    // Both flux values are kept only when no error is flagged. Otherwise both are
                    // set to null, which also stops Trace from writing FluxDecode.xml.
                    this.FluxBase64NonZippe = !this.HasErreur ? this.ReponseDTO.Flux : null;
                    this.FluxDecode = !this.HasErreur ? Base64Helper.Decode(this.ReponseDTO.Flux) : null;
                }
                else
                {
                    // This assignment replaces any message already in ErreurMetier instead of
                    // appending a new line to it as the branch below does.
                    this.ErreurMetier = "La réponse structurée ne contient pas le flux scellé.";
                }
            }
            else
            {
                this.ErreurMetier += System.Environment.NewLine + "Aucune réponse structurée à analyser.";
            }
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
            if (this.FluxDecode != null)
            {
                ReponseService.TraceController.Trace("FluxDecode.xml", this.FluxDecode);
            }
        }
    }
}
