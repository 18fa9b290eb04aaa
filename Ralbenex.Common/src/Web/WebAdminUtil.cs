using System;
using System.DirectoryServices;
using System.IO;
using Ralbenex.Common.Text;
using Ralbenex.Common.Windows;

namespace Ralbenex.Common.Web
{
    public static class WebAdminUtil
    {
        /// <summary>
        /// Create or retrieve the web site id base on the given metabase path pointing to the 
        /// service corresponding to the application pool where the web site must be created
        /// </summary>
        /// <param name="metabasePath">Metabase path of the service when the web site will be created.</param>
        /// <param name="siteName">The name of the site.</param>
        /// <param name="physicalPath">The path of the physical directory that the web site will point to.</param>
        /// <param name="sitePort">The port where the web site binds to.</param>
        /// <returns>The id of the site.</returns> 
        public static string CreateOrGetSite(string metabasePath, string siteName, string physicalPath, string sitePort)
        {
            // Reuses a started site already bound to this port. A stopped site on the same port is
            // not found, so a new site is created alongside it.
            string siteID = FindSiteNameFromPort(metabasePath, sitePort);
            DirectoryEntry node = new DirectoryEntry(metabasePath);
            if(siteID.Length == 0) 
            {
                // The new id is one more than the highest numeric site node: sites 1, 2 and 5 give
                // 6. Convert.ToInt32 throws FormatException if a site node's name is not a number.
                int siteNo = 1;
                foreach(DirectoryEntry node1 in node.Children) 
                {
                    if(node1.SchemaClassName == "IIsWebServer") 
                    {
                        int curSite = Convert.ToInt32(node1.Name);
                        if(curSite >= siteNo)
                            siteNo = curSite+1;
                    }
                }
                siteID = siteNo.ToString();

                // Bindings take the form ":port:", meaning all addresses and no host header:
                // "8080" becomes ":8080:". FindSiteNameFromPort normalises the port the same way,
                // so both sides compare equal.
                string helper = sitePort.Trim();
                if (!helper.StartsWith(":"))
                    helper = ":" + helper;
                if (!helper.EndsWith(":"))
                    helper = helper + ":";

                // The folder is created first so that the Root path written by CreateSite points
                // to an existing directory.
                if (!Directory.Exists(physicalPath))
                    Directory.CreateDirectory(physicalPath);

                CreateSite(metabasePath, siteID, siteName, physicalPath, helper);
            }
            node.Close();
            return siteID;
        }

