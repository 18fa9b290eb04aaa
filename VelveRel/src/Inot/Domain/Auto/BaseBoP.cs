/*
 * Base class for P-entity BOs, tagged with table tPerson and prefix per.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using VelveRel.Inot.DataMapping.Sql;


    [InotClass("tPerson", "per", true)]
    public class BaseBoP: VelveRel.Inot.InotConfiguration.BaseBo
    {

        public const global::System.String BOENTID = "P";
    }
}
