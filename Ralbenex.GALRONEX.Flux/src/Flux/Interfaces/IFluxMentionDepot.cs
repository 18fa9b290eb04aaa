/*
 * Contract for a mention deposit flux: saving it to a file, serialising it to text or base64, and
 * validating it.
 */
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;

namespace Ralbenex.GALRONEX.Flux.Interfaces
{
    public interface IFluxMentionDepot
    {
        string SaveMentionDepotToFile(UserPathes userPathes);

        string SerialiseToString();

        string MentionDepotBase64NonZippeValue();

        void Validate();
    }
}