        /// <summary>
        /// Create a virtual directory under the given IIS metadata path.
        /// </summary>
        /// <param name="metabasePath">Path of the site or virtual directory under which the virtual directory must be created.</param>
        /// <param name="vDirName">Name of the virtual directory.</param>
        /// <param name="physicalPath">The path of the physical directory that the virtual directory will point to.</param>
        /// <param name="CreateApplication"><c>true</c> if a new application must be created; <c>false</c> otherwise.</param>
        /// <param name="auth">Authentication flags of the virtual directory.</param>
        public static void CreateVDir( 
            string metabasePath, 
            string vDirName, 
            string physicalPath, 
            bool CreateApplication,
            AdsiAuthenticationType auth)
        {
            
            DirectoryEntry newVDir = null;
            DirectoryEntry parent = null;
            try 
            {
                // Creates or replaces a virtual directory. Path, AuthFlags and AccessScript are
                // always rewritten, so an existing directory found by name keeps its other
                // settings but loses these three values.
                parent = new DirectoryEntry(metabasePath);

                string schemaClass = parent.SchemaClassName.ToString();
                // Only a site node (class ending in "Server") or a virtual directory can hold a
                // virtual directory. Anything else throws, and the outer catch wraps that
                // exception again.
                if (schemaClass.EndsWith("Server") || schemaClass.EndsWith("VirtualDir")) 
                {
                     
                    //  try finding the node; add it if it doesn't exist. 
                    try 
                    {
                        // Find throws DirectoryNotFoundException when no node of that name exists,
                        // which signals that one must be added.
                        newVDir = parent.Children.Find(vDirName, "IISWebVirtualDir");
                    }
                    catch (System.IO.DirectoryNotFoundException)
                    {                   
                        //add the node
                        newVDir = parent.Children.Add(vDirName, "IISWebVirtualDir");
                        newVDir.CommitChanges();
                        parent.CommitChanges();
                    }
                    catch(Exception ex) 
                    {
                        
                        // assume that it exists already, so get the node
                        // and delete it, then add it back
                        foreach (DirectoryEntry child in parent.Children) 
                        {
                            
                            // Any other failure is taken to mean that a node of that name exists
                            // with another class, such as a web directory. That node is deleted
                            // with its whole subtree, losing its children and settings, and
                            // recreated as a virtual directory.
                            if (child.Name == vDirName) 
                            {
                                
                                if (child.SchemaClassName.EndsWith("VirtualDir")
                                        ||child.SchemaClassName.EndsWith("WebDirectory")) 
                                {
                                    child.DeleteTree();
                                    parent.CommitChanges();
                                    //  add the node
                                    newVDir = parent.Children.Add(vDirName, "IISWebVirtualDir");
                                    newVDir.CommitChanges();
                                    parent.CommitChanges();
                                    break;
                                }
                            }
                        }
                        // No matching virtual or web directory child was found. The first failure
                        // is kept as InnerException.
                        if (newVDir == null) 
                        {
                            throw new Exception("Une erreur est survenue lors de la création du répertoire virtuel.", ex);
                        }
                    }

                    // set initial properties
                    newVDir.RefreshCache();
                    
                    newVDir.Properties["Path"][0] = physicalPath;
                    // The enum's integer value is written as is, so AdsiAuthenticationType members
                    // must hold the metabase AuthFlags bits.
                    newVDir.Properties["AuthFlags"][0] = Convert.ToInt32(auth);
                    newVDir.Properties["AccessScript"][0] = true;

                    // optionally create an application 
                    if (CreateApplication) 
                    {
                        
                        // Turns the directory into an application root. The friendly name set
                        // afterwards is saved by the commit below.
                        newVDir.Invoke("AppCreate", new object[] { true });
                        newVDir.CommitChanges();
                        parent.CommitChanges();
                        newVDir.Properties["AppFriendlyName"][0] = vDirName;
                        
                    }
                    newVDir.CommitChanges();
                    parent.CommitChanges();
                
                } else {
                    throw new Exception(" Failed. A virtual directory can only be created in a site or virtual directory node.");
                }
            }
            catch(Exception ex) 
            {
                // Every failure, including the class check above, reaches the caller wrapped in
                // this message, with the cause as InnerException.
                throw new Exception("Erreur lors de la création d'un répertoire virtuel.", ex);
            }
            finally
            {
                if (parent != null)
                    parent.Close();
                if (newVDir != null)
                    newVDir.Close();
            }
        }

        /// <summary>
        /// Delete the given VDir under the given parent.
        /// </summary>
        /// <param name="metabasePath">Parent under which the VDir must be deleted.</param>
        /// <param name="vDirName">Name of the VDir to delete.</param>
        public static void DeleteVDir(string metabasePath, string vDirName)
        {
            DirectoryEntry newVDir = null;
            DirectoryEntry parent = null;
            try
            {
                parent = new DirectoryEntry(metabasePath);

                // If the parent is neither a site nor a virtual directory, the method returns
                // without changing anything.
                string schemaClass = parent.SchemaClassName.ToString();
                if (schemaClass.EndsWith("Server") || schemaClass.EndsWith("VirtualDir"))
                {
                    //  find the node and remove it. 
                    try
                    {
                        // Find throws when the directory is missing, so deleting a missing
                        // directory is an error, wrapped twice before it reaches the caller.
                        newVDir = parent.Children.Find(vDirName, "IISWebVirtualDir");
                        parent.Children.Remove(newVDir);
                        parent.CommitChanges();
                    }
                    catch (Exception ex)
                    {
                       throw new Exception("Une erreur est survenue lors de la suppression du répertoire virtuel : " + vDirName, ex);
                    }
                } 
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la suppression d'un répertoire virtuel.", ex);
            }
            finally
            {
                if (parent != null)
                    parent.Close();
            }
        }

