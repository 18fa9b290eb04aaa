/*
 * Defines the request and response pair for granting a right to a collaborator. The request
 * carries an identifier, a right function and a storage level, and the response wraps the service
 * reply with a NoneObject body. The response adds nothing to the base status check and writes a
 * general trace to Synthese.xml.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.Extensions;
using Ralbenex.GALRONEX.Services.APIRest.References.AjouterDroitCollaborateur;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen
{
    public class AjouterDroitCollaborateurRequest : ParameterRequest
    {
        public AjouterDroitCollaborateurRequest(string idSacre, DroitMicenFonction fonction, LieuStockage niveau)
        {
            IdSacre = idSacre;
            Fonction = fonction;
            Niveau = niveau;
        }

        public string IdSacre { get; set; }
        public DroitMicenFonction Fonction { get; set; }
        public LieuStockage Niveau { get; set; }
    }

    public class AjouterDroitCollaborateurResponse : ParameterResponseWithDTO<NoneObject>
    {
        public AjouterDroitCollaborateurResponse(ReponseService reponse) : base(reponse)
        {
        }

        protected override void AnalyseData()
        {
            // A non-success status sets ErreurMetier here; there is no body data to inspect.
            base.AnalyseData();
        }

        public override void Trace()
        {
            ReponseService.TraceController.Trace("Synthese.xml", this.ToGeneralTrace());
        }
    }
}
