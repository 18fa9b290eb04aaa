/*
 * Describes tImmeuble records of kind BIEN with entity code I. It maps four imm-prefixed columns
 * through the conversion kinds Count, None, Date and Money.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using System.Linq;
    using VelveRel.Draveza.DataMapping.Sql;


    [DravezaClass("tImmeuble", "imm", true)]
    public class Bien: BaseBoI
    {
        public const global::System.String BOID = "BIEN";

        /// <summary>
        /// Immeuble's constructor runs after this one and overwrites ObjectBoid, so a new Immeuble
        /// ends up with IMMO, not BIEN.
        /// </summary>
        public Bien()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "I";
        }

        /// <summary>
        /// The only property in these classes that uses the Count kind; the other string column
        /// here uses None.
        /// </summary>
        [DravezaProperty("tImmeuble", "immNUMI", MapperHelperEnum.Count)]
        public virtual System.String Numero { get; set; }

        [DravezaProperty("tImmeuble", "immWKEY", MapperHelperEnum.None)]
        public virtual System.String Mots_cles { get; set; }

        [DravezaProperty("tImmeuble", "immDACQ", MapperHelperEnum.Date)]
        public virtual DateTime? Acquisiton { get; set; }

        [DravezaProperty("tImmeuble", "immIVAL", MapperHelperEnum.Money)]
        public virtual decimal? Valeur { get; set; }
    }
}
