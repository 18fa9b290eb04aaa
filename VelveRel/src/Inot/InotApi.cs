using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using VelveRel.Inot.Configuration;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.Domain;
using VelveRel.Inot.Domain.Documents;
using VelveRel.Inot.Domain.Dossiers;
using VelveRel.Inot.Domain.Immeubles;
using VelveRel.Inot.Domain.InotSystem;
using VelveRel.Inot.Domain.Inotsystem;
using VelveRel.Inot.Domain.Person;
using VelveRel.Inot.InotConfiguration;
using static VelveRel.Inot.InotConfiguration.Values;
using VelveRel.Inot.Services;
using VelveRel.Inot.Tools;
using VelveRel.Tools;

using VelveRel.Inot.Services.Extensions;


namespace VelveRel.Inot
{
    /// <summary>
    /// Entry point for third-party tools: Initialize must succeed before any lookup or filing call,
    /// since dbService, AliasService and ServerSanDirectoryPath are only assigned there.
    /// </summary>
    public class InotApi
    {
        ILogger LogMgr;
        ILoggerFactory _factory;

        public InotApi( ILoggerFactory factory )
        {
            _factory = factory;
            LogMgr = factory.CreateLogger<InotApi>();            
        }

        /// <summary>
        /// Initialise la connexion à la base de données INOT depuis les fichiers de configuration s'ils existe sur le poste.
        /// A Défaut prend les valeurs par défaut.
        /// </summary>
        /// <param name="fileHostName">Nom / ip du serveur qui héberge les fichiers</param>
        /// <param name="sqlHostName">Nom / ip du serveur SQL</param>
        /// <param name="login">login de connexion sql / etude</param>
        /// <param name="password">password sql / etude</param>
        /// <returns></returns>
        public bool Initialize(string fileHostName, string sqlHostName, string login, string password)
        {
            // Every connection targets the db_INOT database; TrustServerCertificate=true accepts
            // the server certificate without validating its chain.
            string CONNECTION_STRING_PATTERN = "Server={0};Database=db_INOT;User Id={1};Password={2};TrustServerCertificate=true";

            var cs = String.Format(CONNECTION_STRING_PATTERN, sqlHostName, login, password);
            // An exception from the first attempt is logged and does not stop the second attempt
            // below.
            try
            {
                // InitializeFromDatabase returns false rather than throwing when the parameter or
                // alias load fails, so both outcomes fall through to the next attempt.
                if (InitializeFromDatabase(cs)) return true;
            }
            catch (System.Exception ex)
            {
                LogMgr.LogError(ex, "InitializeFromDatabase FAIL");
            }


            //login brirobex_alpha
            cs = @"Server=" + sqlHostName + ";Database=db_INOT;User Id=brirobex_alpha;Password=PASSWORD_PLACEHOLDER;TrustServerCertificate=true";
            // The second attempt uses a fixed login; if it also fails, the method returns false
            // and leaves the services built against this last connection string.
            if (InitializeFromDatabase(cs))
            {                
                return true;
            }

            return false;
        }

        //pour un dossier dont le nom de la base commence par REP
        private bool InitializeFromDatabase(string dbConnectionString)
        {
            // Both services are replaced on every attempt, so after a failed Initialize they hold
            // the last tried connection, not a working one.
            this.dbService = new InotDatabaseAccessService(_factory, dbConnectionString);
            this.AliasService = new AliasService(_factory);

            // tester ils vont planter si la connexion sql est fausse
            // recuperer parametre / connexion et alias
            try
            {
                // Module 1 must contain the key PathiNovaSan; a missing key throws
                // KeyNotFoundException and the attempt is reported as failed.
                IDictionary<string, string> param = this.dbService.GetParametres(1);

                this.ServerSanDirectoryPath = param["PathiNovaSan"];

                // The alias service reads back through this instance, so ServerSanDirectoryPath
                // must be set before this call.
                this.AliasService.LoadAliasFromDataBase(this);
                //on laisse les valeurs lues dans la connexion sql
                //pour qu'elle soient récupérées par les extentions de config sql
                InotApiConfiguration.DbConnectionString = dbConnectionString;
                return true;
            }
            catch (System.Exception ex)
            {
                // cas de la connexion ne correspond à aucun client
                LogMgr.LogWarning("InitializeFromDataBase failed. Try with constant.properties.etude method : CS=" + MaskPassword(dbConnectionString), ex);
                return false;
            }
        }

