/*
 * Discovers connection settings and working folders and publishes them through static properties
 * for the rest of the process. AutoDetect stores the given server names and user initials and
 * initializes an InotApi with a fixed service login. It then reads the Documents,
 * GEDFolderAttachments and Scan aliases and the CRPCEN parameter. Finally it overwrites the
 * server, login and database with values parsed from the API's connection string. On any exception
 * it logs and returns false, and properties assigned before the failure keep their new values.
 * Because all state is static, each call overwrites the results of the previous one.
 */
using System;
using System.IO;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.Tools;

namespace VelveRel.Inot.Services
{

    /// <summary>
    /// iNot config
    /// Permet de récupérer les données de configuration
    /// </summary>
    public class iNotConfig
    {
        #region ctors
        public iNotConfig()
        {
        }
        #endregion //ctors

        #region Private Static Fields
        private readonly ILogger LogMgr;
        private static string DocumentsKey = "Documents";
        private static string GEDFolderAttachmentsKey = "GEDFolderAttachments";
        private static string ScanKey = "Scan";
        private static string CRPCENKey = "CRPCEN";
        #endregion //Private Static Fields

        #region Private Static Properties
        public static string SqlDatabase { get; set; }
        public static string SqlLogin { get; set; }
        public static string iNotSqlServerName { get; set; }
        public static string iNotFileServerName { get; set; }
        public static string iNotUserInitial { get; set; }
        public static string CRPCEN { get; set; }


        public static string ErrorMessage { get; set; }
        public static string PathiNotDocuments { get; set; }
        public static string PathiNotEDocument { get; set; }
        public static string PathiNotScan { get; set; }
        #endregion //Private Static Fields

        #region Internal methods

        public static bool AutoDetect(ILoggerFactory factory, string fileServerName, string sqlServerName, string userInitial, string icare)
        {
            var logMgr = factory.CreateLogger("inotConfig.Autodetect");
            // ErrorMessage is reset to empty at the start of each detection.
            ErrorMessage = string.Empty;

            iNotFileServerName = fileServerName;
            iNotSqlServerName = sqlServerName;
            iNotUserInitial = userInitial;
            try
            {
                InotApi api = new InotApi(factory);
                if (!api.Initialize(iNotFileServerName, iNotSqlServerName, "brinetro_user", dbINOTHelper.GetDefaultPassword(icare)))
                {
                    logMgr.LogError("inotconfig.autodetect : inotapi.initialize failed with brinetro_user");
                    return false;
                }
                PathiNotDocuments = api.GetAlias(DocumentsKey);

                Uri uri;
                // When the Documents alias parses as an absolute URI, such as a UNC path
                // \\files\docs, its host ("files") replaces the file server name passed in.
                if (Uri.TryCreate(PathiNotDocuments, UriKind.Absolute, out uri))
                    iNotFileServerName = uri.Host;

                PathiNotEDocument = api.GetAlias(GEDFolderAttachmentsKey);
                // Falls back to the Documents folder when the GED attachments alias is null or
                // empty.
                if (string.IsNullOrEmpty(PathiNotEDocument)) PathiNotEDocument = api.GetAlias(DocumentsKey);
                // Each user gets a subfolder named by their initials under the Scan alias. If it
                // cannot be created, the Admin subfolder is used instead without checking whether
                // it exists.
                PathiNotScan = Path.Combine(api.GetAlias(ScanKey), iNotUserInitial);

                if (!Directory.Exists(PathiNotScan))
                {
                    try
                    {
                        Directory.CreateDirectory(PathiNotScan);
                    }
                    catch
                    {
                        PathiNotScan = Path.Combine(api.GetAlias(ScanKey), "Admin");
                    }

                }
                CRPCEN = api.GetParametre(1, CRPCENKey);

                // Parsing the API's connection string makes these properties reflect the server,
                // login and database the API actually uses, which may differ from the values
                // passed in.
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(api.ConnectionString);
                iNotSqlServerName = csb.DataSource;
                SqlLogin = csb.UserID;
                SqlDatabase = csb.InitialCatalog;
            }
            catch (Exception ex)
            {
                logMgr.LogError(ex, "AutoDetect FS=" + iNotFileServerName + " DBS=" + iNotSqlServerName + " USR=" + iNotUserInitial +
                    " fail");
                return false;
            }
            return true;
        }
        #endregion //Internal methods
    }
}
