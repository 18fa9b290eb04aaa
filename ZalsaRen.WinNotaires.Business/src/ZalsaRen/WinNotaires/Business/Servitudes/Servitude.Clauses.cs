using Ralbenex.WinNotaires.Data.Servitudes;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;

namespace ZalsaRen.WinNotaires.Business.Servitudes
{
    /// <summary>
    /// The rest of Servitude: the clause keys of each kind of servitude and the wording of the
    /// burdened property in the tax paragraph of a sale deed.
    /// </summary>
    public partial class Servitude
    {
        /// <summary>Key of the clause of a constitution deed ("SER" library) for this kind.</summary>
        public static string GetServitudeOfEnum(NatureServitude nature)
        {
            return ServitudeAttribute.GetLibelleOfEnum(nature);
        }

        /// <summary>Key of the clause of a sale deed ("VTE" library) for this kind.</summary>
        public static string GetServitudeVenteOfEnum(NatureServitude nature)
        {
            return ServitudeVenteAttribute.GetLibelleOfEnum(nature);
        }

        /// <summary>
        /// In a deed that is not a constitution of servitude, names the servient properties
        /// that the taxed servitude burdens.
        /// </summary>
        private static void RedigerImmeuble(WinnotTextBuilder sb, Servact servitude)
        {
            foreach (Bien fondServant in servitude.ImmeublesFondsServants)
                sb.AppendLine("Immeuble sis à " + fondServant.Ville + " (" + fondServant.CodePostal + "), " + fondServant.Adresse + " :");
        }
    }
}
