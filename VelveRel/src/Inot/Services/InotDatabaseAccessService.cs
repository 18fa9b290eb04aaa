/*
 * Reads and writes iNot domain objects by building a DatabaseAccess<T> helper per call and handing
 * it a query object, with this service passed as the connection source. List getters log any
 * failure under a label and rethrow it. Writers draw new ids from counter tables through
 * GetDbUniqueId, which inserts a row and reads SCOPE_IDENTITY. CreateDocumentNumerise writes the
 * base object, the document row and a lock extension row inside one transaction. It holds a
 * connection from GetActiveConnection for that work and releases it in finally.
 */
namespace VelveRel.Inot.Services
{
    using Domain;
    using Domain.Documents;
    using Domain.Dossiers;
    using Domain.Immeubles;
    using Domain.Inotsystem;
    using Domain.InotSystem;
    using Domain.Objets;
    using Domain.Person;
    using Domain.Repertoire;
    using static InotConfiguration.Values;
    using DataMapping;
    using DataMapping.RepertoireInot;
    using DataMapping.Documents;
    using DataMapping.Dossiers;
    using DataMapping.Images;
    using DataMapping.InotSystem;
    using DataMapping.Liens;
    using DataMapping.Modules;
    using DataMapping.Persons;
    using DataMapping.Sql;
    using static DataMapping.Sql.DbTables;
    using SystemUser = Domain.InotSystem.SystemUser;
    using Microsoft.Data.SqlClient;
    using Microsoft.Extensions.Logging;
    using VelveRel.Services.Sql;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using Configuration;
    using VelveRel.Tools;
    using VelveRel.Tools.Sql;

    public class InotDatabaseAccessService : DatabaseAccessServiceBase
    {
        /// <summary>
        /// Uses the connection string from InotApiConfiguration; the other constructor takes an
        /// explicit one.
        /// </summary>
        public InotDatabaseAccessService(ILoggerFactory factory) : base(factory, InotApiConfiguration.DbConnectionString)
        {
        }

        public InotDatabaseAccessService(ILoggerFactory factory, string connectionString) : base(factory, connectionString)
        {

        }

        #region -- Getters  ---------------------------------------------------------

        public InotObject GetObjectById(long identifiant)
        {
            var dbHelper = new DatabaseAccess<InotObject>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryObjectById(identifiant));
        }

