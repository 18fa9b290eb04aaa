/*
 * Wraps a lazily built InotApi, created from stored server names and credentials, to file scanned
 * documents into iNot folders or objects and to read module parameters. The filing methods resolve
 * the acting user from the stored short name and then call the API. They return the new document's
 * id, or 0 when directory watching is enabled or when any exception is caught and logged.
 */
namespace VelveRel.Inot.Services
{
    using DataMapping.Sql;
    using Domain;
    using Domain.Documents;
    using Domain.InotSystem;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Configuration;
    using Microsoft.Extensions.Logging;
    using VelveRel.Tools;

    public class iNotServices
    {
        readonly ILogger LogMgr;
        readonly ILoggerFactory loggerFactory;

        /// <summary>
        /// These values are kept only to initialize the API on first access.
        /// </summary>
        string _UserID = string.Empty;
        /// <summary>
        /// Holds the Pwd passed to the constructor; it goes through dbINOTHelper.GetDefaultPassword
        /// before reaching Initialize.
        /// </summary>
        string _Icare = string.Empty;
        string _FileServerINOT = string.Empty;
        string _DbServerINOT = string.Empty;
        private string _userShortName = string.Empty;

        InotApi _inotApi = null;

        internal InotApi API
        {
            get
            {

                // The API is built and initialized on first use with the stored credentials. A
                // failed Initialize is logged, and the instance is returned but not cached.
                if (_inotApi == null)
                {
                    var api = new InotApi(loggerFactory);
                    bool success = api.Initialize(_FileServerINOT, _DbServerINOT, _UserID, dbINOTHelper.GetDefaultPassword(_Icare));
                    // Set before the success check, so an instance that failed to initialize also
                    // carries this setting.
                    api.TransfertsAvecBits = dbINOTHelper.UtiliserBits;
                    if(!success)
                    {
                        LogMgr.LogDebug("inotapi.initialize failed ! " + new StackTrace().ToString());
                        // Because nothing is cached here, the next access builds and initializes a
                        // fresh instance again.
                        return api;
                    }
                    _inotApi = api;
                }
                return _inotApi;
            }
        }

        /// <summary>
        /// Only stores its arguments; nothing connects until API is first read.
        /// </summary>
        public iNotServices(ILoggerFactory factory, string FileServerINOT, string DbServerINOT, string UserID, string Pwd, string userShortName)
        {
            this.loggerFactory = factory;
            this.LogMgr = factory.CreateLogger<iNotServices>();
            _FileServerINOT = FileServerINOT;
            _DbServerINOT = DbServerINOT;
            _UserID = UserID;
            _Icare = Pwd;
            this._userShortName = userShortName;
        }

        public void ManagedCopy(Stream source, string destination)
        {
            // The first call on the service may trigger API initialization.
            this.API.ManagedCopy(source, destination);
        }

        public long RangerEDOCDansDossier(long ObjIdDossier, Stream doc, string Libelle, uint idclasseur)
        {
            // When the directory watcher is enabled, returns 0 without touching the API.
            if (dbINOTHelper.UtiliserDirectoryWatcher)
                return 0;

            try
            {
                long uid = 0;
                // uid stays 0 when no short name is configured. An unknown short name is logged
                // and falls back to the fixed id 10000104.
                if (!string.IsNullOrEmpty(_userShortName))
                {
                    var user = this.API.GetUsersByShortName(_userShortName).FirstOrDefault();
                    if (user == null)
                    {
                        LogMgr.LogError(_userShortName + " not found !");
                        uid = 10000104;
                    }
                    else
                        uid = user.Identifiant;
                }
                this.LogMgr.LogInformation("Ranger avec le libellé " + Libelle + " pour Initial " + this._userShortName + " (" + uid + " ) dans le Dossier ObjId : " + ObjIdDossier);
                DocumentNumerise edoc = this.API.RangerDocumentNumeriseDansDossier(ObjIdDossier, doc, Libelle, uid, idclasseur);
                // Any exception, including one from API initialization or user lookup, is caught
                // below and turns into a return of 0.
                return edoc.Identifiant;
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "Exception moving EDOC to iNot Folder");
                return 0;
            }
        }


        /// <summary>
        /// Resolves the user the same way as RangerEDOCDansDossier, but attaches the stream passed
        /// as EDOCFullpathname to an object, takes no classeur id and logs no information line.
        /// </summary>
        public long AttachEDOCToObject(long ObjId, Stream EDOCFullpathname
            , string Libelle
            )
        {
            if (dbINOTHelper.UtiliserDirectoryWatcher)
                return 0;
            try
            {
                long uid = 0;
                if (!string.IsNullOrEmpty(_userShortName))
                {
                    var user = this.API.GetUsersByShortName(_userShortName).FirstOrDefault();
                    if (user == null)
                    {
                        uid = 10000104;
                        LogMgr.LogError(_userShortName + " not found !");
                    }
                    else
                        uid = user.Identifiant;
                }
                DocumentNumerise edoc = this.API.RattacherDocumentNumerise(ObjId, EDOCFullpathname, Libelle, uid);
                return edoc.Identifiant;
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "Exception attaching EDOC to iNot Object");
                return 0;
            }
        }

        public string Parametre(int module, string clef)
        {
            // No catch here, so API errors reach the caller, unlike in the filing methods.
            return this.API.GetParametre(module, clef);
        }

    }
}
