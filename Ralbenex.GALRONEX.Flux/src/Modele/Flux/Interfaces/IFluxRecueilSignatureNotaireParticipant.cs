/*
 * Declares the contract for a notary participant's signature-collection flux: validating it,
 * updating it with a signer's signature and content, serializing it to text or to a file, and
 * exposing it as zipped or unzipped Base64.
 */
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.Flux.Interfaces
{
    public interface IFluxRecueilSignatureNotaireParticipant
    {
        void Validate();

        void SaveRecueilSignatureToFile(UserPathes pathes);

        void ModifierFluxADeposer(string identifiantSignataire, NaturePartie natureSignataire, byte[] signature,
                                  byte[] corpsRecueil, CadreSignatureContent cadreSignatureContent);

        string SerialiseToString();

        string RecueilSignatureBase64ZippeValue();

        string RecueilSignatureBase64NonZippeValue();

        string SerialisationFilePath(UserPathes pathes);
    }
}
