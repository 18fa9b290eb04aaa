/*
 * Declares a tPerson record kind for the Draveza mapper. Attributes tie each property to a
 * per-prefixed column and a conversion kind. The constructor stamps the ASSO and P codes.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using VelveRel.Draveza.DataMapping.Sql;


    [DravezaClass("tPerson", "per", true)]
    public class Association: Personne_morale
    {
        public const global::System.String BOID = "ASSO";

        /// <summary>
        /// Starts as an empty ZipEntry, so it is non-null on a new instance unless something later
        /// assigns null.
        /// </summary>
        [DravezaProperty("tPerson", "perCPRC", MapperHelperEnum.ZipCity)]
        public virtual DravezaConfiguration.ZipEntry CP___Ville_RCS { get; set;}=   new  DravezaConfiguration.ZipEntry();

        public Association()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        /// <summary>
        /// The extra 20569 equals Association_declaree_20569 below. A null Forme is a separate
        /// state from Unmanaged (-1).
        /// </summary>
        [DravezaProperty("tPerson", "perETYP", MapperHelperEnum.IntTraduction, 20569)]
        public virtual Nullable<Forme_ETYPEnum> Forme { get; set; }

        public enum Forme_ETYPEnum : int
        {
            Unmanaged = -1,
            Association_declaree_20569 = 20569,
            Institution_de_retraite_complementaire_10022356 = 10022356,
        }

        [DravezaProperty("tPerson", "perCOUN", MapperHelperEnum.IntTraduction)]
        public virtual Nullable<Pays_COUNEnum> Pays { get; set; }
    }
}
