/*
 * Time-spent event that overrides the title on eveLIBE. It adds an activity code, a machine-time
 * flag, a duration held as text and a Money-mapped cost, and its constructor leaves "TMPS" as the
 * identifier.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Temps_passe : Evenement
    {
        public const string BOID = "TMPS";

        /// <summary>
        /// Three activity codes, 10037 to 10039, with -1 for any other code.
        /// </summary>
        public enum Activite_ACTAEnum
        {
            Unmanaged = -1,
            Deplacement_10037 = 10037,
            Demande_infos_Cridons_10038 = 10038,
            Recherche_10039 = 10039,
        }

        public Temps_passe() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveLIBE",MapperHelperEnum.None,0)]
        public override string Intitule  { get; set; } 
                [InotProperty("tEvent","eveACTA",MapperHelperEnum.IntTraduction,0)]
        public virtual Activite_ACTAEnum? Activite  { get; set; } 
                [InotProperty("tEvent","eveTPMC",MapperHelperEnum.Boolean,0)]
        public virtual bool? Temps_machine  { get; set; } 
                /// <summary>
                /// The duration is stored as a string, not a number, and the 10040 argument goes to
                /// the mapper as written.
                /// </summary>
                [InotProperty("tEvent","eveSTIM",MapperHelperEnum.None,10040)]
        public virtual string Temps_en_heure  { get; set; } 
                /// <summary>
                /// The Money mapper gives decimal?, so amounts keep exact base-10 digits rather
                /// than binary floating-point rounding.
                /// </summary>
                [InotProperty("tEvent","eveCOST",MapperHelperEnum.Money,0)]
        public virtual decimal? Coût  { get; set; } 
    }
}
