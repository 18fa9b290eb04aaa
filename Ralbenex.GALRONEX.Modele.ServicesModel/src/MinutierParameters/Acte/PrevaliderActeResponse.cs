using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.PrevaliderActe;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    /// <summary>
    /// Splits the prevalidation rules by status and exposes the prevalidated flux.
    /// </summary>
    public class PrevaliderActeResponse : ParameterResponseWithDTO<RapportReglesPreValidationDTO>
    {
        /// <summary>
        /// The rule lists stay null when the answer has no rules.
        /// </summary>
        public List<RegleDTO> Regles { get; private set; }
        public List<RegleDTO> ReglesOK { get; private set; }
        public List<RegleDTO> ReglesKO { get; private set; }
        public List<RegleDTO> ReglesSKIPPED { get; private set; }

        /// <summary>
        /// Flux Base64 décodé
        /// </summary>
        public string FluxDecode { get; private set; }

        /// <summary>
        /// Flux Base64 non zippé
        /// </summary>
        public string FluxBase64NonZippe { get; set; }

        /// <summary>
        /// Builds the response from the raw service answer.
        /// </summary>
        public PrevaliderActeResponse(ReponseService reponse)
            : base(reponse)
        { }

        /// <summary>
        /// Each problem found is appended to ErreurMetier on a new line, so the existing message is
        /// kept.
        /// </summary>
        protected override void AnalyseData()
        {
            base.AnalyseData();

            // Les données utiles au client sont sur le DTO de réponse en plus du DataContract
            if (this.ReponseDTO != null)
            {
                if (this.ReponseDTO.Regles != null)
                {
                    // Copies the rules into a new list, so the DTO is not changed through it.
                    this.Regles = this.ReponseDTO.Regles.Cast<RegleDTO>().ToList();
                    // Les règles sur le DTO ne sont que les règles finales 
                    // pas les sous règles qui participent à la prévalidation, 
                    // il faut donc se baser sur le status
                    this.ReglesOK = Regles.Where(r => r.Statut == StatutRegle.OK).ToList();
                    // Rules with any other status fall into none of the three lists.
                    this.ReglesKO = Regles.Where(r => r.Statut == StatutRegle.KO).ToList();
                    this.ReglesSKIPPED = Regles.Where(r => r.Statut == StatutRegle.SKIPPED).ToList();
                }
                else
                {
                    this.ErreurMetier += System.Environment.NewLine + "La réponse structurée ne contient aucune règle.";
                }

                if (this.ReponseDTO.Flux != null)
                {
                    // Both flux values stay null when an error is already set, even if a flux came
                    // back.
                    this.FluxBase64NonZippe = !this.HasErreur ? this.ReponseDTO.Flux : null;
                    this.FluxDecode = !this.HasErreur ? Base64Helper.Decode(this.ReponseDTO.Flux) : null;
                }
                else
                {
                    this.ErreurMetier += System.Environment.NewLine + "La réponse structurée ne contient pas le flux prévalidé.";
                }

                // NB: le champ Statut sur le rapport est spécifique à DIANE mais n'est pas utilisé pour MICEN, il faut utiliser les règles KO
                if (ReglesKO != null && ReglesKO.Count > 0)
                {
                    // This line is added only when at least one rule is KO.
                    this.ErreurMetier += System.Environment.NewLine + "Des règles de prévalidations ne sont pas respectées";
                }
            }
            else
            {
                this.ErreurMetier += System.Environment.NewLine + "Aucune réponse structurée à analyser.";
            }

        }

        /// <summary>
        /// Uses the full trace, not the general one, and also writes the decoded flux when present.
        /// </summary>
        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToTrace());
            if (this.FluxDecode != null)
            {
                ReponseService.TraceController.Trace("FluxDecode.xml", this.FluxDecode);
            }
        }
    }
}
