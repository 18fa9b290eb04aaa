/*
 * Event that adds a path column, evePATH, to the Evenement columns. It overrides those columns on
 * the same column names and uses a longer list of state codes than Evenement does. Its constructor
 * leaves "WIEX" as the identifier.
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Lien_vers_un_repertoire : Evenement
    {
        public const string BOID = "WIEX";

        /// <summary>
        /// The codes run from 10001 to 10041 with gaps: 10007 and 10010 to 10040 are not listed,
        /// and -1 stands for any code outside the list.
        /// </summary>
        public enum Etat_STAEEnum
        {
            Unmanaged = -1,
            Nouveau_10001 = 10001,
            Non_commence_10002 = 10002,
            En_cours_de_realisation_10003 = 10003,
            Termine_10004 = 10004,
            Attente_de_quelquun_dautre_10005 = 10005,
            Differe_10006 = 10006,
            En_cours_10008 = 10008,
            Cloture_10009 = 10009,
            Reporte_10041 = 10041,
        }

        public Lien_vers_un_repertoire() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveDATE",MapperHelperEnum.None,0)]
        public override string Date_de_debut  { get; set; } 
                [InotProperty("tEvent","eveDAFI",MapperHelperEnum.None,0)]
        public override string Date_de_fin  { get; set; } 
                [InotProperty("tEvent","eveLIBE",MapperHelperEnum.None,0)]
        public override string Intitule  { get; set; } 
                [InotProperty("tEvent","eveMEMO",MapperHelperEnum.None,0)]
        public override string Note  { get; set; } 
                /// <summary>
                /// This Etat is not an override. It hides Evenement.Etat with a property of a
                /// different enum type, so code that holds the object as an Evenement reads and
                /// writes the base property and its separate value.
                /// </summary>
                [InotProperty("tEvent","eveSTAE",MapperHelperEnum.IntTraduction,10001)]
        public Etat_STAEEnum? Etat  { get; set; } 
                [InotProperty("tEvent","evePATH",MapperHelperEnum.None,0)]
        public virtual string Chemin  { get; set; } 
    }
}
