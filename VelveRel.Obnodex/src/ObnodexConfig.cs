/*
 * Holds the database login, server and folder settings, and builds SQL Server connection strings
 * and two annex folder paths from them.
 */
namespace VelveRel.Obnodex
{
    public class ObnodexConfig
    {
        public string DbLogin { get; set; }

        public string DbPassword { get; set; }

        public string ConnectionString
        {
            get
            {
                // The string is rebuilt on every read from ServerName, DatabaseName, DbLogin and
                // DbPassword, so a later change to any of them shows up in the next string
                // returned.
                return "Data Source=" + ServerName + ";Initial Catalog=" + DatabaseName + ";user id=" + DbLogin + "; password=" + DbPassword + ";Connect Timeout=30;TrustServerCertificate=true";
            }
        }

        public string GedConnectionString
        {
            get
            {
                return "Data Source=" + GedServerName + "\\GEDONLINE;Initial Catalog=GEDONLINE;user id=gedonlineconn;password=<GED_PASSWORD>;Connect timeout=15;MultipleActiveResultSets=true;TrustServerCertificate=true";
            }
        }

        public string ServerName { get; set; }

        public string GedServerName { get; set; }


        public string DatabaseName { get; set; }

        public bool IsGedOnline { get; set; }

        public string PathCourriers { get; set; }

        public string PathActes { get; set; }

        /// <summary>
        /// Path.Combine keeps the '..' as it is, so PathActes C:\Data\Actes gives
        /// C:\Data\Actes\..\DocAnnexes_Aase, a folder beside the acts folder.
        /// </summary>
        public string PathAnnexesAAE { get { return System.IO.Path.Combine(PathActes, "..", "DocAnnexes_Aase"); } }

        public string PathAnnexes { get { return System.IO.Path.Combine(PathActes, "..", "annexes"); } }

    }
}