        public DocumentNumerise GetDocumentNumeriseById(uint identifiant)
        {
            var dbHelper = new DatabaseAccess<DocumentNumerise>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryDocumentNumeriseById(identifiant));
        }

        public DocumentFormalite GetDocumentFormaliteById(long identifiant)
        {
            var dbHelper = new DatabaseAccess<DocumentFormalite>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryDocumentFormaliteById(identifiant));
        }

        public Dossier GetDossierByNumero(string numeroDeDossier) => GetDossier(new SqlSelectQueryDossierByNumero(numeroDeDossier));
        /// <summary>
        /// Passes the fixed code "FROT" to the query, whereas GetSousDossier passes an empty string
        /// to the same query class.
        /// </summary>
        public Dossier GetDossierById(uint identifiant) => GetDossier(new SqlSelectQueryDossierById(identifiant, "FROT"));

        public List<Dossier> GetDossiersBySearchingName(string intitule, uint maxNombreDossiersRenvoyes)
        {
            var dbHelper = new DatabaseAccess<Dossier>(LoggerFactory);
            // SelectTop caps the row count at maxNombreDossiersRenvoyes.
            return dbHelper.GetListObjects(this, new SqlSelectQueryDossierBySearchingName(intitule).SelectTop(maxNombreDossiersRenvoyes));
        }

        /// <summary>
        /// Each parent lookup takes the child object's id and delegates to a private helper typed
        /// to the parent kind.
        /// </summary>
        public PersonBase GetPersonParent(long identifiant) => GetPerson(new SqlSelectQueryPersonParentObjet(identifiant));
        public Immeuble GetImmeubleParent(long identifiant) => GetBuilding(new SqlSelectQueryImmeubleParentObjet(identifiant));
        public Dossier GetDossierParent(long identifiant) => GetDossier(new SqlSelectQueryDossierParentObjet(identifiant));
        public Dossier GetDossierParentOfParent(long identifiant) => GetDossier(new SqlSelectQueryDossierParentParentObjet(identifiant));
        /// <summary>
        /// Same shape as GetDossierParentOfParent, but routed through the alternate query class.
        /// </summary>
        public Dossier AltGetDossierParentOfParent(long identifiant) => GetDossier(new AltSqlSelectQueryDossierParentParentObjet(identifiant));

        public PersonPhy GetPersonPhysique(long idPersonne)
        {
            // CacheTranslations runs before the read, as in GetPersonMorale and GetBuilding(long);
            // the dossier and parent-object getters do not call it.
            CacheTranslations();
            var dbHelper = new DatabaseAccess<PersonPhy>(LoggerFactory);
            // The same query class is used with true here and with false in GetPersonMorale.
            return dbHelper.GetObject(this, new SqlSelectQueryPersonById(idPersonne, true));
        }

        public PersonMorale GetPersonMorale(long idPersonne)
        {
            CacheTranslations();
            var dbHelper = new DatabaseAccess<PersonMorale>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryPersonById(idPersonne, false));
        }

        public Immeuble GetBuilding(long idImmeuble)
        {
            CacheTranslations();
            var dbHelper = new DatabaseAccess<Immeuble>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryBuildingById(idImmeuble, false));
        }

        /// <summary>
        /// Shared by every dossier getter; it accepts any SqlSelectQueryDossierBase, so each public
        /// method only picks the query.
        /// </summary>
        private Dossier GetDossier(SqlSelectQueryDossierBase query)
        {
            var dbHelper = new DatabaseAccess<Dossier>(LoggerFactory);
            return dbHelper.GetObject(this, query);
        }

        private PersonBase GetPerson(SqlSelectQueryPersonParentObjet query)
        {
            var dbHelper = new DatabaseAccess<PersonBase>(LoggerFactory);
            return dbHelper.GetObject(this, query);
        }

        /// <summary>
        /// Overload of the public GetBuilding(long); the compiler chooses between them by parameter
        /// type.
        /// </summary>
        private Immeuble GetBuilding(SqlSelectQueryImmeubleParentObjet query)
        {
            var dbHelper = new DatabaseAccess<Immeuble>(LoggerFactory);
            return dbHelper.GetObject(this, query);
        }

        internal SousDossier GetSousDossier(uint identifiant)
        {
            var dbHelper = new DatabaseAccess<SousDossier>(LoggerFactory);
            return dbHelper.GetObject(this, new SqlSelectQueryDossierById(identifiant, ""));
        }

        /// <summary>
        /// Throws through AssertValue when dossierParent is null. Each loaded sub-dossier is then
        /// given the caller's dossierParent instance through SetDossierParent, so they all share
        /// that object. Failures are logged and rethrown.
        /// </summary>
        public List<SousDossier> GetSousDossiers(Dossier dossierParent)
        {
            AssertValue.NotNull(dossierParent, nameof(dossierParent));
            List<SousDossier> results = null;

            try
            {
                var dbHelper = new DatabaseAccess<SousDossier>(LoggerFactory);
                results = dbHelper.GetListObjects(this, new SqlSelectQuerySousDossiersByIdParent(dossierParent.Identifiant));
                results.ForEach(r => r.SetDossierParent(dossierParent));

            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "getlistobjects sousdossiers");
                throw;
            }
            return results;
        }

        public List<DocumentBase> GetDocumentBasesSousDossier(long identifiantSousdossierParent, uint maxNombreDocumentsRenvoyes)
        {
            List<DocumentBase> results = null;
            try
            {
                var dbHelper = new DatabaseAccess<DocumentBase>(LoggerFactory);
                // SelectTop limits the result to maxNombreDocumentsRenvoyes rows.
                results = dbHelper.GetListObjects(this,
                    new SqlSelectQueryDocumentsBaseSousDossiers(identifiantSousdossierParent).SelectTop(maxNombreDocumentsRenvoyes));
            } catch(Exception e)
            {
                LogMgr.LogError(e, "GetListObjects.DocumentBase");
                throw;
            }
            return results;
        }


        public List<TypeDeLien> GetTypesDeLiens(string BoId, bool IsChild = true)
        {
            // BoId must be non-blank; IsChild defaults to true and is passed through to the query
            // unchanged.
            AssertValue.NotNullOrWhiteSpace(BoId, nameof(BoId));
            try
            {
                var dbHelper = new DatabaseAccess<TypeDeLien>(LoggerFactory);
                return dbHelper.GetListObjects(this, new SqlSelectSysQueryTypesDeLiensPourBoId(BoId, IsChild));
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "GetListObjects.TypeDeLien");
                throw;
            }
        }

        /// <summary>
        /// Only visible inside the assembly; like the other list getters, it logs failures and
        /// rethrows them.
        /// </summary>
        internal IList<SystemBo> GetSystemBOList()
        {
            try
            {
                var dbHelper = new DatabaseAccess<SystemBo>(LoggerFactory);
                return dbHelper.GetListObjects(this, new SqlSelectSysQuerySystemBoList());
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "GetListObjects.SystemBo");
                throw;
            }
        }

        public IList<SystemUser> GetSystemUserList()
        {
            try
            {
                var dbHelper = new DatabaseAccess<SystemUser>(LoggerFactory);
                return dbHelper.GetListObjects(this, new SqlSelectSysQuerySystemUserList());
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "GetListObjects.SystemUser");
                throw;
            }
        }

        public IList<SystemUser> GetSystemUsersByShortName(string ShortName)
        {
            try
            {
                var dbHelper = new DatabaseAccess<SystemUser>(LoggerFactory);
                return dbHelper.GetListObjects(this, new SqlSelectSysQuerySystemUsersByShortname(ShortName));
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "GetListObjects SystemUser");
                throw;
            }
        }

        /// <summary>
        /// Reads the key/value rows of one module into a dictionary that maps NomCle to Valeur.
        /// Dictionary.Add throws on a repeated key, so two rows with the same NomCle for a module
        /// make the call fail. Convert.ToString turns a DBNull value into an empty string. For
        /// example, idModule 3 produces the filter "where IdModule=3".
        /// </summary>
        public IDictionary<string, string> GetParametres(int idModule)
        {
            bool connectionFromPool;
            SqlConnection sqlConnection;
            var parametres = new Dictionary<string, string>();
            using (var reader = ExecuteReadQuery("select NomCle, Valeur from Parametre where IdModule=" + idModule.ToString(), out sqlConnection, out connectionFromPool))
            {
                while (reader.Read())
                {
                    parametres.Add(Convert.ToString(reader[0]), Convert.ToString(reader[1]));
                }
            }
            // Runs after the using block, so the reader is disposed before its connection goes
            // back.
            ReleaseConnection(sqlConnection, connectionFromPool);
            return parametres;
        }

        #endregion

        #region -- Setter ------------------------

        /// <summary>
        /// The steps are ordered so that CreateInotObject assigns the object id before the document
        /// row and lock row are written. All three inserts share one transaction. Any exception
        /// rolls back, is logged and is rethrown, and the connection is released in finally in
        /// every case.
        /// </summary>
        public void CreateDocumentNumerise(ref DocumentNumerise edoc)
        {
            bool connectionFromPool = true;
            var conn = GetActiveConnection(out connectionFromPool);
            try
            {
                BeginTransaction();
                InotObject obj = edoc;
                // Sets the name, id, timestamps and defaults on obj; the lock row below reads the
                // id from obj.Identifiant.
                this.CreateInotObject(ref obj);

                var dbHelper = new DatabaseAccess<DocumentNumerise>(LoggerFactory);
                dbHelper.AddObject(this, new SqlInsertQueryWithParameters<DocumentNumeriseDatabaseMapper,
                    DocumentNumerise, Documents>(), edoc);

                var extensionHelper = new DatabaseAccess<ObjectExtension>(LoggerFactory);
                // Adds the lock extension row for the new object, keyed by its Identifiant, with
                // pro id "XLCK", ObjectExtension.VALID_LOCK and ObjectExtension.CPTCOUNT_LOCK.
                extensionHelper.AddObject(this, new SqlInsertQueryWithParameters<ObjectExtensionDatabaseMapper, ObjectExtension, ExtensionsDesObjets>(),
                    new ObjectExtension(ObjectExtension.CPTCOUNT_LOCK, new string[0]) { Identifiant = obj.Identifiant, ObjProId = "XLCK", ObjValId = ObjectExtension.VALID_LOCK });

                // Commits only after all three inserts succeed; a failure in any of them goes to
                // the rollback below.
                CommitTransaction();
            }
            catch (Exception e)
            {
                RollbackTransaction();
                LogMgr.LogError(e, "AddObject DocumentNumerise");
                throw;
            }
            finally
            {
                this.ReleaseConnection(conn, connectionFromPool);
            }
        }

        /// <summary>
        /// Draws the id from the link counter, sets the creation time and a state of 0, then
        /// inserts. No transaction is opened here.
        /// </summary>
        public void CreateLink(ref Lien lnk)
        {
            lnk.Identifiant = GetDbLinkUniqueId();
            // Local time, whereas CreateInotObject stamps its dates with DateTime.UtcNow.
            lnk.DateCreation = DateTime.Now;
            lnk.StateValId = 0;
            var dbHelper = new DatabaseAccess<Lien>(LoggerFactory);
            dbHelper.AddObject(this,
                new SqlInsertQueryWithParameters<LienDatabaseMapper, Lien, Liens>(),
                lnk);
        }
        #endregion

        #region --GetDbUniqueId ------------------------------------------------------

        /// <summary>
        /// Fills the derived fields and defaults before inserting into Objets. StateValId becomes
        /// AUTOMATIQUE only when it is unset. A creator of 0 becomes 1, and an owner of 0 takes the
        /// creator's id. For example, creator 0 and owner 0 give 1 and 1; creator 5 and owner 0
        /// give 5 and 5.
        /// </summary>
        private void CreateInotObject(ref InotObject obj)
        {
            obj.Name = obj.CreateName();
            obj.UppercaseSearchingName = obj.CreateSearchingName();

            // The id comes from the object counter table before the insert, so it is known to the
            // caller afterwards.
            obj.SetSystemIdentity(GetDbObjectUniqueId());
            obj.DateCreation = DateTime.UtcNow;
            obj.DateModified = DateTime.UtcNow;
            obj.Status = StatusObjet.ACTIF;
            if (!obj.StateValId.HasValue)
                obj.StateValId = EtatObjet.AUTOMATIQUE;

            if (obj.CreatorObjId == 0)
            {
                obj.CreatorObjId = 1;
            }
            // Runs after the creator default, so an unset owner inherits 1 when both were 0.
            if (obj.OwnerObjId == 0)
                obj.OwnerObjId = obj.CreatorObjId;

            var dbHelper = new DatabaseAccess<InotObject>(LoggerFactory);
            dbHelper.AddObject(this, new SqlInsertQueryWithParameters<InotObjectDatabaseMapper<InotObject>, InotObject, Objets>(), obj);
        }

        private uint GetDbObjectUniqueId()
        {
            return GetDbUniqueId(new Compteur_NUMC_CUST());
        }

        private uint GetDbLinkUniqueId()
        {
            return GetDbUniqueId(new Compteur_LINK_CUST());
        }

        /// <summary>
        /// Inserts a row into the counter table and takes its identity as the new id. It then
        /// deletes every row with a lower key, so the table keeps only the newest row. For example,
        /// an identity of 1042 removes the rows whose PrimaryKey is below 1042 and returns 1042.
        /// </summary>
        private uint GetDbUniqueId(IDbTable dbTable)
        {
            SqlConnection sqlConnection;
            bool connectionFromPool;
            // SCOPE_IDENTITY() returns the identity made by this insert, not one made by a
            // trigger. The table name is concatenated in, so it must come from IDbTable and
            // never from user input.
            object identity = this.ExecuteScalarQuery(
                "INSERT "
                + dbTable.TableName
                + " DEFAULT VALUES;select SCOPE_IDENTITY() "
            , out sqlConnection, out connectionFromPool);
            uint val = 0;
            // A value that does not parse as uint leaves val at 0, which leads to the exception
            // below.
            uint.TryParse(identity.ToString(), out val);
            if (val != 0)
            {
                this.ExecuteScalarQuery(
                    string.Format("delete from {0} where {1}<{2}", dbTable.TableName, "[PrimaryKey]", val)
                   , out sqlConnection, out connectionFromPool);
            }
            else
            {
                // Raised when no usable identity came back; the message names the counter table.
                throw new Exception("Erreur de création de compteur sur la table " + dbTable.TableName);
            }
            return val;
        }
        #endregion
    }
}
