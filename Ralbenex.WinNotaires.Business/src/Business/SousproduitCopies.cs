namespace Ralbenex.WinNotaires.Business
{
    /// <summary>
    /// Enforceable copy (COP1, COP2, COP3): like the DHN copy, the deed from "L'AN" to its end
    /// put into the model under the notary's name and town.
    /// </summary>
    class SousProduitCopieEx : SousProduitDHN
    {
        public SousProduitCopieEx(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
        }
    }

    /// <summary>
    /// Copy for the land registry (COPH, COPR): the deed from "L'AN" to its end put into the
    /// model under the notary's name and town.
    /// </summary>
    class SousProduitCopieHyp : SousProduitDHN
    {
        public SousProduitCopieHyp(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
        }
    }

    /// <summary>
    /// Copy of the first part (COPM): like the extract, the first part of the deed under a header
    /// naming the notary, the deed and its date.
    /// </summary>
    class SousProduitCopieMP : SousProduitExtrait
    {
        public SousProduitCopieMP(decimal acteId, string model, string outputFileName) : base(acteId, model, outputFileName)
        {
        }
    }
}
