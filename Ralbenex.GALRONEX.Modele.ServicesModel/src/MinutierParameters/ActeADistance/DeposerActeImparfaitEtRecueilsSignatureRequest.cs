/*
 * Pairs a remote session id with the incoming session flux, to deposit the imperfect act and its
 * signature collections.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.DTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance
{
    public class DeposerActeImparfaitEtRecueilsSignatureRequest : ParameterRequest
    {
        public string IdSeance { get; set; }

        public FluxAadDTO FluxSeanceEntree { get; set; }
    }
}
