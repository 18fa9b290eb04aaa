/*
 * Works out where business-object attachments live on the file server and stores files there, plus
 * database lookups for link types, BO ancestry and business numbers. GetGEDFolderPathForBo is the
 * core. It picks an alias key from the entity code and object id, and derives a subfolder from
 * either the business number grouped by hundreds or the object id. It then joins that subfolder to
 * the directory the parent InotApi returns for the alias. GetGedFilePathForBo and StoreFileInGED
 * build on it to find or write a file, and both pass the ref ForceStdPath flag that selects the
 * standard path. All data access goes through the parent API's dbService and AliasService.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.Domain;
using VelveRel.Inot.Domain.Dossiers;
using VelveRel.Inot.Domain.InotSystem;
using VelveRel.Inot.Domain.Inotsystem;

namespace VelveRel.Inot.Services
{
    /// <summary>
    /// Service liée aux objets iNot (Business Object)
    /// </summary>
    internal class BoService
    {
        #region properties
        private readonly ILogger LogMgr;
        /// <summary>
        /// Parent API giving access to dbService, AliasService and GetDirectoryPath; set once in
        /// the constructor.
        /// </summary>
        private InotApi _currentApi = null;
        #endregion //peroperites

        #region ctors
        public BoService(InotApi ApiParent, ILoggerFactory factory)
        {
            LogMgr = factory.CreateLogger<BoService>();
            _currentApi = ApiParent;
        }
        #endregion //ctors

        #region b methods
        /// <summary>
        /// Groups numbers into folders of one hundred by replacing the last two characters with
        /// "00": "12345" gives "12300" and "1207" gives "1200". Null, blank, or one- and
        /// two-character strings come back unchanged, so "42" stays "42".
        /// </summary>
        internal string GetDirectoryNameDossierInot(string folderNumber)
        {
            if (string.IsNullOrWhiteSpace(folderNumber) || folderNumber.Length <= 2) return folderNumber;
            return folderNumber.Substring(0, folderNumber.Length - 2) + "00";
        }

        /// <summary>
        /// Returns the alias directory, then a backslash and the storage subfolder, or the bare
        /// directory when the subfolder is empty or blank. ForceStdPath is only read here and
        /// forwarded to GetDirectoryPath; this method never changes it.
        /// </summary>
        internal string GetGEDFolderPathForBo(string BOEntityIdSupportEDOC, string BOIDSupportEDOC, ref bool ForceStdPath, string NumeroDossierOuFicheInot, long IdentifiantBoSupportEDOC)
        {
            // An empty entity code is treated as "F", so it passes the D/F check below.
            if (string.IsNullOrEmpty(BOEntityIdSupportEDOC)) BOEntityIdSupportEDOC = "F";
            string _dossierRangement, alias;
            // With no number supplied, the number comes from the dossier that holds the object.
            // "USER" objects skip this lookup and go on with an empty subfolder.
            if (string.IsNullOrWhiteSpace(NumeroDossierOuFicheInot) && BOIDSupportEDOC != "USER")
            {
                #region Récupération de la fiche tiers ou immeuble s'il n'a pas été passé en paramètre
                // Only "D" and "F" can get a missing number from a dossier, so "P" or "I" without
                // a number throw here.
                if (BOEntityIdSupportEDOC != "D" && BOEntityIdSupportEDOC != "F")
                    throw new ArgumentException("Le dossier de rangement du document numérisé ne peut pas être déterminé " +
                                                        "pour rattachement à une entité '" + BOEntityIdSupportEDOC + "'");


                // Tries the dossier directly above the object, then the one above its parent. The
                // call throws if neither exists.
                Dossier dos = GetDossierParentDocument(IdentifiantBoSupportEDOC);
                if (dos == null) 
                {
                    // Document rattaché sur dossier parent
                    dos = GetDossierParentOfParentDocument(IdentifiantBoSupportEDOC);
                    if (dos == null) throw new ArgumentNullException(string.Format("L'objet de rattachement '{0}' n'est pas rattaché à un dossier.", IdentifiantBoSupportEDOC));
                } 
                alias = "Documents";
                NumeroDossierOuFicheInot = dos.NumeroDeDossier; 
                #endregion //Récupération de la fiche tiers ou immeuble s'il n'a pas été passé en paramètre
            }

            switch (BOEntityIdSupportEDOC)
            {
                // A "USER" person object maps to the Fax alias with no subfolder, so the result is
                // the bare Fax directory.
                case "P":
                    // Gestion des courriels.
                    if (BOIDSupportEDOC == "USER")
                    {
                        alias = "Fax";
                        _dossierRangement = string.Empty;
                        break;
                    }
                    alias = "GEDCustomerAttachments";
                    _dossierRangement = GetDirectoryNameDossierInot(NumeroDossierOuFicheInot);
                    if (string.IsNullOrEmpty(_currentApi.AliasService.GetAlias(alias)) |ForceStdPath)
                    {
                        _dossierRangement = IdentifiantBoSupportEDOC.ToString();
                    }
                    break;
                case "I":

                    alias = "GEDBuildingAttachments";
                    _dossierRangement = GetDirectoryNameDossierInot(NumeroDossierOuFicheInot);
                    if (string.IsNullOrEmpty(_currentApi.AliasService.GetAlias(alias)) | ForceStdPath)
                    {
                        _dossierRangement = IdentifiantBoSupportEDOC.ToString();
                    }
                    break;
                case "D":
                case "F":

                    // Dossier TETA sans fiche (USERCP)
                    if (BOIDSupportEDOC == "TETA")
                    {
                        alias = "GEDWillAttachments";
                        _dossierRangement = GetDirectoryNameDossierInot(NumeroDossierOuFicheInot);
                        if (string.IsNullOrEmpty(_currentApi.AliasService.GetAlias(alias)) | ForceStdPath)
                        {
                            _dossierRangement = IdentifiantBoSupportEDOC.ToString();
                        }
                    }
                    else   // Autres fichiers EDOC
                    {
                        // Other documents and folders always use the grouped number, with no
                        // object-id fallback even when ForceStdPath is set.
                        alias = "GEDFolderAttachments";
                        _dossierRangement = GetDirectoryNameDossierInot(NumeroDossierOuFicheInot);
                    }
                    break;

                // Any code other than P, I, D or F throws; an empty code never reaches this branch
                // because it was replaced by "F".
                default:
                    throw new InvalidOperationException("key not managed for BOEntityIdSupportEDOC " + BOEntityIdSupportEDOC);
            }

            LogMgr.LogDebug($"GetGEDFolderPathForBO, alias.xml key={alias}, alias.xml value={_currentApi.GetDirectoryPath(alias, ForceStdPath)}, dossierRangement={_dossierRangement}");
            // GetDirectoryPath is called twice, once for the log and once for the result. With a
            // directory D:\GED and subfolder 12300, the result is D:\GED\12300; an empty subfolder
            // appends nothing.
            return _currentApi.GetDirectoryPath(alias, ForceStdPath) + (!string.IsNullOrWhiteSpace(_dossierRangement) ? "\\" + _dossierRangement : null);
        }

        /// <summary>
        /// Returns false with an empty path only when no directory could be resolved. Otherwise it
        /// returns true even if the file is missing, and exist says whether the file was found.
        /// </summary>
        internal bool GetGedFilePathForBo(string filename, string supportEntity, string supportBoid, long supportObjid, uint supportNumeroMetier, string typeFichier, ref bool force, out string filepath, out bool exist)
        {
            // Any file type other than "EDOC" is looked up in the standard path from the start,
            // and force stays set for the caller to see.
            if (!force && typeFichier != "EDOC") force = true;
            // The business number is passed as text, so 0 becomes "0". It is therefore never
            // treated as missing and never triggers the dossier lookup.
            string dir = GetGEDFolderPathForBo(supportEntity, supportBoid, ref force, supportNumeroMetier.ToString(), supportObjid);
            if (string.IsNullOrEmpty(dir)) 
            {
                filepath = string.Empty;
                exist = false;
                return false;
            }
            else
            {
                filepath = Path.Combine(dir, filename);
                exist = File.Exists(filepath);
                // An EDOC not found in its GED location is looked up once more in the standard
                // location. Force stays true afterwards, so the caller knows which location
                // filepath refers to.
                if (!exist && !force) 
                {
                    LogMgr.LogWarning("Le fichier n'a pas été trouvé à son emplacement GED " + filepath + 
						". Il va être cherché à l'emplacement standard");
                    force = true;
                    dir = GetGEDFolderPathForBo(supportEntity, supportBoid, ref force, supportNumeroMetier.ToString(), supportObjid);
                    filepath = Path.Combine(dir, filename);
                    exist = File.Exists(filepath);
				}
				return true;
            }
        }

        /// <summary>
        /// Resolves the allowed link type in three steps and stops at the first hit: first the
        /// explicit customLinkId when it is positive, then a type whose ParentBoId equals
        /// ParentBoId exactly, then a match on any ancestor of the parent. Returns null when
        /// nothing matches.
        /// </summary>
        internal TypeDeLien GetTypeDeLienAutorise(string ParentBoId, string ChildBoId, int customLinkId = 0)
        {
            // Récupération de tous les types de liens autorisés pour les objets sélectionnés et sa hiérarchie
            List<TypeDeLien> lstTLKAuth = _currentApi.dbService.GetTypesDeLiens(ChildBoId, true);

            // Si un type de lien spécifique est fourni (rattachement : signature, factures, bons de commandes, etc...) alors on recherche en priorité celui-ci.
            TypeDeLien tlkTrouve = null;
            if (customLinkId > 0) tlkTrouve = lstTLKAuth.Find(tlk => tlk.Identifiant == customLinkId);

            // Sinon on recherche suivant les objets parents/enfants qui souhaitent être liés.
            if (tlkTrouve == null) tlkTrouve = lstTLKAuth.Find(tlk => tlk.ParentBoId == ParentBoId);
            // The ancestor search loads the same link-type list from the database again.
            if (tlkTrouve == null) tlkTrouve = RechercheHeritageTypeDeLienAutorise(ParentBoId, ChildBoId);
            return tlkTrouve;
        }

        /// <summary>
        /// Returns the parent object id given by the scalar query for this child. The result is 0
        /// when the scalar is not an int, such as null, DBNull or a bigint value.
        /// </summary>
        internal uint GetParentBo(long objId)
        {
            bool opener;
			SqlConnection con;

			object id = _currentApi.dbService.ExecuteScalarQuery("select linParentObjId from tLink where linChildObjId=" + objId.ToString(), out con,out opener);
            if (id is int) return Convert.ToUInt32(id);
            else return 0;
        }
		/// <summary>
		/// Walks the parent's ancestor chain nearest-first and returns the first allowed link type
		/// whose ParentBoId equals an ancestor id, excluding the three listed identifiers. The
		/// chain starts with the parent itself, so a direct match also counts here.
		/// </summary>
		internal TypeDeLien RechercheHeritageTypeDeLienAutorise(string ParentBoId, string ChildBoId)
        {
            TypeDeLien linkTypeLinks = null;

            // Récupération de tous les types de liens autorisés pour les objets sélectionnés et sa hiérarchie
            List<TypeDeLien> lstLKAuth = _currentApi.dbService.GetTypesDeLiens(ChildBoId, true);

            // Recherche la hiérarchie du parent
            foreach (var parentItem in GetSystemBoAncestors(ParentBoId))
            {
                linkTypeLinks = lstLKAuth.Find(tlk => tlk.ParentBoId == parentItem.Id
                    && tlk.Identifiant != 33009    /*on évite les liens automatiques redondants*/
                    && tlk.Identifiant != 33010
                    && tlk.Identifiant != 33011);
                if (linkTypeLinks != null) break;
            }
            return linkTypeLinks;
        }

        /// <summary>
        /// Recherche la hiérarchie du Bo et des enfants du Bo
        /// </summary>
        public IList<SystemBo> GetSystemBoAncestors(string BoId)
        {
            return BuildAncestorsBranch(BoId, _currentApi.dbService.GetSystemBOList());
        }
        /// <summary>
        /// Builds the chain BoId, parent, grandparent and so on up to a root with an empty
        /// ParentId, matching ids case-insensitively during a forward scan of the list. When a
        /// parent id sorts after the current id, the same scan continues and finds it further on.
        /// When the parent id sorts before, the method restarts from the top for that parent and
        /// appends the branch it returns. For example, with [A root, B parent A, C parent B] and
        /// BoId "C", the scan adds C, recurses for B, then recurses for A, giving C, B, A. An id
        /// that is not in the list gives an empty list.
        /// </summary>
        private IList<SystemBo> BuildAncestorsBranch(string BoId, IList<SystemBo> SystemBoSortedList)
        {
            IList<SystemBo> childBranch = new List<SystemBo>();
            string currentBoId = BoId;
            foreach (var BoItem in SystemBoSortedList)
            {
                if (string.Compare(currentBoId, BoItem.Id, true /*ignoreCase*/) == 0)
                {
                    childBranch.Add(BoItem);
                    if (string.IsNullOrWhiteSpace(BoItem.ParentId))
                    {
                        // item courant = racine
                        break;
                    }

                    if (string.Compare(currentBoId, BoItem.ParentId, true /*ignoreCase*/) > 0)
                    {
                        // Le parent de l'item courant est plus profond dans la hiérarchie,
                        // Il faut donc reprendre du début pour chercher le parent de l'item courant.
                        foreach (var bo in BuildAncestorsBranch(BoItem.ParentId, SystemBoSortedList))
                        {
                            childBranch.Add(bo);
                        }
                        break;
                    }
                    currentBoId = BoItem.ParentId;
                }
            }
            return childBranch;
        }

        /// <summary>
        /// Pass-throughs to dbService. GetGEDFolderPathForBo treats a null from these as no dossier
        /// at that level.
        /// </summary>
        internal Dossier GetDossierParentDocument(long ObjIdDocument)
        {
            return _currentApi.dbService.GetDossierParent(ObjIdDocument);
        }

        internal Dossier GetDossierParentOfParentDocument(long ObjIdDocument)
        {
            return _currentApi.dbService.GetDossierParentOfParent(ObjIdDocument);
        }

		internal SousDossier GetSousDossier(uint ObjIdSousDossier)
		{
			return _currentApi.dbService.GetSousDossier(ObjIdSousDossier);
		}

		/// <summary>
		/// Copies the stream into the GED folder resolved for the object and returns the file name
		/// actually written. ForceCheminDossier is reset to false before the folder is resolved.
		/// The folder is created when missing, but only if its parent directory exists. Names are
		/// tried as name.ext, name(1).ext and so on up to name(200).ext, and the first free name is
		/// used.
		/// </summary>
		internal string StoreFileInGED(string edocFileName, Stream sourceFilePath, string BOEntityIdSupportEDOC, string BOIDSupportEDOC, out bool ForceCheminDossier, long IdentifiantBoSupportEDOC, string NumeroDossierInot = "")
        {
            ForceCheminDossier = false;
            string md = GetGEDFolderPathForBo(BOEntityIdSupportEDOC, BOIDSupportEDOC, ref ForceCheminDossier, NumeroDossierInot, IdentifiantBoSupportEDOC);
            int i = 0;
            // A null or unreadable stream throws before any folder is created.
            if (sourceFilePath != null && sourceFilePath.CanRead)
            {
                //Si le répertoire n'existe pas il faut le créer.
                DirectoryInfo di = new DirectoryInfo(md);
                if (!di.Exists)
                {
                    //Le dossier doit être créé chez le nomade pour pouvoir copier le fichier.
                    if (Directory.Exists(di.Parent.FullName))
                    {
                        di.Create();
                    }
                    else
                    {
                        throw new Exception("Le dossier " + di.Parent.FullName + " n'existe pas ou n'est pas accessible.");
                    }
                }

                // For example, "acte.pdf" gives the pattern "acte{0}.pdf", which produces
                // "acte.pdf", then "acte(1).pdf", then "acte(2).pdf".
                string saveFormatString = Path.GetFileNameWithoutExtension(edocFileName) + "{0}" + Path.GetExtension(edocFileName);
                //Test des noms de fichiers pour etre sûr de ne pas écraser de fichier existant.
                do
                {
                    edocFileName = string.Format(saveFormatString, i == 0 ? string.Empty : string.Format("({0})", i));
                    string testName = Path.Combine(md, edocFileName);

                    if (!File.Exists(testName))
                    {
						ManagedFileCopy(sourceFilePath, testName);
                    }
                    else
                    {
                        LogMgr.LogWarning("Le fichier " + testName + " existe déjà. Passage a l'index suivant.");
                        // Clearing the name keeps the loop going, while a successful copy leaves a
                        // non-blank name that ends it.
                        edocFileName = string.Empty;
                        i++;
                    }
                } while (i <= 200 && string.IsNullOrWhiteSpace(edocFileName));

                // i only passes 200 when all 201 candidate names were already taken.
                if (i > 200)
                {
                    throw new Exception(string.Format("Impossible de copier le fichier sur le serveur, le nombre d'essais maximum de {0} noms a été atteint.", 200));
                }
            }
            else
            {
                throw new Exception(string.Format("Le fichier '{0}' n'existe pas ou n'est pas accessible.", sourceFilePath));
            }
            return edocFileName;
        }

        /// <summary>
        /// provider un contournement à une erreur du framework :
        /// https://stackoverflow.com/questions/19649289/specified-file-is-being-used-by-another-process-copyto
        /// </summary>
        public void ManagedFileCopy(Stream sourceFilePath, string destinationFilePath)
        {
			LogMgr.LogDebug("CopyTo " + destinationFilePath);
			// Rewinding lets the same stream be copied again from its start; a non-seekable stream
			// is copied from its current position.
			if (sourceFilePath.CanSeek)
				sourceFilePath.Position = 0; // on recommence la copie depuis le début
			// File.Create overwrites an existing file, so callers check existence first, as
			// StoreFileInGED does.
			using (FileStream destinationStream = File.Create(destinationFilePath))
			{
				sourceFilePath.CopyTo(destinationStream);                
			}
		}

        /// <summary>
        /// Permet de récupérer le numéro métier stocké dans la table correspondant à l'entité du Bo.
        /// </summary>
        internal uint GetNumeroMetier(InotObject bo)
        {
            string sql;
            // Picks the table and column from the entity code, and TETA documents read a different
            // column from other documents. Unknown entity codes throw ArgumentException.
            switch (bo.BOEntityId)
            {
                case "D":
                    if (bo.BOId == "TETA") sql = @"select docNUMT from tDocument where docObjId = @objid";
                    else sql = @"select docNUMA from tDocument where docObjId = @objid";
                    break;
                case "F":
                    sql = @"select folNUMF from tFolder where folObjId = @objid";
                    break;
                case "P":
                    sql = @"select perNUMP from tPerson where perObjId = @objid";
                    break;
                case "I":
                    sql = @"select immNUMI from tImmeuble where immObjId = @objid";
                    break;
                default:
                    throw new ArgumentException("entity");
            }

            SqlConnection con;
			bool opener;
			// The object id is written into the query text in place of @objid. A DBNull result
			// gives 0, and Convert.ToUInt32 also gives 0 for null but throws OverflowException for
			// a negative value.
			object ret = _currentApi.dbService.ExecuteScalarQuery(sql.Replace("@objid", bo.Identifiant.ToString()), out con,out opener);
            if (ret == DBNull.Value) return 0;
            else return Convert.ToUInt32(ret);
        }
        #endregion //public methods
    }
}
