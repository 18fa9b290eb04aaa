/*
 * Declares a class mapped to the tDocument table with prefix doc, hiding the inherited BOENTID
 * with "D"; Depot derives from it.
 */
using VelveRel.Draveza.Configuration;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.Domain.Auto
{
    using DataMapping.Sql;

    [DravezaClass("tDocument", "doc", true)]
    public class BaseBoD : DravezaConfiguration.BaseBo
    {
        public new const string BOENTID = "D";
    }
}
