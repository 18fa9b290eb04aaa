/*
 * Calendar event that adds no columns to Evenement. Its constructor runs after Evenement's and
 * swaps the "EVEN" identifier for "ECAL", keeping the entity id "E".
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Evenement_calendrier : Evenement
    {
        public const string BOID = "ECAL";

        public Evenement_calendrier() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
    }
}
