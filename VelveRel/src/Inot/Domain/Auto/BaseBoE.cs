/*
 * Base class for the event-mapped objects, bound to "tEvent". BOENTID holds "E", the same literal
 * that each subclass constructor assigns to ObjectBoEntId.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class BaseBoE : BaseBo
    {
        public const string BOENTID = "E";

        public BaseBoE() : base()
        {
        }
    }
}