        /// <summary>
        /// Set a property
        /// </summary>
        /// <param name="metabasePath">Path to the virtual directory without leading slash
        /// example : "IIS://MachineName/W3SVC/1/Root/DirectoryName/fileName"
        /// </param>
        /// <param name="propertyName">property to set (string)</param>
        /// <param name="newValue">new value</param>
        public static void SetSingleProperty(string metabasePath, string propertyName, object newValue) 
        {

            // Writes only when the current value's runtime type equals the new value's type. For
            // example, an Int32 property accepts 5 but rejects "5". Only the first value is
            // replaced, and the old value is printed to the console.
            try 
            {
                //  get the DirectoryEntry to work with
                DirectoryEntry theFile = new DirectoryEntry(metabasePath);
                theFile.RefreshCache();
                try 
                {
                    // only work it it exists
                    // and it is the correct schema type (prevent InvalidCastException)
                    PropertyValueCollection prop = theFile.Properties[propertyName];
                    string oldType = prop.Value.GetType().ToString();
                    string newType = newValue.GetType().ToString();

                    Console.WriteLine(" Old value of {0} is {1} ({2})", propertyName, prop.Value, oldType);

                    if (newType == oldType) 
                    {
                        theFile.Properties[propertyName][0] = newValue;
                        theFile.CommitChanges();
                        Console.WriteLine("Done");
                    }
                    else
                    {
                        throw new Exception(" Failed in SetSingleProperty; type of new value does not match property");
                    }
                }
                finally
                {
                    theFile.Close();
                }
            }
            catch(Exception ex) 
            {
                // Compares the whole exception message, so only that exact text maps to the
                // "property does not exist" message. Every other failure, including a type
                // mismatch, gets the generic message.
                if ("HRESULT 0x80005006" == ex.Message)
                {
                    throw new Exception(
                        string.Format("La propriété {0} n'existe pas dans {1}", propertyName, metabasePath), ex);
                }
                else
                {
                    throw new Exception("Erreur dans SetSingleProperty", ex);
                }
            }
        }

        /// <summary>
        /// Update the error page mapping for a level (site level)
        /// </summary>
        /// <param name="metabasePath">metabasePath under where errorPages must be set.</param>
        /// <param name="errorType">Type of error.  Example: "404".</param>
        /// <param name="errorSubType">Sub type of error.</param>
        /// <param name="targetType">Type of target (Example: "FILE" or "URL").</param>
        /// <param name="targetValue">value of the target.</param>
        /// <remarks>
        /// The key for HTTPErros error page mapping is formated as such:
        /// type,subtype,typeOfTarget,targetValue
        /// </remarks>
        public static void UpdateErrorPage(string metabasePath, string errorType,  
            string errorSubType, string targetType, string targetValue)
        {
            int pos = metabasePath.TrimEnd('/').LastIndexOf("/");
            string nodeName = metabasePath.Substring(pos + 1).TrimEnd('/');
            string path = metabasePath.Substring(0, pos);
            try
            {
                DirectoryEntry vdir = null;
                DirectoryEntry parent = new DirectoryEntry(path);
                parent.RefreshCache();
                try
                {
                    // The node is looked up by case-insensitive name among the parent's children.
                    foreach (DirectoryEntry child in parent.Children)
                    {
                        string name = child.Name.ToUpper();
                        if (name.CompareTo(nodeName.ToUpper()) == 0)
                        {
                            vdir = child;
                            break;
                        }
                    }
                    if (vdir == null)
                    {
                        throw new Exception(path + " " + nodeName + "\n");
                    }

                    // Each HttpErrors entry has the form "type,subtype,target type,target", for
                    // example "404,*,URL,/err.aspx".
                    const string errorPageMapping = "HttpErrors";

                    // Clear the error
                    // 404, * , A,URL,/appname/err.asp
                    string key = string.Format("{0},{1}", errorType.Trim(), errorSubType.Trim());
                    // int.MinValue stands for "no existing entry". Only the first entry starting
                    // with "type,subtype" is removed, so the new mapping replaces it instead of
                    // sitting beside it.
                    int found = int.MinValue;
                    foreach (Object err in vdir.Properties[errorPageMapping])
                    {
                        if (err.ToString().Trim().StartsWith(key))
                        {
                            found = vdir.Properties[errorPageMapping].IndexOf(err);
                            break;
                        }
                    }
                    if (found > int.MinValue)
                        vdir.Properties[errorPageMapping].RemoveAt(found);

                    // Every part is trimmed and the target type is upper-cased. For example,
                    // ("404", "*", "url", "/err.aspx") gives "404,*,URL,/err.aspx".
                    vdir.Properties[errorPageMapping].Add(key + string.Format(",{0},{1}", targetType.Trim().ToUpper(), targetValue.Trim()));
                    vdir.CommitChanges();
                    vdir.Close();
                }
                finally
                {
                    parent.Close();
                }
            }
            catch (Exception ex)
            {
                // Keeps the original message and puts the original exception in InnerException.
                throw new Exception(ex.Message, ex);                
            }
        }

