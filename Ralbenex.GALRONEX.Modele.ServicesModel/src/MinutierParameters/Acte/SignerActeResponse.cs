/*
 * Reads the conformity report from the signing reply and takes the chrono code from it. On error,
 * it rebuilds the error message from the structured reply plus the details of the conformity
 * errors.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.SignerActe;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using System;
using Ralbenex.GALRONEX.Services.APIRest.Model;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class SignerActeResponse : ParameterResponseWithDTO<RapportReglesConformiteDTO>
    {
        public SignerActeResponse(ReponseService reponse) : base(reponse)
        {
        }

        public string ChronoMicen { get; private set; }

        protected override void AnalyseData()
        {
            base.AnalyseData();
            // Null-conditional, so a reply with no DTO leaves ChronoMicen null.
            this.ChronoMicen = this.ReponseDTO?.ChronoMicen;

            if (HasErreur)
            {
                // Any failure while building the message is swallowed, so the error analysis never
                // throws from this block.
                try
                {
                    var reponseMessageStructure = this.ReponseService.ReponseStructuree<ReponseMessageStructure>();
                    var erreurMetier = reponseMessageStructure?.Message;

                    // ajout du détail sur les erreurs de conformité
                    string erreursConformiteDesc = this.ReponseDTO.GetErreursConformiteDescription();
                    // With a message of "Refused" and a description of "X", the result is
                    // "Refused. X". With a null message, the concatenation gives ". X".
                    if (!String.IsNullOrWhiteSpace(erreursConformiteDesc))
                        erreurMetier += ". " + erreursConformiteDesc;

                    // si le détail des erreurs de conformité a permis d'enrichir le message
                    if (!String.IsNullOrWhiteSpace(erreurMetier))
                    {
                        // Creates the structure when it is absent, so the enriched message always
                        // has somewhere to be stored.
                        if (this.ReponseMessageStructure == null)
                            this.ReponseMessageStructure = new ReponseMessageStructure();
                        this.ReponseMessageStructure.Message = erreurMetier;
                    }

                }
                catch(Exception)
                { }
            }
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());

        }
    }
    }
