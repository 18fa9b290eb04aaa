/*
 * Marks a Societe-derived tPerson record as kind BANK with entity code P, and adds no columns of
 * its own.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using VelveRel.Draveza.DataMapping.Sql;


    [DravezaClass("tPerson", "per", true)]
    public class Banque: Societe
    {
        public const global::System.String BOID = "BANK";

        public Banque()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }
    }
}
