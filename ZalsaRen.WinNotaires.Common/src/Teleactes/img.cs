using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Icons of the flux types (TypeFlux), taken from the shared image list.
    /// </summary>
    internal static class img
    {
        public const int Send = SharedImages.Information;
        public const int Accept = SharedImages.Valid;
        public const int Refus = SharedImages.Error;
        public const int Erreur = SharedImages.Error;
        public const int AccepEnAlerte = SharedImages.Warning;
        public const int DemandeDeRenseignement = SharedImages.Question;
        public const int Question = SharedImages.Question;
    }
}
