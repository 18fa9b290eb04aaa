/*
 * Fixes entity code P for tPerson records, the same letter that Association, Banque and
 * Departement assign to ObjectBoEntId.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using VelveRel.Draveza.DataMapping.Sql;


    [DravezaClass("tPerson", "per", true)]
    public class BaseBoP: VelveRel.Draveza.DravezaConfiguration.BaseBo
    {

        public const global::System.String BOENTID = "P";
    }
}
