using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen
{
    /// <summary>The key of a dossier as the business core (001) rebuilds it from a chrono: the software and the MICEN chrono.</summary>
    public partial class DossierMicenKeyParametres
    {
        public DossierMicenKeyParametres(Logiciel logiciel, string chronoOffice, string chronoMicen)
        {
            Logiciel = logiciel;
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
        }

        public Logiciel Logiciel { get; set; }
        public string ChronoMicen { get; set; }
        /// <summary>Where the minute of the deed is kept.</summary>
        public LieuStockage StockageMinute { get; set; }
    }
}
