/*
 * Describes a dwelling's Perval fields: rooms, living surface, bathrooms and parking are nullable
 * ints, each paired with a read-only int form, plus usage, energy and climate labels, and
 * condition.
 */
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public interface ILogement
    {
        int? NombrePiecesPrincipales { get; set; }

        int NombrePiecesPrincipalesInteger { get; }

        int? SurfaceHabitable { get; set; }

        int SurfaceHabitableInteger { get; }
        
        int? NombreSdb { get; set; }

        int NombreSdbInteger { get; }

        /// <summary>
        /// A separate read-write flag next to the nullable NombreSdb; the same pattern repeats for
        /// parking.
        /// </summary>
        bool IsNombreSdbInconnu { get; set; }

        int? NombreParking { get; set; }

        int NombreParkingInteger { get; }

        bool IsNombreParkingInconnu { get; set; }

        ZalsaRen.WinNotaires.Common.Perval.EnumUsageLogement Usage { get; set; }

        EnumEtiquetteEnergie EtiquetteEnergie { get; set; }
        EnumEtiquetteClimat EtiquetteClimat { get; set; }

        ZalsaRen.WinNotaires.Common.Perval.EnumEtat Etat { get; set; }
    }
}
