/*
 * Task subtype with no columns of its own. The constructors of Evenement and Tâche run first, then
 * "TASM" replaces "TASK".
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Tâche_de_modele : Tâche
    {
        public const string BOID = "TASM";

        public Tâche_de_modele() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
    }
}
