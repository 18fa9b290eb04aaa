/*
 * Contract for a note deposit flux: saving it to a file, serialising it to text or base64, and
 * validating it.
 */
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;

namespace Ralbenex.GALRONEX.Modele.Flux.Interfaces
{
    public interface IFluxNoteDepot
    {
        void SaveNoteDepotToFile(UserPathes userPathes);

        string SerialiseToString();

        string NoteDepotBase64NonZippeValue();

        void Validate();
    }
}
