namespace Ralbenex.WinNotaires.Data.Interfaces
{
    public interface IControleSpf
    {
        /// <summary>
        /// Tells whether the SPF handling is still active.
        /// </summary>
        bool IsSPFToujoursActif();
    }

    public interface IGestionSpf : IControleSpf
    {
        /// <summary>
        /// Corrige les clés SPF pendant le dépot.
        /// </summary>
        /// <param name="CodeSagesCorrigé">Le code sages corrigé si applicable.</param>
        void CorrectionFusionSpfPendantDepot(string CodeSagesCorrigé = null);
    }
}
