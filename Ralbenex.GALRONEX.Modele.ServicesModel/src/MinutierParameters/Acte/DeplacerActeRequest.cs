/*
 * Carries the two inputs of an act move: the act's chrono code and the new storage place. The
 * constructor stores both as given.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte
{
    public class DeplacerActeRequest : ParameterRequest
    {
        public DeplacerActeRequest(string chronoMicen, LieuStockage nouveauLieuStockage)
        {
            this.ChronoMicen = chronoMicen;
            this.NouveauLieuStockage = nouveauLieuStockage;
        }

        public string ChronoMicen { get; set; }

        public LieuStockage NouveauLieuStockage { get; set; }
    }
}