        /// <summary>
        /// Find the name of the site that maches a given port.
        /// </summary>
        /// <param name="metabasePath">Metabase path of the service containing all sites.</param>
        /// <param name="sitePort">Port to find.</param>
        /// <returns>The site name or string.Empty if none matched the given port.</returns>
        private static string FindSiteNameFromPort(string metabasePath, string sitePort)
        {

            // Returns the site node's name, which is its id, not its ServerComment.
            DirectoryEntry myW3SVC = new DirectoryEntry(metabasePath);
            
            DirectoryEntries entries = myW3SVC.Children;

            sitePort = sitePort.Trim();
            if (!sitePort.EndsWith(":"))
                sitePort = sitePort + ":";

            if (!sitePort.StartsWith(":"))
                sitePort = ":" + sitePort;

            foreach (DirectoryEntry childEntry in entries)
            {
                string keytype = childEntry.SchemaClassName.ToString();
                if (keytype.EndsWith("Server"))
                {
                    int serverState = Convert.ToInt32(childEntry.Properties["ServerState"][0]);
                    // Only started sites count. State 2 is the same value CreateSite writes.
                    if (serverState != 2) // Not Started
                        continue;

                    // Only the first binding of each site is compared, using a case-sensitive
                    // string comparison.
                    if (String.Compare(childEntry.Properties["ServerBindings"][0] as string, sitePort) == 0)
                    {
                        return childEntry.Name;
                    }
                }
            }
            myW3SVC.Close();
            return string.Empty;
        }
        
        /// <summary>
        /// Create a site if this site doesn't exist
        /// </summary>
        /// <param name="metabasePath">The metabase path of the service when the web site is to be created.</param>
        /// <param name="siteID">Unique identifier for the site</param>
        /// <param name="siteName">Name of the site eg. Default Web Site</param>
        /// <param name="physicalPath">Local directory containing the home or root page of the web site</param>
        /// <param name="port">TCP port that the web site will bind to.  Assumes there are no host headers</param>
        private static void CreateSite( 
            string metabasePath, 
            string siteID, 
            string siteName, 
            string physicalPath, 
            string port) 
        {
            try
            {
                // metabasePath must name a service node. The new site's class is the service class
                // with "Service" replaced by "Server", so IIsWebService gives IIsWebServer.
                DirectoryEntry service = new DirectoryEntry(metabasePath);
                string serviceKeyType = service.SchemaClassName.ToString();
                // Check if metabase path is a service
                if(serviceKeyType.EndsWith("Service")) {
       
                    DirectoryEntries newSite = service.Children;
                    // Create a new virtual web site
                    DirectoryEntry siteDirEntry = newSite.Add(siteID, serviceKeyType.Replace("Service", "Server"));
            
                    // Set the global properties for the web site
                    siteDirEntry.Properties["ServerComment"][0] = siteName;
                    siteDirEntry.Properties["KeyType"][0] = "IISWebServer";
                    siteDirEntry.Properties["ServerBindings"][0] = port;
                    // Binding on all addresses, port 443, with no host header.
                    siteDirEntry.Properties["SecureBindings"][0] = ":443:";
                    siteDirEntry.Properties["FrontPageWeb"][0] = 1;
                    // Written as started, so FindSiteNameFromPort will match this site on later
                    // calls.
                    siteDirEntry.Properties["ServerState"][0] = 2;
                    siteDirEntry.Properties["DefaultDoc"][0] = "Default.aspx";
                    siteDirEntry.Properties["ServerAutoStart"][0] = 1;
                    siteDirEntry.Properties["ServerSize"][0] = 1;
                    siteDirEntry.CommitChanges();
       
                    DirectoryEntries siteVDirs = siteDirEntry.Children;
                    // Create a Virtual Directory under the web site for the content pages
                    DirectoryEntry siteRootDirEntry = siteVDirs.Add("Root", "IISWebVirtualDir");         
                    siteRootDirEntry.Properties["Path"][0] = physicalPath;
                    siteRootDirEntry.Properties["AccessScript"][0] = true;
                    siteRootDirEntry.Properties["AppIsolated"][0] = 2;
                    siteRootDirEntry.Properties["AccessFlags"][0] = 513;
                    siteRootDirEntry.Properties["FrontPageWeb"][0] = 1;
                    // Must be the metabase path of this Root node: siteID "3" gives
                    // "LM/W3SVC/3/Root". This assumes the service is W3SVC.
                    siteRootDirEntry.Properties["AppRoot"][0] = string.Format("LM/W3SVC/{0}/Root", siteID);
                    siteRootDirEntry.Properties["AppFriendlyName"][0] = "Root";
                    siteRootDirEntry.CommitChanges();
       
                    // Commit the new web site and close the entries
                    siteDirEntry.CommitChanges();

                    siteRootDirEntry.Close();
                    siteDirEntry.Close();
                } else
                    throw new Exception("Un site web ne peut être créé seulement par un service.");
                service.Close();
            }
            catch(Exception ex) 
            {
                // Any failure, including a path that is not a service, is wrapped with the cause
                // as InnerException.
                throw new Exception("Erreur lors de la création du site web.", ex);
            }
        }

    }
}
