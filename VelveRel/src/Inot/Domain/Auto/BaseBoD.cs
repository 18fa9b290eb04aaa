/*
 * Maps the tDocument table and hides BaseBo's empty BOENTID with "D".
 */
using VelveRel.Inot.Configuration;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto
{
    using DataMapping.Sql;

    [InotClass("tDocument", "doc", true)]
    public class BaseBoD : InotConfiguration.BaseBo
    {
        public new const string BOENTID = "D";
    }
}
