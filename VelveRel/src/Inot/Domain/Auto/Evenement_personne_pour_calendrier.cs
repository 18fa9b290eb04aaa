/*
 * Calendar event subtype with no columns of its own. The constructors of Evenement and
 * Evenement_calendrier run first, and this one leaves "EPER" as the final identifier.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Evenement_personne_pour_calendrier : Evenement_calendrier
    {
        public const string BOID = "EPER";

        public Evenement_personne_pour_calendrier() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
    }
}
