/*
 * Stamps each new Commune with ObjectBoid "COMM" and ObjectBoEntId "P" after the Personne_morale
 * constructor runs, and adds Forme, the nullable perETYP code whose only named value besides
 * Unmanaged is 20564.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using VelveRel.Inot.DataMapping.Sql;
    using VelveRel.Inot.Domain.Mapper;
    using VelveRel.Inot.Domain.MetaData;
    using VelveRel.Inot.InotConfiguration;

    [InotClass("tPerson", "per")]
    public class Commune : Personne_morale
    {
        public const string BOID = "COMM";

        public Commune () : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        public enum Forme_ETYPEnum
        {
            Unmanaged = -1,
            Autre_collectivite_territoriale_20564 = 20564,
        }

        [InotProperty("tPerson", "perETYP", MapperHelperEnum.IntTraduction, 20564)]
        public virtual Forme_ETYPEnum? Forme { get; set; }
    }
}
