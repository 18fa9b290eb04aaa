/*
 * Static helpers for Windows administration: detecting whether this machine is a domain
 * controller, listing forest domains with a controller for each, searching Active Directory
 * accounts, granting or removing file-system access entries, creating and editing users and groups
 * through ADSI, reading the current Windows identity, checking time-based support keys and testing
 * whether the machine is on the internal network. Every public grant helper passes into
 * SetAccessPermissionsAllowed, and every public removal helper into RemoveSid; both read a path's
 * DACL, change it, write it back and can walk subdirectories. User and group management goes
 * through AddDirectoryObject, EditDirectoryObject and DeleteDirectoryObject, which take properties
 * and methods as two-column rows of name and value. AccountsHostName caches the host that owns
 * accounts and is used to rewrite "localhost" in group paths.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Security.Principal;
using Ralbenex.Common.Text;
using Microsoft.Win32.Security;
using System.Collections.Generic;
using System.Web;
using System.Net.NetworkInformation;

namespace Ralbenex.Common.Windows
{
    /// <summary>
    /// Méthodes utilitaires relatives à la sécurité Windows
    /// (Active Directory, comptes, groupes, permissions, clés d'assistance)
    /// </summary>
	public static class SecurityUtils
	{

        /// <summary>
        /// Clé utilisée pour le chiffrement de la clé d'authentification pour l'assistance à distance
        /// </summary>
        private const string CryptoKey = @"CRYPTO_KEY_PLACEHOLDER";

        #region Constantes
        /// <summary>
        /// Text searched for in the lowercased LDAP path of this computer's directory object to
        /// recognise a domain controller.
        /// </summary>
        private const string DOMAIN_CONTROLLERS_OU = @"domain controllers";

        /// <summary>
        /// Bit that SetPasswordNeverExpires ORs into a user's userFlags.
        /// </summary>
        private const int UF_DONT_EXPIRE_PASSWD = 65536;
        #endregion

        #region Proprietes

        /// <summary>
        /// Cache behind AccountsHostName; null means not yet computed.
        /// </summary>
        private static string accountsHostName;
        /// <summary>
        /// AccountHostName
        /// </summary>
        public static string AccountsHostName
        {
            get
            {
                // Computed once: on a domain controller, the domain name written back by
                // IsDomainController is used; otherwise the machine name is used. Later reads
                // return the cached value.
                if (accountsHostName == null && !IsDomainController(ref accountsHostName))
                {
                    accountsHostName = Environment.MachineName;
                }
                return accountsHostName;
            }
        }


        #region WindowsAccounts
        /// <summary>
        /// These fields are set when the nested class is first used, so they capture
        /// AccountsHostName at that moment, which may start a directory search.
        /// </summary>
        public static class WindowsAccounts
        {
            public static string ASPNET = AccountsHostName + @"\ASPNET";
            public static string IIS_WPG = AccountsHostName + @"\IIS_WPG";

        } 
        #endregion
        #endregion

        #region AD
        #region IsDomainController
        /// <summary>
        /// Détermine s'il s'agit d'un contrôleur de domaine
        /// </summary>
        /// <returns>True, s'il s'agit d'un contrôleur de domaine</returns>
        public static bool IsDomainController()
        {
            // This overload needs only the boolean; the domain name the other overload writes back
            // is discarded.
            string domainName=string.Empty ;

            return IsDomainController(ref domainName);
        }

        /// <summary>
        /// Détermine s'il s'agit d'un contrôleur de domaine
        /// </summary>
        /// <param name="domainName">Nom du domaine</param>
        /// <returns>True, s'il s'agit d'un contrôleur de domaine</returns>
        public static bool IsDomainController(ref string domainName)
        {
            try
            {
                // With no SearchRoot set, the searcher runs from the default root of the current
                // domain.
                DirectorySearcher ds = new DirectorySearcher();
                // Looks for the directory object whose common name equals this computer's name.
                ds.Filter = "CN=" + Environment.MachineName;

                SearchResult result = ds.FindOne();
                if (result != null)
                {
                    string path = result.Path.ToLower();

                    // The computer counts as a controller when its object's path contains "domain
                    // controllers"; the path was lowercased so the match ignores case.
                    if (path.IndexOf(DOMAIN_CONTROLLERS_OU) != -1)
                    {
                        // Drops the first three characters of the search root's name, so a root
                        // named "DC=corp" yields "corp".
                        domainName = ds.SearchRoot.Name.Substring(3);
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                // Any failure, such as a machine that is not in a domain, is reported as not a
                // domain controller.
                return false;
            }
        }
        #endregion

        #region ObtenirControleursDomaine


        /// <summary>
        /// Maps each domain name in the current forest to the name of one of its controllers, or
        /// returns null when the forest cannot be obtained.
        /// </summary>
        public static Dictionary<string, string> ObtenirControleursDomaine()
        {
            
            //l'utilisation de DirectoryEntry(LDAP://rootDSE).Properties(rootDomainNamingContext) ne fonctionne pas si le DC a quitté le domaine
            Dictionary<string, string> dico = new Dictionary<string, string>();
            Forest f = null;
            try
            {
                // Only ActiveDirectoryOperationException is caught; it leaves f null, so the
                // method returns null instead of throwing.
                f = Forest.GetCurrentForest();
            }
            catch (ActiveDirectoryOperationException)
            { }
            if (f != null)
            {
                DomainCollection domaines = f.Domains;
                foreach (Domain domain in domaines)
                {
                    // The loop catches nothing, so an exception from the controller lookup for any
                    // domain propagates out of the method.
                    dico.Add(domain.Name, ObtenirNomControleurDomaine(domain.Name));
                }

                return dico;
            }
            else
                return null;
 
        }

        /// <summary>
        /// Asks the directory for one controller of the named domain; its name then serves as the
        /// LDAP server for the account searches.
        /// </summary>
        private static string ObtenirNomControleurDomaine(string domainName)
        {
             DirectoryContext oDirectory = new DirectoryContext(DirectoryContextType.Domain, domainName);
            DomainController dc = DomainController.FindOne(oDirectory);
            return dc.Name;
        }

        #endregion

        #region ObtenirListeComptes
        /// <summary>
        /// Liste des comptes satisfaisant le nom (ou le login)
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="loginOuNomPartiel"></param>
        /// <returns></returns>
        public static List<DirectoryEntry> ObtenirListeComptes(string domainName, string loginOuNomPartiel)
        {
            // The search is bound to a specific controller found for the domain rather than to the
            // domain name.
            string adddress = ObtenirNomControleurDomaine(domainName);
            // The escaped input is matched against the common name, the logon name or ambiguous
            // name resolution; input "a*b" becomes "a\2ab", so the asterisk is matched literally
            // rather than as a wildcard.
            string requete = string.Format("(&(objectCategory=person)(objectClass=user)(|(cn={0})(sAMAccountName={0})(anr={0})))", EchapperFiltreLdap(loginOuNomPartiel));
            // Only this attribute is loaded into the search results; each hit is then bound as a
            // full entry through GetDirectoryEntry.
            string[] tabAttributMinimaux = new string[] { "fullname"};
            
            DirectoryEntry ldapConnection = new DirectoryEntry("LDAP://" + adddress);
            DirectorySearcher searchAd = new DirectorySearcher(ldapConnection);
            searchAd.SearchScope = SearchScope.Subtree;
            // Referrals are followed, so matches held on other servers are returned as well.
            searchAd.ReferralChasing = ReferralChasingOption.All;

            searchAd.PropertiesToLoad.AddRange(tabAttributMinimaux);
            searchAd.Filter = requete;

            SearchResultCollection srcInfo = searchAd.FindAll();

            List<DirectoryEntry> liste = new List<DirectoryEntry>();
            foreach (SearchResult src in srcInfo)
            {
                // Each hit becomes a bound DirectoryEntry; a search with no hits gives an empty
                // list, not null.
                liste.Add(src.GetDirectoryEntry());
            }

            return liste;


        }

        /// <summary>
        /// Replaces each LDAP filter special character with a backslash and two hex digits, so
        /// "(x)" becomes "\28x\29"; null returns null, and other characters are copied unchanged.
        /// </summary>
        private static string EchapperFiltreLdap(string valeur)
        {
            if (valeur == null)
                return null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(valeur.Length);
            foreach (char c in valeur)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        } 
        #endregion

        #region ObtenirCompteAD
        /// <summary>
        /// Compte correspondant au SID Windows
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="windowsSid"></param>
        /// <returns></returns>
        public static DirectoryEntry ObtenirCompteAD(string domainName, string windowsSid)
        {
            string adddress = ObtenirNomControleurDomaine(domainName);
            // Uses the same controller-bound search as ObtenirListeComptes, but matches the
            // objectsid attribute and keeps only the first hit, returning null when nothing
            // matches.
            string requete = string.Format("(&(objectCategory=person)(objectClass=user)(objectsid={0}))", windowsSid);
            string[] tabAttributMinimaux = new string[] { "fullname" };

            DirectoryEntry ldapConnection = new DirectoryEntry("LDAP://" + adddress);
            DirectorySearcher searchAd = new DirectorySearcher(ldapConnection);
            searchAd.SearchScope = SearchScope.Subtree;
            searchAd.ReferralChasing = ReferralChasingOption.All;

            searchAd.PropertiesToLoad.AddRange(tabAttributMinimaux);
            searchAd.Filter = requete;

            SearchResult srcInfo = searchAd.FindOne();
            return srcInfo != null ? srcInfo.GetDirectoryEntry() : null;
        }
        
        #endregion


        #region ModifyPermission
        /// <summary>
        /// Grants the Users group generic all access through SetAccessPermissionsAllowed.
        /// </summary>
        public static bool SetReadWriteDeleteExecutePermissionsToUsers(string strSitePath,bool recurseThroughChilds)
        {
            const AccessType at = AccessType.GENERIC_ALL;
            // Object and container inherit flags make the entry apply to files and subfolders
            // created under the directory.
            const AceFlags af = AceFlags.OBJECT_INHERIT_ACE | AceFlags.CONTAINER_INHERIT_ACE;
            return SetAccessPermissionsAllowed(strSitePath, recurseThroughChilds, Sids.Users, at, af);
        }

        /// <summary>
        /// Guests get read and execute, with the same inherit flags as the Users grant.
        /// </summary>
        public static bool SetReadExecutePermissionsToGuests(string strSitePath, bool recurseThroughChilds)
        {
            const AccessType at = AccessType.GENERIC_READ | AccessType.GENERIC_EXECUTE;
            const AceFlags af = AceFlags.OBJECT_INHERIT_ACE | AceFlags.CONTAINER_INHERIT_ACE;
            return SetAccessPermissionsAllowed(strSitePath, recurseThroughChilds, Sids.Guests, at, af);
        }

        /// <summary>
        /// The account name is turned into a SID inside the try, so a name that cannot be resolved
        /// yields false. Only the container inherit flag is set here, so new files do not inherit
        /// this entry, unlike the other grants.
        /// </summary>
        public static bool SetReadExecutePermissions(string strSitePath, string userfullname, bool recurseThroughChilds)
        {

            try
            {
                const AccessType at = AccessType.GENERIC_READ | AccessType.GENERIC_EXECUTE;
                const AceFlags af = AceFlags.CONTAINER_INHERIT_ACE;
                Sid sid = new Sid(userfullname);
                return SetAccessPermissionsAllowed(strSitePath, recurseThroughChilds, sid, at, af);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Grants the World SID read, write and execute; any exception, including one from building
        /// the entry, yields false.
        /// </summary>
        public static bool SetReadWriteExecutePermissionsToEverybody(string strSitePath, bool recurseThroughChilds)
        {
            try
            {
                const AccessType at = AccessType.GENERIC_READ | AccessType.GENERIC_WRITE | AccessType.GENERIC_EXECUTE;
                const AceFlags af = AceFlags.OBJECT_INHERIT_ACE | AceFlags.CONTAINER_INHERIT_ACE;
                Sid sid = Sids.World;
                return SetAccessPermissionsAllowed(strSitePath, recurseThroughChilds, sid, at, af);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the previous grant, but without write access.
        /// </summary>
        public static bool SetReadExecutePermissionsToEverybody(string strSitePath, bool recurseThroughChilds)
        {
            try
            {
                const AccessType at = AccessType.GENERIC_READ | AccessType.GENERIC_EXECUTE;
                const AceFlags af = AceFlags.OBJECT_INHERIT_ACE | AceFlags.CONTAINER_INHERIT_ACE;
                Sid sid = Sids.World;
                return SetAccessPermissionsAllowed(strSitePath, recurseThroughChilds, sid, at, af);
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region RemovePermissions
        /// <summary>
        /// Each removal helper calls RemoveSid with a fixed group SID.
        /// </summary>
        public static bool RemoveAccessPermissionsForGuests(string strSitePath, bool recurseThroughChilds)
        {
            return RemoveSid(strSitePath, Sids.Guests, recurseThroughChilds);
        }

        public static bool RemoveAccessPermissionsForUsersGroup(string strSitePath, bool recurseThroughChilds)
        {
            return RemoveSid(strSitePath, Sids.Users, recurseThroughChilds);
        }

        public static bool RemoveAccessPermissionsForEveryBody(string strSitePath, bool recurseThroughChilds)
        {
            return RemoveSid(strSitePath, Sids.World, recurseThroughChilds);
        }

        public static bool RemoveAccessPermissionsForInteractive(string strSitePath, bool recurseThroughChilds)
        {
            return RemoveSid(strSitePath, Sids.Interactive, recurseThroughChilds);
        } 
        #endregion


        #region WindowsUser
        /// <summary>
        /// Retourne l'utilisateur Windows actuellement connecté
        /// </summary>
        /// <returns></returns>
        public static WindowsIdentity GetWindowsUser()
        {
            // In a web request, returns the request's user only when its authentication type is
            // "Windows" and returns null otherwise; outside a web request, returns the process
            // identity. Any failure is wrapped in a new exception with the original as the inner
            // exception.
            try
            {
               
                if (HttpContext.Current != null)
                {
                    // The cast to WindowsIdentity depends on this authentication-type check.
                    if (HttpContext.Current.User != null && HttpContext.Current.User.Identity != null && HttpContext.Current.User.Identity.AuthenticationType == "Windows")
                        return (WindowsIdentity)HttpContext.Current.User.Identity;
                    else
                        return null;

                }
                else
                    return WindowsIdentity.GetCurrent();
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la récupération de l'utilisateur Windows", ex);
               
            }
        } 
        #endregion


        #region GetLogin
        /// <summary>
        /// Obtenir le nom de l'utilisateur
        /// </summary>
        /// <returns></returns>
        public static string GetLoggedUserName()
        {
            // In a web request, returns the name of the request's user whatever its authentication
            // type; otherwise returns the process account name.
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.User.Identity.Name;
            }
            else
            {
                return WindowsIdentity.GetCurrent().Name;
            }
        } 
        #endregion


        #region User and Group Mgmt - from support site

        /// <summary>
        /// Creates the user under the given ADSI container with its full name, sets the password by
        /// invoking SetPassword before the commit, and then reopens the user to set the
        /// never-expires flag.
        /// </summary>
        public static void AddWindowsUser(string AdsiRootPath, string FullName, string Username, string Password)
        {
            object[,] objProperties = new object[,] { { "FullName", FullName } };
            object[,] objMethodsToInvoke = new object[,] { { "SetPassword", Password } };

            AddDirectoryObject(AdsiRootPath, Username, "User", objProperties, objMethodsToInvoke);
            SetPasswordNeverExpires(AdsiRootPath, Username);
        }

        /// <summary>
        /// Overwrites FullName and resets the password of an existing user; EditDirectoryObject
        /// skips the changes when Find returns null.
        /// </summary>
        public static void EditWindowsUser(string AdsiPath, string FullName, string Username, string Password)
        {
            object[,] objProperties = new object[,] { { "FullName", FullName } };
            object[,] objMethodsToInvoke = new object[,] { { "SetPassword", Password } };

            EditDirectoryObject(AdsiPath, Username, "User", objProperties, objMethodsToInvoke);
        }

        public static void DeleteWindowsUser(string AdsiPath, string Username)
        {
            DeleteDirectoryObject(AdsiPath, Username, "User");
        }


        /// <summary>
        /// Both names must be in "domain\name" form: the part before the first backslash picks the
        /// WinNT container and the rest is the account name, so "HOST\bob" gives domain "HOST" and
        /// name "bob".
        /// </summary>
        public static void AddUserToGroup(string userFullName, string groupFullName)
        {
            // Without a backslash, IndexOf returns -1 and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            int index = userFullName.IndexOf('\\');
            string userdomain = userFullName.Substring(0, index);
            string userName = userFullName.Substring(index + 1, userFullName.Length - index - 1);

            index = groupFullName.IndexOf('\\');
            string groupdomain = groupFullName.Substring(0, index);
            string groupName = groupFullName.Substring(index + 1, groupFullName.Length - index - 1);



            DirectoryEntry domain = new DirectoryEntry("WinNT://" + userdomain);
            DirectoryEntry comps = new DirectoryEntry("WinNT://" + groupdomain);
            DirectoryEntry group = comps.Children.Find(groupName, "group");
            DirectoryEntry user = new DirectoryEntry(domain.Path + "/" + userName + ",user");

            try
            {
                if (group != null)
                {
                    bool itemExists = false;
                    // Members returns a collection of ADSI objects; each one is wrapped in a
                    // DirectoryEntry so it can be compared.
                    object objResult = group.Invoke("Members", null);
                    foreach (object objSubResult in (System.Collections.IEnumerable)objResult)
                    {
                        // A member matches only when its schema is User and its name and its
                        // parent's name both equal the user's, ignoring case, so an account with
                        // the same name from another domain is not treated as already present.
                        DirectoryEntry subEntry = new DirectoryEntry(objSubResult);
                        //on doit vérifier le schéma + nom + parent
                        if (subEntry.SchemaEntry.Name.Equals("User") && String.Compare(subEntry.Name, user.Name, true) == 0 && String.Compare(subEntry.Parent.Name, user.Parent.Name, true) == 0)
                        {
                            itemExists = true;
                            break;

                        }
                    }

                    if (!itemExists)
                    {
                        try
                        {
                            // Adds the user by its ADsPath and commits. If this fails, the
                            // exception is swallowed when there is no inner exception or when the
                            // inner message contains the French "already a member of this group"
                            // text; otherwise it is rethrown.
                            group.Invoke("Add", new object[] { user.Path.ToString() });
                            group.CommitChanges();
                        }
                        catch (Exception ex)
                        {
                            //l'exception arrive lorsque l'utilisateur fait déjà partie du groupe (exception.Message = "L'utilisateur fait déjà partie de ce groupe.\r\n" ou un truc du genre
                            if (ex.InnerException != null && ex.InnerException.Message.ToLower().IndexOf("l'utilisateur fait déjà partie de ce groupe") == -1)
                                throw ex;
                        }
                    }
                }
            }
            finally
            {

                // Closes all four entries whether or not the membership change succeeded.
                domain.Close();
                comps.Close();
                group.Close();
                user.Close();
            }

        }

        public static void AddWindowsGroup(string AdsiRootPath, string Groupname, string Description)
        {

            // groupType is 2 when this machine is a domain controller and 4 otherwise; Description
            // is stored with it.
            object[,] objProperties = new object[,] { { "groupType", IsDomainController() ? 2 : 4 }, { "Description", Description } };

            AddDirectoryObject(AdsiRootPath.Replace("localhost", AccountsHostName), Groupname, "Group", objProperties, null);
        }

        public static void EditWindowsGroup(string AdsiPath, string Groupname, string Description)
        {

            // Editing always writes groupType 4, whatever the machine's role.
            object[,] objProperties = new object[,] { { "groupType", 4 }, { "Description", Description } };
            EditDirectoryObject(AdsiPath.Replace("localhost", AccountsHostName), Groupname, "Group", objProperties, null);
        }

        public static void DeleteWindowsGroup(string AdsiPath, string Groupname)
        {
            DeleteDirectoryObject(AdsiPath.Replace("localhost", AccountsHostName), Groupname, "Group");
        }

        /// <summary>
        /// Adds one allow entry for the SID to the path's DACL, then to each file directly inside
        /// the directory, and, when asked, repeats for each subdirectory. Recursive results are
        /// ignored, so true means the top path was updated; any exception at the top level gives
        /// false.
        /// </summary>
        private static bool SetAccessPermissionsAllowed(string strSitePath, bool recurseThroughChilds, Sid sid, AccessType at, AceFlags af)
        {
            try
            {

                // A path that exists neither as a file nor as a directory is created as a
                // directory before its DACL is read.
                if (!File.Exists(strSitePath) && !Directory.Exists(strSitePath))
                {
                    Directory.CreateDirectory(strSitePath);
                }

                SecurityDescriptor Sd = SecurityDescriptor.GetFileSecurity(strSitePath,
                SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

                // Reads the DACL, adds one allow entry and writes the descriptor back to the same
                // path.
                Dacl MyDacl = Sd.Dacl;
                Sid AcctSid = sid;
                MyDacl.AddAce(new AceAccessAllowed(AcctSid, at, af));
                Sd.SetDacl(MyDacl);
                Sd.SetFileSecurity(strSitePath, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

                //also add permissions to child files
                if (!File.Exists(strSitePath) && Directory.Exists(strSitePath))
                {
                    string[] childFiles = Directory.GetFiles(strSitePath);

                    foreach (string childFile in childFiles)
                    {
                        if (File.Exists(childFile))
                        {
                            try
                            {
                                SecurityDescriptor SdFile = SecurityDescriptor.GetFileSecurity(childFile,
                                   SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

                                Dacl dacl = SdFile.Dacl;
                                dacl.AddAce(new AceAccessAllowed(sid, at, af));
                                SdFile.SetDacl(dacl);
                                SdFile.SetFileSecurity(childFile, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);
                            }
                            catch
                            {

                            }
                        }
                    }

                }

                // Recursion covers subdirectories only when requested; since each call also
                // handles its own direct files, a recursive call updates every file in the tree.
                if (recurseThroughChilds && !File.Exists(strSitePath))
                {

                    string[] directoryNames = Directory.GetDirectories(strSitePath);

                    foreach (string directoryTemp in directoryNames)
                    {
                        SetAccessPermissionsAllowed(directoryTemp, recurseThroughChilds, sid, at, af);
                    }
                }


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the SID's entries from the path's DACL and returns false for a missing path.
        /// With recursion, subdirectories recurse and direct files are handled one level deep;
        /// without it, children are left untouched. Results from children are ignored, and any
        /// exception at this level gives false.
        /// </summary>
        private static bool RemoveSid(string strSitePath, Sid sid, bool recurseThroughChilds)
        {
            try
            {
                if (!File.Exists(strSitePath) && !Directory.Exists(strSitePath))
                {
                    return false;
                }

                SecurityDescriptor Sd = SecurityDescriptor.GetFileSecurity(strSitePath,
                SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

                Dacl MyDacl = Sd.Dacl;

                MyDacl.RemoveAces(sid);
                Sd.SetDacl(MyDacl);
                Sd.SetFileSecurity(strSitePath, SECURITY_INFORMATION.DACL_SECURITY_INFORMATION);

                if (recurseThroughChilds && !File.Exists(strSitePath))
                {
                    string[] directoryNames = Directory.GetDirectories(strSitePath);

                    foreach (string directoryTemp in directoryNames)
                    {

                        RemoveSid(directoryTemp, sid, recurseThroughChilds);

                    }

                    string[] fileNames = Directory.GetFiles(strSitePath);

                    foreach (string fileTemp in fileNames)
                    {
                        // Files are passed false because they have no children to walk.
                        RemoveSid(fileTemp, sid, false);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the user and ORs the flag into its existing userFlags so the other bits are kept;
        /// a missing user or any other error is ignored.
        /// </summary>
        private static void SetPasswordNeverExpires(string AdsiPath, string Username)
        {
            DirectoryEntry ParentEntry = new DirectoryEntry(AdsiPath);
            try
            {
                try
                {
                    DirectoryEntry entry = ParentEntry.Children.Find(Username, "User");
                    // Example: userFlags 513 ORed with 65536 gives 66049.
                    entry.Properties["userFlags"].Value = (int)entry.Properties["userFlags"].Value | UF_DONT_EXPIRE_PASSWD;
                    entry.CommitChanges();
                    entry.Close();

                }
                catch
                {
                }
            }
            finally
            {
                ParentEntry.Close();
            }
        }

        /// <summary>
        /// Creates a child of the given schema class, adds each {name, value} property row only
        /// when that value is not already present, invokes each {method, argument} row, and commits
        /// once. Errors on a property row are ignored; errors from creation, invocation or commit
        /// propagate. The parent entry is closed in every case.
        /// </summary>
        private static void AddDirectoryObject(string AdsiParentPath, string ObjectName, string ObjectSchemaName, object[,] Properties, object[,] MethodsToInvoke)
        {
            DirectoryEntry ParentEntry = new DirectoryEntry(AdsiParentPath);

            try
            {
                try
                {
                    DirectoryEntry objNewEntry = ParentEntry.Children.Add(ObjectName, ObjectSchemaName);

                    if (Properties != null)
                    {
                        for (int i = 0; i < Properties.GetLength(0); i++)
                        {
                            try
                            {
                                if (objNewEntry.Properties[Convert.ToString(Properties[i, 0])].IndexOf(Properties[i, 1]) < 0)
                                {
                                    objNewEntry.Properties[Convert.ToString(Properties[i, 0])].Add(Properties[i, 1]);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (MethodsToInvoke != null)
                    {
                        for (int i = 0; i < MethodsToInvoke.GetLength(0); i++)
                        {
                            // Each method is invoked with a single argument, so the row
                            // {"SetPassword", password} calls SetPassword(password).
                            objNewEntry.Invoke(Convert.ToString(MethodsToInvoke[i, 0]), new object[] { MethodsToInvoke[i, 1] });
                        }
                    }

                    objNewEntry.CommitChanges();
                    objNewEntry.Close();
                }
                catch
                {
                    throw;
                }
            }
            finally
            {
                ParentEntry.Close();
            }
        }

        /// <summary>
        /// Finds the named child and replaces each property value (AddDirectoryObject only adds
        /// missing values), invokes the method rows and commits; nothing changes when Find returns
        /// null, and errors propagate.
        /// </summary>
        private static void EditDirectoryObject(string AdsiObjectPath, string ObjectName, string ObjectSchemaName, object[,] Properties, object[,] MethodsToInvoke)
        {
            DirectoryEntry objParentEntry = new DirectoryEntry(AdsiObjectPath);

            try
            {
                try
                {
                    DirectoryEntry objNewEntry = objParentEntry.Children.Find(ObjectName, ObjectSchemaName);

                    if (objNewEntry != null)
                    {
                        if (Properties != null)
                        {
                            for (int i = 0; i < Properties.GetLength(0); i++)
                            {
                                objNewEntry.Properties[Convert.ToString(Properties[i, 0])].Value = Properties[i, 1];
                            }
                        }

                        if (MethodsToInvoke != null)
                        {
                            for (int i = 0; i < MethodsToInvoke.GetLength(0); i++)
                            {
                                objNewEntry.Invoke(Convert.ToString(MethodsToInvoke[i, 0]), new object[] { MethodsToInvoke[i, 1] });
                            }
                        }

                        objNewEntry.CommitChanges();
                        objNewEntry.Close();
                    }
                }
                catch
                {
                    throw;
                }
            }
            finally
            {
                objParentEntry.Close();
            }
        }

        /// <summary>
        /// A null schema name searches by name only; every exception is swallowed, and the parent
        /// entry is always closed.
        /// </summary>
        private static void DeleteDirectoryObject(string AdsiObjectPath, string ObjectName, string ObjectSchemaName)
        {
            DirectoryEntry objParentEntry = new DirectoryEntry(AdsiObjectPath);

            try
            {
                try
                {
                    DirectoryEntry objEntry;

                    if (ObjectSchemaName != null)
                    {
                        objEntry = objParentEntry.Children.Find(ObjectName, ObjectSchemaName);
                    }
                    else
                    {
                        objEntry = objParentEntry.Children.Find(ObjectName);
                    }

                    if (objEntry != null)
                    {
                        objParentEntry.Children.Remove(objEntry);
                    }
                }
                catch
                {
                }
            }
            finally
            {
                objParentEntry.Close();
            }
        }

        /// <summary>
        /// Deletes the entry together with all its descendants, swallowing any failure and always
        /// closing the entry.
        /// </summary>
        private static void DeleteDirectoryTree(string AdsiObjectPath)
        {
            DirectoryEntry objParentEntry = new DirectoryEntry(AdsiObjectPath);

            try
            {
                try
                {
                    objParentEntry.DeleteTree();
                }
                catch
                {
                }
            }
            finally
            {
                objParentEntry.Close();
            }
        }
        #endregion

        #endregion

        #region Cle Service Desk
        /// <summary>
        /// Retourne True si la clé hebdomadaire est vérifiée.
        /// </summary>
        /// <param name="cle"></param>
        /// <returns></returns>
        public static bool VerifierCleHebdomadaire(string cle)
        {

            // An empty key is reported as ArgumentNullException, the same as null.
            if (string.IsNullOrEmpty(cle))
                throw new ArgumentNullException("cle");

            // The first three characters are a prefix chosen by the caller and the rest is the
            // code to check, so a key needs at least three characters of each.
            if (cle.Length < 6)
                return false;

            // Uppercased because the expected code is uppercased as well, which makes the
            // comparison ignore case.
            cle = cle.ToUpper();

            // Récupération du numéro de semaine en cours
            System.Globalization.GregorianCalendar cal = new System.Globalization.GregorianCalendar(System.Globalization.GregorianCalendarTypes.Localized);
            // Numbers weeks starting on Monday, with week 1 starting on January 1.
            int weekOfYear = cal.GetWeekOfYear(DateTime.Now, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);

            // Calcul de la clé attendue
            string stringToEncode = weekOfYear.ToString() + DateTime.Now.ToString("yyyy");
            // The plaintext is the week number followed directly by the four-digit year, so week 7
            // gives a five-character string starting with "7". The caller's prefix is joined to
            // the fixed key to form the encryption key, so different prefixes give different
            // expected codes for the same week.
            string randomValue = cle.Substring(0, 3);
            string localkey = cle.Substring(3);
            string key = randomValue + CryptoKey;
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
            string encodedText = CryptoUtil.CrypteSymetrique(stringToEncode, keyBytes);
            // Drops the first character of the encrypted text, uppercases the rest, and replaces
            // '+' with '8' and '/' with '9'.
            string wantedKey = encodedText.Substring(1).ToUpper();
            wantedKey = wantedKey.Replace('+', '8');
            wantedKey = wantedKey.Replace('/', '9');


            // The supplied code only has to be a prefix of the expected text, so at least three
            // matching characters are enough.
            return wantedKey.StartsWith(localkey);

        }

        /// <summary>
        /// Retourne True si la clé quotidienne est vérifiée.
        /// </summary>
        /// <param name="cle"></param>
        /// <returns></returns>
        public static bool VerifierCleQuotidienne(string cle)
        {

            if (string.IsNullOrEmpty(cle))
                throw new ArgumentNullException("cle");

            if (cle.Length < 6)
                return false;

            cle = cle.ToUpper();

            // Calcul de la clé attendue
            string stringToEncode = DateTime.Now.ToString("yyyyMMdd");
            // Same scheme as the weekly key, but the plaintext is the current date as yyyyMMdd, so
            // a key is accepted only on that local day.
            string randomValue = cle.Substring(0, 3);
            string localkey = cle.Substring(3);
            string key = randomValue + CryptoKey;
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(key);
            // The encryption key is again the caller's three-character prefix followed by the
            // fixed key.
            string encodedText = CryptoUtil.CrypteSymetrique(stringToEncode, keyBytes);
            string wantedKey = encodedText.Substring(1).ToUpper();
            wantedKey = wantedKey.Replace('+', '8');
            wantedKey = wantedKey.Replace('/', '9');


            // As with the weekly key, a prefix of three or more characters of the expected code
            // passes.
            return wantedKey.StartsWith(localkey);
        }
        #endregion

        // ajout d'une fonction indiquant qu'on est sur le réseau Ralbenex
        /*
         *   - Cette méthode a pour effet d'indiquer qu'on se trouve à l'intérieur du réseau.
         *   - On utilise plusieurs techniques pour se déterminer : 
         *   -- 1) le domaine sur lequel l'utilisateur est connecté est un domaine Ralbenex.
         *         Cela veut dire que l'utilisateur doit obligatoirement être à l'intérieur du réseau.
         *   -- 2) le test des pings vers les contrôleurs de domaine
         */
        public static bool IsInRalbenexNetwork()
        {
            //On vérifie si on se trouve dans un domaine Ralbenex, 
            //sinon on teste les adresses Ip des contrôleurs de domaine
            try
            {
                // Being logged on to one fixed domain name, compared ignoring case, is enough to
                // return true without any network traffic.
                if (Environment.UserDomainName != null && Environment.UserDomainName.Equals("RALBENEX", StringComparison.CurrentCultureIgnoreCase))
                { return true; }

                //On crée le tableau des adresses Ip des contrôleurs de domaine
                String[] hostIpAddress = { "10.69.26.1", "10.69.158.1", "10.69.159.1", "10.69.200.90" };

                //On teste les serveurs jusqu'à qu'un des serveurs nous confirme qu'on est sur le réseau
                foreach (String ip in hostIpAddress)
                {
                    // Pings each fixed host in turn with the default timeout; the first successful
                    // reply returns true, and any other status moves on to the next host.
                    Ping serveurPing = new Ping();
                    PingReply verdictRetour = serveurPing.Send(ip);
                    if (verdictRetour.Status == IPStatus.Success)
                        return true;
                }

            }
            catch (Exception ex)
            {
                // Exceptions, such as one from a ping, are logged as a warning, and the method
                // then returns false.
                Log.WriteSync("Composant de Log Ralbenex", ex.ToString(), LogType.WARNING);
                
            }


            //On retourne faux si aucun serveur ne nous a répondu que nous somme sur le réseau
            return false;


        }
	}
}
