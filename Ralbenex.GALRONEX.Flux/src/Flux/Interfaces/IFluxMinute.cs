/*
 * Contract for a minute flux. It saves the minute to a file (with a backup flag), serialises it to
 * text or to base64 with or without compression, and reads or replaces the recueil of the
 * instrumenting notary. It also writes signatures, signed bodies and the signature frame into a
 * recueil, sets the establishment date and the AAE body, extracts annexes into a folder, and
 * validates the minute or reports whether it is valid.
 */
using System;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Flux.Interfaces
{
    public interface IFluxMinute
    {
        void SaveMinuteToFile(string filePath, bool backup);

        string SerialiseToString();

        string MinuteBase64NonZippeValue();

        string MinuteBase64ZippeValue();

        RecueilType GetRecueilNotaireInstrumentaire();

        int? GetIndexRecueilNotaireInstrumentaire();

        void SetRecueilNotaireInstrumentaire(RecueilType recueilNotaireInstrumentaire);

        void Validate();

        void ModifierFluxADeposer(string identifiantRecueil, string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, byte[] acteModifieParNotaireInstrumentaire, CadreSignatureContent cadreSignatureContent);

        void ExtraireAnnexes(string annexeFolderPath);

        void SetSignaturesRecueil(string identifiantRecueil, string identifiantSignataire, NaturePartie natureSignataire, byte[] signature, byte[] corpsRecueil, CadreSignatureContent cadreSignatureContent);

        void SetDateEtablissement(DateTime? dateSignature);

        void SetCorpsAAE(byte[] corpsAAE);

        void SetTexteCorpsAAEDateSignature(string dateSignature);

        void SetTexteCorpsAAECadreSignature(string cadreSignatureTexte);

        bool IsValide();
    }
}
