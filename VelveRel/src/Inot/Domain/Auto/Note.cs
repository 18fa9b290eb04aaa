/*
 * Short event that overrides only the start date, title and end date on eveDATE, eveLIBE and
 * eveDAFI. The Note and Etat columns are inherited from Evenement unchanged, and the constructor
 * leaves "PSIT" as the identifier.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Note : Evenement
    {
        public const string BOID = "PSIT";

        public Note() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveDATE",MapperHelperEnum.None,0)]
        public override string Date_de_debut  { get; set; } 
                [InotProperty("tEvent","eveLIBE",MapperHelperEnum.None,0)]
        public override string Intitule  { get; set; } 
                [InotProperty("tEvent","eveDAFI",MapperHelperEnum.None,0)]
        public override string Date_de_fin  { get; set; } 
    }
}
