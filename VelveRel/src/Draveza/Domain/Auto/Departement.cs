/*
 * Describes tPerson records of kind DEPT with entity code P, adding one Forme column whose enum
 * lists a single code.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using VelveRel.Draveza.DataMapping.Sql;


    [DravezaClass("tPerson", "per", true)]
    public class Departement: Personne_morale
    {
        public const global::System.String BOID = "DEPT";

        public Departement()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        /// <summary>
        /// The extra 20564 matches Autre_collectivite_territoriale_20564, the enum's only member
        /// besides Unmanaged.
        /// </summary>
        [DravezaProperty("tPerson", "perETYP", MapperHelperEnum.IntTraduction, 20564)]
        public virtual Nullable<Forme_ETYPEnum> Forme { get; set; }

        public enum Forme_ETYPEnum : int
        {
            Unmanaged = -1,
            Autre_collectivite_territoriale_20564 = 20564,
        }
    }
}
