/*
 * Resets the documents of a notary-participant signature-collection facade. When the facade holds
 * a collection, it hands extraction of that collection's documents, under the given folder, to the
 * facade's document list.
 */
using Ralbenex.GALRONEX.Flux.DTO;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux;
using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Modele.Validation;

   
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    public static class FluxRecueilSignatureNotaireParticipantExtensions
    {
        public static bool ExtraireDocuments(this FluxRecueilSignatureNotaireParticipantFacade flux,
            string dossierExtractionDocuments)
        {
            flux.ClearDocuments();

            // Without a collection the list stays empty and true is still returned.
            if (!flux.ContainsRecueilSignature()) return true;

            RecueilType recueil = flux.GetRecueilSignature();

            recueil?.ExtraireDocumentsRecueil(flux.GetDocuments(), dossierExtractionDocuments);
            return true;
        }
    }
}
