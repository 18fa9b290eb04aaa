/*
 * Task event that adds two text columns to Evenement: a creator column, eveOAPE (the same column
 * Alerte maps), and a model column, eveMODL. The constructor leaves "TASK" as the identifier.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Tâche : Evenement
    {
        public const string BOID = "TASK";

        public Tâche() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveOAPE",MapperHelperEnum.None,0)]
        public virtual string Cree_par  { get; set; } 
                [InotProperty("tEvent","eveMODL",MapperHelperEnum.None,0)]
        public virtual string Modele  { get; set; } 
    }
}
