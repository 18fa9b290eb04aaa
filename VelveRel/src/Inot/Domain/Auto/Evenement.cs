/*
 * Generic event on "tEvent" holding the start, end, title, note and state columns. The other event
 * classes inherit these columns or override them on the same column names. Both dates stay strings
 * here, unlike the Date-mapped DateTime? columns used elsewhere.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Evenement : BaseBoE
    {
        public const string BOID = "EVEN";

        /// <summary>
        /// Besides -1 for unlisted codes, only Nouveau_10001 is named here; subclasses can declare
        /// their own longer state list.
        /// </summary>
        public enum Etat_STAEEnum
        {
            Unmanaged = -1,
            Nouveau_10001 = 10001,
        }

        public Evenement() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveDATE",MapperHelperEnum.None,0)]
        public virtual string Date_de_debut  { get; set; } 
                [InotProperty("tEvent","eveDAFI",MapperHelperEnum.None,0)]
        public virtual string Date_de_fin  { get; set; } 
                [InotProperty("tEvent","eveLIBE",MapperHelperEnum.None,0)]
        public virtual string Intitule  { get; set; } 
                [InotProperty("tEvent","eveMEMO",MapperHelperEnum.None,0)]
        public virtual string Note  { get; set; } 
                /// <summary>
                /// The 10001 passed to the mapper is the value of Nouveau_10001.
                /// </summary>
                [InotProperty("tEvent","eveSTAE",MapperHelperEnum.IntTraduction,10001)]
        public virtual Etat_STAEEnum? Etat  { get; set; } 
    }
}