        /// <summary>
        /// Hides credential values before logging, e.g.
        /// "Server=x;Password=abc;TrustServerCertificate=true" becomes
        /// "Server=x;Password=****;TrustServerCertificate=true". Matching is case-insensitive and
        /// also covers the Pwd keyword.
        /// </summary>
        private static string MaskPassword(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return connectionString;
            return Regex.Replace(connectionString, @"(Password|Pwd)\s*=[^;]*", "$1=****", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Contrôle l'utilisation du module TIERS-BITS
        /// </summary>
        public bool TransfertsAvecBits
        {
            get
            {
                // Backed by a static setting, so the value is shared by every InotApi instance in
                // the process.
                return InotApiConfiguration.Bits;
            }
            set
            {
                InotApiConfiguration.Bits = value;
            }
        }

        internal InotDatabaseAccessService dbService { get; private set; }
        internal AliasService AliasService { get; private set; }


        public System.String ConnectionString { get { return InotApiConfiguration.DbConnectionString; } }

        public System.String ServerSanDirectoryPath { get; private set; }

        /// <summary>
        /// Throws if read before Initialize has set ServerSanDirectoryPath, because Path.Combine
        /// rejects null.
        /// </summary>
        public System.String ServerOfficeDirectoryPath { get => Path.Combine(ServerSanDirectoryPath, "10000100"); }

        /// <summary>
        /// Resolves a storage folder from an alias. forceStandardPath ignores any configured alias
        /// and always applies the fallback rules below.
        /// </summary>
        public string GetDirectoryPath(string aliasKey, bool forceStandardPath)
        {
            string path = this.AliasService.GetAlias(aliasKey);
            LogMgr.LogTrace($"Alias found for {aliasKey} : {path} (force={forceStandardPath})");
            // Both operands are always evaluated, which is harmless here because neither has side
            // effects.
            if ( String.IsNullOrWhiteSpace(path) | forceStandardPath )
            {
                // GED aliases fall back first to the Documents alias (attachments only) or to
                // FaxClient under the office directory; other keys go straight to the default
                // below.
                if( aliasKey.StartsWith("GED") )
                {
                    if( aliasKey == "GEDFolderAttachments" )
                    {
                        //cas des documents scannés / non gérés
                        path = AliasService.GetAlias("Documents");
                        LogMgr.LogTrace("Alias GED for docs not found, so go to non ged Documents : " + path);
                    } else
                    {
                        ////cas normal pour le reste : c'est le repertoire de depart du client fax, comme tous les autres
                        path = Path.Combine(this.ServerOfficeDirectoryPath, @"FaxClient");
                        LogMgr.LogTrace("Alias GED for others not found, so go to fixed " + path);
                    }
                    
                }

                // Last fallback, also reached when the Documents alias is empty: the alias key
                // itself is used as a folder name, e.g. key "Scans" gives <san>/10000100/Scans.
                if (String.IsNullOrWhiteSpace(path))
                {
                    path = Path.Combine( this.ServerOfficeDirectoryPath, aliasKey );
                    LogMgr.LogTrace("Alias DEFAULT VALUE, so go to fixed " + path);
                }
            }
            return path;

        }

        readonly string BASEURL = "BaseURL";
        readonly string INOT_CLIENT_CONFIG_FILEPATH_RELATIVE = @"GenApi.iNot.Client.exe";

        /// <summary>
        /// Looks up the base URL in three sources in order (registry, client exe config, constants
        /// file), stopping at the first non-empty value. Failures in each source are logged and
        /// never thrown; the result is empty when all three fail.
        /// </summary>
        public string GetWebsiteUrl(string inotSanDirectory = null)
        {
            string serverBaseUrl = string.Empty;
            try
            {
                serverBaseUrl = LocalContextService.LoadServerUrlFromRegistry();
            }
            catch(Exception e)
            {
                LogMgr.LogError(e,"Unable to read baseUrl from registry. Now trying with inot.san/.exe.config");
            }

            // The exe config is only tried when the caller passes a SAN directory.
            if (string.IsNullOrEmpty(serverBaseUrl) && !string.IsNullOrEmpty(inotSanDirectory))
            {
                string configFilePath = Path.Combine(inotSanDirectory, INOT_CLIENT_CONFIG_FILEPATH_RELATIVE);
                if (File.Exists(configFilePath))
                {
                    try
                    {
                        var configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(configFilePath);
                        // A missing BaseURL setting makes Settings[...] null, and the resulting
                        // exception is caught and logged.
                        serverBaseUrl = configuration.AppSettings.Settings[BASEURL].Value;
                    }
                    catch (System.Exception e)
                    {
                        LogMgr.LogError(e, "Unable to read baseUrl from inot.client.exe.config. Now trying with constant.properties.etude");
                    }
                }
                
            }

            if (string.IsNullOrEmpty(serverBaseUrl))
            {
                string constantsFilePath = Path.Combine(InotApiConfiguration.LocalConfigurationDirectoryPath, "Constants.Properties.Etude");
                if(File.Exists(constantsFilePath))
                {
                    try
                    {
                        var constantsProperties = KeyValueFileHelper.LoadKeyValuefile(constantsFilePath);
                        // When the key is duplicated, the first entry in file order wins; a
                        // missing key yields null.
                        serverBaseUrl = constantsProperties.Where(k => k.Key == "WebServiceSiteAddress").Select(k => k.Value).FirstOrDefault();
                    }
                    catch(System.Exception ex)
                    {
                        LogMgr.LogError(ex, $"KeyValueFileHelper.LoadKeyValuefile({constantsFilePath});");
                    }
                }
            }

            return serverBaseUrl;
        }


        public InotObject GetObjectById(uint identifiant)
        {
            // The uint parameters in the public methods keep negative ids out of lookups; the
            // value is widened to the long the service expects.
            return this.dbService.GetObjectById((long)identifiant);
        }

        public DocumentNumerise GetDocumentNumeriseById(uint identifiant)
        {
            return this.dbService.GetDocumentNumeriseById(identifiant);
        }

        public DocumentFormalite GetDocumentFormaliteById(uint identifiant)
        {
            return this.dbService.GetDocumentFormaliteById((long)identifiant);
        }

        // Objet gestion regroupant toutes les fonctions de recherche d'objet iNOT
        #region fonction recherche
        public Dossier GetDossierNumero(string numeroDeDossier)
        {
            return this.dbService.GetDossierByNumero(numeroDeDossier);
        }
        
        public Dossier GetDossierIdentifiant(uint identifiant)
        {
            return this.dbService.GetDossierById(identifiant);
        }

        public List<Dossier> GetDossiersNom(string rechercheIntitule, uint nbMaxElements)
        {
            return this.dbService.GetDossiersBySearchingName(rechercheIntitule, nbMaxElements);
        }


        public List<SousDossier> GetSousDossiers(Dossier dossierParent)
        {
            return this.dbService.GetSousDossiers(dossierParent);
        }

        public List<DocumentBase> getDocumentsSousDossier(long identifiantSousdossierParent, uint nbMaxElements)
        {
            return this.dbService.GetDocumentBasesSousDossier(identifiantSousdossierParent, nbMaxElements);
        }

        /// <summary>
        /// Tries three lookups in turn, from the direct parent to parent-of-parent variants, and
        /// returns null when none matches.
        /// </summary>
        public Dossier GetDossierParent(long identifiantDocument)
        {
            var dossier = this.dbService.GetDossierParent(identifiantDocument);
            if (dossier == null) dossier = this.dbService.GetDossierParentOfParent(identifiantDocument);
            if (dossier == null) dossier = this.dbService.AltGetDossierParentOfParent(identifiantDocument);

            return dossier;
        }

        /// <summary>
        /// Fonction retournant la personne liée au document spécifié
        /// </summary>
        /// <param name="identifiantDocument"></param>
        /// <returns></returns>
        public PersonBase GetPersonneParent(long identifiantDocument)
        {
            return this.dbService.GetPersonParent(identifiantDocument);
        }

        /// <summary>
        /// Chooses natural or legal person from the object's BO type: MR, MME, COCF and NOTA are
        /// natural persons, and every other type is read as a legal person. Throws if the id
        /// matches no object.
        /// </summary>
        public PersonBase GetPerson(long identifiantPersonne)
        {
            InotObject bo = this.dbService.GetObjectById(identifiantPersonne);
            if (bo.BOId == "MR" || bo.BOId == "MME" || bo.BOId == "COCF" || bo.BOId == "NOTA")
            {
                return this.dbService.GetPersonPhysique(identifiantPersonne);
            }
            return this.dbService.GetPersonMorale(identifiantPersonne);
        }

        public Immeuble GetBuilding(long identifiantImmeuble)
        {
            return this.dbService.GetBuilding(identifiantImmeuble);
        }

        #endregion


        #region fonction usine à gaz !!!
        public void ManagedCopy(Stream source, string destination)
        {
            BoSrv.ManagedFileCopy(source, destination);
        }
        #endregion


        //pour contournement dossier77
        //BoSupportEDOC est  InotObject peux etre : FSIG, DEED, DOCU , MEC ...
        public DocumentNumerise RattacherDocumentNumerise(long ObjIdBoSupportEDOC, Stream FilePath, string IntituleDoc)
        {
            return RattacherDocumentNumerise(ObjIdBoSupportEDOC, FilePath, IntituleDoc, (long)InotApiConfiguration.UserId);
        }


        /// <summary>
        /// Ajouter du document à un objet iNot sans indication de page ni transaction
        /// </summary>
        /// <param name="ObjIdBoSupportEDOC">L'objet sur lequel rattacher le document</param>
        /// <param name="FilePath">Le chemin exact du document original à copier</param>
        /// <param name="IntituleDoc">L'intitulé du document exactement tel qu'il doit apparaitre dans iNot</param>
        public DocumentNumerise RattacherDocumentNumerise(long ObjIdBoSupportEDOC, Stream FilePath, string IntituleDoc, long idUtilisateur)
        {
            InotObject BoSupportEDOC = this.dbService.GetObjectById(ObjIdBoSupportEDOC);
            // Fails early, so no file is copied into the document store for an unknown support
            // object.
            if (BoSupportEDOC == null)
            {
                throw new InvalidDataException(string.Format("Objet iNot non trouvé avec l'identifiant ={0}", ObjIdBoSupportEDOC));
            }

            return RattacherDocumentNumerise(this.BoSrv, BoSupportEDOC, FilePath, IntituleDoc, idUtilisateur);
        }



        private DocumentNumerise RattacherDocumentNumerise(BoService BoSrv, InotObject BoSupportEDOC, Stream FilePath, string IntituleDoc, long idUtilisateur)
        {
            DocumentNumerise EDoc = new DocumentNumerise();
            //ajouter les infos propres à l'acte EDOC / pour traitement des forms
            EDoc.ClercIdentifiant = idUtilisateur;
            EDoc.Intitule = IntituleDoc;
            // Objects of entity D are formalities: they supply the notary and secretary ids for
            // the new document.
            if (BoSupportEDOC.BOEntityId == "D")
            {
                DocumentFormalite doc = this.dbService.GetDocumentFormaliteById(BoSupportEDOC.Identifiant);
                EDoc.NotaireIdentifiant = doc.NotaireIdentifiant;
                EDoc.SecretaireIdentifiant = doc.SecretaireIdentifiant;
            }


            string numeroMetier = string.Empty;
            if (BoSupportEDOC.BOEntityId == "P" || BoSupportEDOC.BOEntityId == "I" || BoSupportEDOC.BOId == "TETA")
            {
                if (BoSupportEDOC.BOId == "USER")
                {
                    EDoc.Etat = EtatObjet.NON_CLASSE;
                }
                else
                {
                    uint? _numeroMetier = BoSrv.GetNumeroMetier(BoSupportEDOC);
                    numeroMetier = _numeroMetier.ToString();
                }
            }

            // Attachment path: sansTrombone is false and there is no root link, so the plain EDOC
            // link type applies.
            this.EnregistrerDocumentNumerise(ref EDoc, false, null, numeroMetier, BoSupportEDOC, FilePath, idUtilisateur);

            return EDoc;
        }

        /// <summary>
        /// Order matters here. The file is stored first, the link type is resolved next, and only
        /// then are the database record and link created. If no link type exists, an exception is
        /// thrown after the file has already been copied into the store.
        /// </summary>
        private void EnregistrerDocumentNumerise(ref DocumentNumerise EDoc, bool sansTrombone, long? LinRootId, string NumeroDeDossier, InotObject BoSupportEDOC, Stream FilePath, long idUtilisateur)
        {
            bool forceStandardPath;
            string cheminFichierSurLeServeur = BoSrv.StoreFileInGED(EDoc.Intitule, FilePath, BoSupportEDOC.BOEntityId, BoSupportEDOC.BOId, out forceStandardPath, BoSupportEDOC.Identifiant, NumeroDeDossier);

            TypeDeLien bolien = null;
            //cas bricolé pour les attestations de propriété
            if (sansTrombone && (BoSupportEDOC.BOId == "DEED" || BoSupportEDOC.BOId == "FSIG"))
            {
                // Link detail 31100 is only requested for DEED or FSIG deeds filed without the
                // attachment clip; detail 0 is the general fallback.
                bolien = BoSrv.GetTypeDeLienAutorise(BoSupportEDOC.BOId, "EDOC", 31100);
            }

            if (bolien == null) bolien = BoSrv.GetTypeDeLienAutorise(BoSupportEDOC.BOId, "EDOC", 0);
            if (bolien == null)
            {
                //rustine pour dossier-5
                if (BoSupportEDOC.BOEntityId == "P")
                {
                    //cas des personnes rattachées à des dossiers, depuis dossier-5
                    bolien = BoSrv.GetTypeDeLienAutorise("PERS", "EDOC", 0);
                }

                if (bolien == null)
                {
                    throw new InvalidOperationException("Il n'existe pas de type de lien de rattachement pour '" + BoSupportEDOC.BOId + "'");
                }

            }
            // When storage returns no path, nothing is written to the database and the caller gets
            // the document without an id.
            if (!string.IsNullOrWhiteSpace(cheminFichierSurLeServeur))
            {
                if (string.IsNullOrWhiteSpace(EDoc.Intitule))
                {
                    EDoc.Intitule = "Document '" + cheminFichierSurLeServeur + "'.";
                }
                else
                {
                    // The stored title drops its extension, e.g. "acte.pdf" becomes "acte". An
                    // empty title is instead replaced by one built from the server path.
                    EDoc.Intitule = Path.GetFileNameWithoutExtension(EDoc.Intitule);
                }
                EDoc.NomFichier = cheminFichierSurLeServeur;
                // Records whether the file went to the case-file folder (forced standard path) or
                // to the GED folder, so readers can rebuild the location.
                EDoc.ForceCheminStandard = forceStandardPath ? DocumentForceStandardPath.DOSSIER.ToString() : DocumentForceStandardPath.GED.ToString();

                if(idUtilisateur <= 0)
                {
                    // The local user context is loaded once and cached in the static
                    // configuration. A failure is ignored and leaves the creator id at 0.
                    if (InotApiConfiguration.UserId == 0u)
                    {
                        try
                        {
                            var userContext = (Services.LocalContextService.GetLocalUserContext());
                            InotApiConfiguration.UserId = userContext.ID;
                            InotApiConfiguration.UserName = userContext.strUserName;
                        }
                        catch { }
                    }

                    idUtilisateur = (long)InotApiConfiguration.UserId;
                }

                EDoc.CreatorObjId = idUtilisateur;

                // The document id is assigned by this call through ref and is needed by the link
                // created right after.
                this.dbService.CreateDocumentNumerise(ref EDoc);
                // Root ids of 0 or below, and null, are all stored as no root.
                this.Lier(LinRootId > 0 ? LinRootId : null, BoSupportEDOC.Identifiant, EDoc.Identifiant, (uint)bolien.Identifiant, null, null);
            }
        }

        //pour contournement dossier77
        public long Lier(long? root, long parent, long child, uint linDetailId, long? linConjointId = null, long? linPropObjId = null)
        {
            // Root, conjoint and property ids are optional and are passed through unchanged.
            Lien lien = new Lien()
            {
                DetailId = linDetailId,
                ParentObjId = parent,
                ChildObjId = child,
                RootObjId = root,
                ConjointId = linConjointId,
                PropObjId = linPropObjId
            };
            this.dbService.CreateLink(ref lien);
            return lien.Identifiant;
        }

        //Outil Rangement Automatique

        private BoService BoSrv{
            get
            {
                // Created on first use, after Initialize, because the BoService is built around
                // this instance.
                if (_boSrv == null)
                    _boSrv = new BoService(this, _factory);
                return _boSrv;
            }
        }

        private BoService _boSrv;

        public string GetDestinationPath( string entity, String boid, uint objId, ref bool force, string numeroDossier )
        {
            return BoSrv.GetGEDFolderPathForBo(entity, boid, ref force, numeroDossier, objId);
        }

        public bool GetSourcePath(string filename, string supportEntity, string supportBoid, long supportObjid, uint supportNumeroMetier, string typeFichier, ref bool force, out string filepath, out bool exist)
        {
            return BoSrv.GetGedFilePathForBo(filename, supportEntity, supportBoid, supportObjid, supportNumeroMetier, typeFichier, ref force, out filepath, out exist);
        }
        #region Rangement avec un objet iNot Dossier
        /// <summary>
        /// Classement un document dans un dossier. Le paramètre ObjIdDossierRoot est optionnel.
        /// /!\ la notion de sous-dossier était auparavant utilisée pour designer les dossierSSIG et dossierEDEED dans iNot.
        ///     Or, le nouveau concept est d'avoir autant de dossier que de procédure, chacun étant reférencé par un type BO.
        /// </summary>
        /// <param name="ObjIdDossierRoot">l'identifiant du dossier iNot</param>
        /// <param name="ObjIdSousDossierParent">le paramètre n'est plus utilisé. Il faut placer l'identifiant du dossier</param>
        /// <param name="FilePath"></param>
        /// <param name="IntituleDoc"></param>
        [Obsolete("ObjIdDossierRoot n'est pas utilisé, utiliser la méthode sans ce paramètre" )]
        public DocumentNumerise RangerDocumentNumeriseDansDossier(long ObjIdDossierRoot, long ObjIdSousDossierParent, Stream FilePath, string IntituleDoc, uint classeur)
        {
            return RangerDocumentNumeriseDansDossier(ObjIdSousDossierParent, FilePath, IntituleDoc, (long)InotApiConfiguration.UserId, classeur);
        }

        /// <summary>
        /// Décomission le paramèter ObjIdDossierRoot car il y a plusieurs soucis avec.
        ///     - la notion de sous-dossier, avant designait les dossierSSIG et dossierEDEED dans iNot. Or le nouveau concept du programme est d'avoir autant de dossier que de procédure, chacun étant reférencé par un type BO.
        ///     - de plus il ef funtioné sur les précédentes versions d'iNot mais semble devenu obsolète
        /// </summary>
        /// <param name="ObjIdSousDossierParent">le paramètre n'est plus utilisé. Il faut placer l'identifiant du dossier, pour les actes rattachés à un dossier</param>
        /// <param name="FilePath"></param>
        /// <param name="IntituleDoc"></param>
        public DocumentNumerise RangerDocumentNumeriseDansDossier(long ObjIdSousDossierParent, Stream FilePath, string IntituleDoc, uint classeur)
        {
            return this.RangerDocumentNumeriseDansDossier(ObjIdSousDossierParent, FilePath, IntituleDoc, (long)InotApiConfiguration.UserId, classeur);
        }

        public DocumentNumerise RangerDocumentNumeriseDansDossier(long ObjIdSousDossierParent, Stream FilePath, string IntituleDoc, long idUtilisateur, uint classeur)
        {
            // The parent case file is resolved from the support object, so callers only pass that
            // object's id.
            Dossier BoDossierRoot = this.dbService.GetDossierParent(ObjIdSousDossierParent);
            if (BoDossierRoot == null)
            {
                throw new InvalidDataException(string.Format("Objet dossier Root iNot non trouvé pour le sous-dossier identifiant ={0}", ObjIdSousDossierParent));
            }

            return RangerDocumentNumeriseDansDossier(BoDossierRoot, ObjIdSousDossierParent, FilePath, IntituleDoc, idUtilisateur, classeur);
        }

        /// <summary>
        /// Décomission le paramèter ObjIdDossierRoot car il y a plusieurs soucis avec.
        ///     - la notion de sous-dossier, avant designait les dossierSSIG et dossierEDEED dans iNot. Or le nouveau concept du programme est d'avoir autant de dossier que de procédure, chacun étant reférencé par un type BO.
        ///     - de plus il ef funtioné sur les précédentes versions d'iNot mais semble devenu obsolète
        /// </summary>
        /// <param name="ObjIdDossierRoot">l'identifiant du dossier iNot. Il est directement utilise ci-dessous</param>
        /// <param name="ObjIdSousDossierParent">le paramètre n'est plus utilisé. Il faut placer l'identifiant du dossier. Ainsi ce paramètre devrait être égal au paramètre ObjIdDossierRoot</param>
        /// <param name="FilePath"></param>
        /// <param name="IntituleDoc"></param>
        /// <param name="idUtilisateur"></param>
        [Obsolete("il n'est pas utile de spécifier ObjIdDossierRoot, utiliser la méthode sans ce paramètre")]
        public DocumentNumerise RangerDocumentNumeriseDansDossier(long ObjIdDossierRoot, long ObjIdSousDossierParent, Stream FilePath, string IntituleDoc, long idUtilisateur, uint classeur)
        {
            Dossier BoDossierRoot = this.dbService.GetDossierParent(ObjIdSousDossierParent);
            if (BoDossierRoot == null)
            {
                throw new InvalidDataException(string.Format("Objet dossier Root iNot non trouvé pour le sous-dossier={0}", ObjIdSousDossierParent));
            }

            // The obsolete overload with an explicit root id only checks that id against the
            // resolved parent and throws on mismatch.
            if(BoDossierRoot.Identifiant != ObjIdDossierRoot)
            {
                throw new InvalidDataException(string.Format("L'identifiant {0} ne correspond pas au dossier root du sous-dossier ={1}", ObjIdDossierRoot, ObjIdSousDossierParent));
            }

            return RangerDocumentNumeriseDansDossier(BoDossierRoot, ObjIdSousDossierParent, FilePath, IntituleDoc, idUtilisateur, classeur);
        }



        private DocumentNumerise RangerDocumentNumeriseDansDossier(Dossier BoDossierRoot, long ObjIdSousDossierParent, Stream FilePath, string IntituleDoc, long idUtilisateur, uint classeur)
        {
            InotObject BoSupportRangement = this.dbService.GetObjectById(ObjIdSousDossierParent);
            if (BoSupportRangement == null)
            {
                throw new InvalidDataException(string.Format("Objet iNot sous-dossier Parent non trouvé avec l'identifiant ={0}", ObjIdSousDossierParent));
            }

            DocumentNumerise EDoc = new DocumentNumerise()
            {
                NotaireIdentifiant = BoDossierRoot.NotaireIdentifiant,
                SecretaireIdentifiant = BoDossierRoot.SecretaireIdentifiant,
                ClercIdentifiant = idUtilisateur > 0 ? idUtilisateur : (long)BoDossierRoot.ClercIdentifiant,
                CreatorObjId = idUtilisateur,
                Intitule = IntituleDoc,

                ArborescenceAffichageDossier = classeur > 0 ? classeur.ToString() : string.Empty
                ,
                DateReception = DateTime.UtcNow

                //#269 lors de la commande, on pose la date de demande
                ,
                DateDemande = DateTime.UtcNow
            };
            long iOrig = BoDossierRoot.Identifiant;

            // Deeds (DEED, FSIG) hang under a parent object; the document is linked with that
            // parent as root, so it shows on both the case file and the deed.
            bool bIsActe = (BoSupportRangement.BOId == "DEED" || BoSupportRangement.BOId == "FSIG");
            if ( bIsActe )
            {
                uint parentId = BoSrv.GetParentBo(BoSupportRangement.Identifiant);
                // A deed with no parent object found (id 0) cannot be filed.
                if (parentId == 0) throw new InvalidDataException(string.Format("Objet sous-dossier Parent de l'acte non trouvé avec l'identifiant ={0}", ObjIdSousDossierParent));
                //Acte lie par défaut au dossier depuis BrirobexView 5 - les données métiers sont affichées sur ce dossier. - les docuents sont sur le Dossier ET l'acte 
                iOrig = parentId;
            }
            this.EnregistrerDocumentNumerise(ref EDoc, bIsActe, iOrig, BoDossierRoot.NumeroDeDossier, BoSupportRangement, FilePath, idUtilisateur);

            return EDoc;
        }

        
        #endregion


        #region fonction INOTPersonne pour BrirobexNet7


        /// <summary>
        /// Retourne la liste des utilisateurs.
        /// </summary>
        /// <returns>Liste des utilisateurs</returns>
        public System.Collections.Generic.IList<SystemUser> GetUsers()
        {
            // The user list is loaded once per instance and never refreshed, so users added later
            // are not seen until a new InotApi is created.
            if (_userCache == null)
                _userCache = dbService.GetSystemUserList();
            return _userCache;
        }

        IList<SystemUser> _userCache;
        /// <summary>
        /// Retourne la liste des utilisateurs dont le nom contient la chaine donnee
        /// </summary>
        public System.Collections.Generic.IList<SystemUser> GetUsersByShortName(string shortName)
        {
            // Filters in memory only once GetUsers has filled the cache, using a case-insensitive
            // substring match; otherwise the query goes to the database.
            if( _userCache != null )
                return _userCache.Where( u => u.ShortName.IndexOf(shortName, StringComparison.InvariantCultureIgnoreCase ) >= 0 ).ToList();

            return dbService.GetSystemUsersByShortName(shortName);
        }

        #endregion

        #region pour Brirobex-net-7
        public string GetAlias(string aliasKey)
        {
            return this.AliasService.GetAlias(aliasKey);
        }

        /// <summary>
        /// Database errors fall back to the constants file for module 1 only. A missing key in the
        /// database throws KeyNotFoundException, which is not caught here.
        /// </summary>
        public string GetParametre(int module, string cle)
        {
            try
            {
                return dbService.GetParametres(module)[cle];
            }
            catch (SqlException e)
            {
                LogMgr.LogError(e,"Impossible de lire les paramètres en bdd INOT. Essai via le fichier de constantes.");
                // fallback et essai de lecture des paramètres depuis le fichier des constantes StandardDatas/Constants.Properties.Etude
                // c'est un workaround en attendant que nous soyons sûr que les paramètres soient bien présents en bdd
                if (module == 1)
                {
                    string constantsFilePath = Path.Combine(InotApiConfiguration.LocalConfigurationDirectoryPath, "Constants.Properties.Etude");
                    if (File.Exists(constantsFilePath))
                    {
                        var constantsProperties = KeyValueFileHelper.LoadKeyValuefile(constantsFilePath);
                        return constantsProperties.Where(k => k.Key == cle).Select(k => k.Value).FirstOrDefault();
                    }
                }
            }

            // Reached when the fallback does not apply or the constants file is absent.
            return string.Empty;
        }
        #endregion

        #region Entities

        /// <summary>
        /// Each entity call opens its own connection on the stored connection string and disposes
        /// it on return. Returns null when no row matches.
        /// </summary>
        public T GetEntity<T>(long objId, bool withExtensions = true, bool autoInherit = true) where T : BaseBo, new()
        {
            AutoMapperHelper helper = new AutoMapperHelper(_factory);
            using (SqlConnection cnxSql = new SqlConnection(this.ConnectionString))
            {
                cnxSql.Open();
                var entities = helper.GetObjectById<T>(cnxSql, withExtensions, autoInherit, objId);
                if (!entities.Any())
                {
                    return null;
                }
                // When several entries come back, the first in dictionary order is returned.
                return entities.First().Value;
            }
        }

        public IDictionary<long, T> GetEntities<T>(Int64[] objId, bool withExtensions = true, bool autoInherit = true) where T : BaseBo, new()
        {
            AutoMapperHelper helper = new AutoMapperHelper(_factory);
            using (SqlConnection cnxSql = new SqlConnection(this.ConnectionString))
            {
                cnxSql.Open();
                return helper.GetObjectById<T>(cnxSql, withExtensions, autoInherit, objId);
            }
        }

        public T UpdateEntity<T>(long objId, T updatedEntity,SystemUser currentUser, bool updateWithExtensions = true) where T : BaseBo, new()
        {
            AutoMapperHelper helper = new AutoMapperHelper(_factory);
            using (SqlConnection cnxSql = new SqlConnection(this.ConnectionString))
            {
                cnxSql.Open();
                var entities = helper.GetObjectById<T>(cnxSql, updateWithExtensions, true, objId);
                if (!entities.Any())
                {
                    return null;
                }
                T baseInstance = entities.First().Value;
                // The update is compared against a fresh copy read on the same connection, and the
                // entity is then read again so that the caller sees the stored state.
                helper.UpdateObject(cnxSql, baseInstance, updatedEntity, updateWithExtensions, currentUser);
                entities = helper.GetObjectById<T>(cnxSql, updateWithExtensions, true, objId);
                return entities.First().Value;
            }
        }

        public Int64 CreateEntity<T>(T newEntity, SystemUser currentUser) where T : BaseBo, new()
        {
            AutoMapperHelper helper = new AutoMapperHelper(_factory);
            using (SqlConnection cnxSql = new SqlConnection(ConnectionString))
            {
                cnxSql.Open();
                return helper.CreateNewObject(cnxSql, newEntity, currentUser);
            }
        }

        public Int64 CreateLinkEntity<T>(LinkExtendedBo<T> newEntity, SystemUser currentUser) where T : BaseExtendedLink, new()
        {
            AutoMapperHelper helper = new AutoMapperHelper(_factory);
            using (SqlConnection cnxSql = new SqlConnection(ConnectionString))
            {
                cnxSql.Open();
                return helper.CreateNewLinkObject<T>(cnxSql, newEntity, currentUser);
            }
        }

        #endregion
    }
}
