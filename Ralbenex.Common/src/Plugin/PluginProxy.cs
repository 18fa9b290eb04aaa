/*
 * Finds, through the application configuration, the assembly that holds a plugin's logic type and
 * UI type, and creates instances of them on demand. Static factory methods keep one proxy per
 * plugin name in a shared dictionary guarded by a static lock. The private constructor reads the
 * plugin entries, parses each with PluginStringParser, loads the chosen assembly and resolves the
 * two types either by configured name or by scanning for the IPlugin and IPluginUI interfaces.
 * Each proxy then caches wrapped instances per instance name under its own lock, and recreates UI
 * instances whose control has been disposed. Reinit methods null cached entries so that the next
 * request rebuilds them, and PreloadUI builds a UI instance early and loads its data on a
 * background worker.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ralbenex.Common.FileHandling;

namespace Ralbenex.Common.Plugin
{
    /// <summary>
    /// Cette classe encapsule les plugins pour simplifier l'utilisation.
    /// Les plugins sont des assemblies .Net décrites dans le fichier de configuration de l'application.
    /// </summary>
    public class PluginProxy
    {
        /// <summary>
        /// Cache of proxies keyed by plugin name, created on first use inside the factory methods.
        /// The class only ever adds to it, so once a proxy is built for a name, that name always
        /// yields the same proxy.
        /// </summary>
        private static Dictionary<string, PluginProxy> plugins = null;

        /// <summary>
        /// Thread lock object
        /// </summary>
        private static object staticthreadlocker = new object();
        /// <summary>
        /// Thread lock object
        /// </summary>
        private object threadlocker = new object();
        /// <summary>
        /// Issue de la recherche des plugins, Type de la première UI contenant l'interface recherchée.
        /// </summary>
        private Type pluginUIType;
        /// <summary>
        /// Issue de la recherche des plugins, Type du premier Plugin contenant l'interface recherchée.
        /// </summary>
        private Type pluginType;

        /// <summary>
        /// Issue de la recherche des plugins, instances de l'UI par nom d'instance.
        /// </summary>
        /// 
        private Dictionary<string, IPluginUI> lstIPluginUI = new Dictionary<string, IPluginUI>();

        /// <summary>
        /// Issue de la recherche des plugins, instances du Plugin par nom d'instance.
        /// </summary>
        private Dictionary<string, IPlugin> lstIPlugin = new Dictionary<string, IPlugin>();


        /// <summary>
        /// Constructeur d'instance.<br/>
        /// Recherche les plugins dans les assemblies les DLL des répertoires suivants :
        /// <ul>
        /// <li>le répertoire de l'assembly actuelle,
        /// <li>le répertoire Plugins de l'assembly actuelle,
        /// <li>le répertoire de l'assembly d'entrée.
        /// </ul>
        /// 
        /// </summary>
        [Obsolete("Utilisez le constructeur PluginProxy qui prend nomAssembly en paramètre et lui donner string.Empty")]
        private PluginProxy()
        {
            #region construction de la liste des répertoires
            // Candidate folders are gathered in a fixed order: this assembly's folder, its Plugins
            // subfolder, then the entry assembly's folder. DLLs found earlier in that order win
            // the first-match search below. A folder is listed twice when the entry assembly and
            // the executing assembly share a location.
            List<string> repertoires = new List<string>();
            string repertoire;
            // Recupére du répertoire de l'assembly executée
            repertoire = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (Directory.Exists(repertoire))
            { repertoires.Add(repertoire); }
            // répertoire Plugins
            repertoire = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location).TrimEnd('\\') + @"\Plugins";
            if (Directory.Exists(repertoire))
            { repertoires.Add(repertoire); }
            // répertoire de l'assembly d'entrée :
            if (Assembly.GetEntryAssembly() != null)
            {
                // Reached only when an entry assembly exists; GetEntryAssembly returns null when
                // the process was started from unmanaged code.
                repertoire = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                if (Directory.Exists(repertoire))
                { repertoires.Add(repertoire); }
            }
            #endregion
            #region construction de la liste des fichiers
            List<string> fichiers = new List<string>();
            foreach (string rep in repertoires)
            {
                // Only the top level of each folder is searched, so subfolders other than Plugins
                // are never visited.
                string[] list = Directory.GetFiles(rep, "*.dll");
                fichiers.AddRange(list);
            }
            #endregion

            #region chargement des assemblies et construction des constructeur
            // pour chaque assembly, cherche les classes qui implémente les interfaces recherchées.
            Assembly ass;
            Type[] types;
            // The scan stops as soon as both types are known, and each field keeps the first match
            // found, so file order decides which implementation is used when several exist.
            foreach (string fic in fichiers)
            {
                // on a trouvé les 2 types, plus rien à faire
                if (this.pluginUIType != null && this.pluginType != null)
                { break; }

                // Any failure while loading or reflecting over a file is swallowed, for instance a
                // native DLL or a missing dependency that makes GetTypes throw, and the next file
                // is tried.
                try
                {
                    ass = Assembly.LoadFrom(fic);
                    if (ass != null)
                    {
                        types = ass.GetTypes();
                        foreach (Type type in types)
                        {
                            if (!type.IsAbstract && !type.IsInterface)
                            {
                                // GetInterface matches by simple interface name, so an interface
                                // named IPlugin or IPluginUI from any namespace also counts.
                                Type typePluginUI = type.GetInterface(typeof(IPluginUI).Name);
                                Type typePlugin = type.GetInterface(typeof(IPlugin).Name);
                                if (typePluginUI != null && this.pluginUIType == null)
                                { this.pluginUIType = type; }
                                if (typePlugin != null && this.pluginType == null)
                                { this.pluginType = type; }

                                // Leaves the type loop early; the check at the top of the file
                                // loop then ends the file loop as well.
                                if (this.pluginUIType != null && this.pluginType != null)
                                { break; }
                            }
                        }
                    }
                }
                catch
                {
                    // on ignore les erreurs, tant pis pour ce plugin
                }
            }
            #endregion
        }

        /// <summary>
        /// Enumerates every plugin entry in the configuration section. For each accepted entry, the
        /// path and type names overwrite earlier ones, so with several accepted entries the last
        /// entry's names are kept. The assembly, however, stays the one from the last accepted
        /// entry whose file existed.
        /// </summary>
        private PluginProxy(string nomPlugin, string module)
        {
            try
            {
                #region construction de la liste des fichiers

                string cheminAssembly = string.Empty;
                string moduleAssembly = string.Empty;
                string pluginTypeName = string.Empty;
                string pluginUITypeName = string.Empty;
                Assembly ass = null;

                PluginStringParser pluginStringParser = null;

                KeyValueConfigurationSectionProxy lstPlugins = new KeyValueConfigurationSectionProxy(RalbenexConfManager.GetPluginsSection());

                foreach (KeyValuePair<string, string> kvp in lstPlugins )
                {
                    // An empty nomPlugin accepts every entry; a non-empty one accepts only an
                    // exact, case-sensitive key match.
                    if (!string.IsNullOrEmpty(nomPlugin) && kvp.Key != nomPlugin)
                    {
                        continue;
                    }
                    else if (string.IsNullOrEmpty(nomPlugin) || kvp.Key == nomPlugin)
                    {
                        //on récupère le nom du fichier
                        try
                        {
                            // Parsing throws on a pair without '=' or on a repeated key; that
                            // error is kept as the inner exception of the wrapping one.
                            pluginStringParser = new PluginStringParser(kvp.Value);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(string.Format("La chaine de description du plugin \"{0}\" est invalide dans le fichier de configuration de l'application.", nomPlugin), ex);
                        }
                        // Valide requires a non-empty AssemblyPath, so an entry that names only
                        // type names is rejected here, before the module test runs.
                        if (!pluginStringParser.Valide)
                        {
                            throw new Exception(string.Format("La chaine de description du plugin \"{0}\" est invalide dans le fichier de configuration de l'application.\r\n Elle ne décrit pas l'assembly à charger.", nomPlugin));
                        }

                        // Only the module is read before the module test. An entry skipped for its
                        // module leaves the type names and path of the last accepted entry here.
                        moduleAssembly = pluginStringParser.Module;

                        // An empty module accepts every entry; otherwise Module must match
                        // exactly, and entries without a Module key read as empty and are skipped.
                        if (!string.IsNullOrEmpty(module) && moduleAssembly != module)
                        {
                            pluginStringParser = null;
                            continue;
                        }
                        else
                        {
                            cheminAssembly = pluginStringParser.AssemblyPath;
                            pluginUITypeName = pluginStringParser.IPluginUI;
                            pluginTypeName = pluginStringParser.IPlugin;
                            // A missing file raises no error and leaves ass unchanged: either null
                            // or the assembly of an earlier accepted entry.
                            if (File.Exists(cheminAssembly))
                            {
                                ass = Assembly.LoadFrom(cheminAssembly);
                            }
                        }

                    }
                }
                #endregion

                #region chargement des assemblies et construction du plugin
                // cherche dans l'assembly les classes qui implémente les interfaces recherchées.
                Type[] types;

                // Without an assembly both types stay null, so IsPluginFound and IsPluginUIFound
                // report false and the instance getters return null.
                if (ass != null)
                {
                    // With no type names configured, every non-abstract type is scanned, which
                    // also excludes interfaces. Unlike the first-match search, each match
                    // overwrites the previous one until both fields are set. Example: types A :
                    // IPlugin, C : IPlugin and B : IPluginUI, in that order, give pluginType C and
                    // pluginUIType B, and the loop stops at B.
                    if (string.IsNullOrEmpty(pluginTypeName) && string.IsNullOrEmpty(pluginUITypeName))
                    {
                        types = ass.GetTypes();
                        foreach (Type type in types)
                        {
                            if (!type.IsAbstract)
                            {
                                Type typePluginUI = type.GetInterface(typeof(IPluginUI).Name);
                                Type typePlugin = type.GetInterface(typeof(IPlugin).Name);
                                if (typePluginUI != null)
                                { this.pluginUIType = type; }
                                if (typePlugin != null)
                                { this.pluginType = type; }

                                if (this.pluginUIType != null && this.pluginType != null)
                                { break; }
                            }
                        }
                    }
                    else
                    {
                        // Configured names go through Assembly.GetType, which needs the
                        // namespace-qualified name. A type is kept only if it implements the
                        // matching interface; otherwise the field stays null.
                        if (!string.IsNullOrEmpty(pluginTypeName))
                        {
                            Type typePlugin = ass.GetType(pluginTypeName);
                            Type interfacePlugin = typePlugin.GetInterface(typeof(IPlugin).Name);
                            if (interfacePlugin != null)
                            { this.pluginType = typePlugin; }
                        }
                        if (!string.IsNullOrEmpty(pluginUITypeName))
                        {
                            Type typePluginUI = ass.GetType(pluginUITypeName);
                            Type interfacePluginUI = typePluginUI.GetInterface(typeof(IPluginUI).Name);
                            if (interfacePluginUI != null)
                            { this.pluginUIType = typePluginUI; }
                        }
                    }
                }
                #endregion
            }
            catch (System.TypeLoadException ex)
            {
                // Only type-load and configuration errors are wrapped here. Other exceptions,
                // including those thrown above for invalid plugin strings, propagate unchanged.
                throw new Exception("Erreur lors du chargement des types du plugin \"" + nomPlugin + "\"", ex);
            }
            catch (ConfigurationErrorsException ex)
            {
                throw new Exception("Erreur lors du chargement de la description des plugins dans le fichier de configuration", ex);
            }
           
        }
        #region Accesseurs
        /// <summary>
        /// Returns the proxy cached under the empty name, which is built on first use from all
        /// entries without a module filter.
        /// </summary>
        [Obsolete("Utiliser GetInstanceModule pour fonctionner en multi-modules")]
        public static PluginProxy GetInstance()
        {
            return GetInstanceModule(string.Empty);
        }

        /// <summary>
        /// The proxy is cached under the empty name whatever the module. The first call among this
        /// method, GetInstance() and GetInstanceModule(string.Empty, …) therefore fixes the module
        /// used, and later calls with another module get that same proxy.
        /// </summary>
        public static PluginProxy GetInstanceModule(string module)
        {
            lock (staticthreadlocker)
            {
                if (plugins == null)
                {
                    plugins = new Dictionary<string, PluginProxy>();
                }

                if (!plugins.ContainsKey(string.Empty))
                {
                    plugins.Add(string.Empty, new PluginProxy(string.Empty, module));
                }
            }
            // The read happens outside the lock; the entry is present because the class only adds
            // to the dictionary.
            return plugins[string.Empty];
        }

        /// <summary>
        /// Retourne le plugin identifié par <c>nomPlugin</c> dans le fichier de configuration.
        /// </summary>
        /// <param name="nomPlugin">Nom du plugin à charger</param>
        /// <returns>Le Plugin</returns>
        public static PluginProxy GetInstance(string nomPlugin)
        {
            return GetInstanceModule(nomPlugin, string.Empty);
        }

        /// <summary>
        /// The cache key is the plugin name alone, so the module passed on the first call for a
        /// name decides the proxy that later calls receive, whatever their module.
        /// </summary>
        public static PluginProxy GetInstanceModule(string nomPlugin, string module)
        {
            lock (staticthreadlocker)
            {
                if (plugins == null)
                {
                    plugins = new Dictionary<string, PluginProxy>();
                }

                if (!plugins.ContainsKey(nomPlugin))
                {
                    plugins.Add(nomPlugin, new PluginProxy(nomPlugin, module));
                }
            }
            return plugins[nomPlugin];
        }

        /// <summary>
        /// Shorthand for the UI instance stored under the empty instance name.
        /// </summary>
        public IPluginUI PluginUI
        {
            get
            {
                return GetNamedPluginUI(string.Empty);
            }
        }
        /// <summary>
        /// Returns the UI instance for key, creating it on first request. A cached instance whose
        /// control is disposed, or being disposed, is first nulled through ReinitUI and then
        /// replaced. When no UI type was found, an absent key yields null and a nulled key stays
        /// null.
        /// </summary>
        public IPluginUI GetNamedPluginUI(string key)
        {
            lock (threadlocker)
            {
                if (lstIPluginUI.ContainsKey(key) && lstIPluginUI[key]!=null)
                {
                    if ((lstIPluginUI[key] as Control).IsDisposed || (lstIPluginUI[key] as Control).Disposing)
                    {
                        ReinitUI(key);
                    }
                }
                // Covers both a key never requested and one nulled just above or by ReinitUI or
                // Reinit. The indexer branch reuses the existing key, while Add creates a new one.
                if (!lstIPluginUI.ContainsKey(key) || lstIPluginUI[key] == null)
                {

                    if (pluginUIType != null)
                    {
                        if (lstIPluginUI.ContainsKey(key))
                        {
                            // Activator.CreateInstance needs a public parameterless constructor on
                            // the found type; the new object is wrapped in a PluginUIInvoker
                            // before being cached.
                            lstIPluginUI[key] = new PluginUIInvoker(Activator.CreateInstance(pluginUIType));
                        }
                        else
                        {
                            lstIPluginUI.Add(key, new PluginUIInvoker(Activator.CreateInstance(pluginUIType)));
                        }
                    }
                }

            }

            // Checked outside the lock: returns null for a key never added, and otherwise the
            // stored value, which may itself be null.
            if (!lstIPluginUI.ContainsKey ( key))
                return null;
            return lstIPluginUI[key];
        }
        /// <summary>
        /// Calls GetNamedPluginUI twice; both calls return the same cached instance unless it is
        /// disposed between them.
        /// </summary>
        public Control PluginUIControl
        {
            get
            {
                if (GetNamedPluginUI(string.Empty) != null)
                    return GetNamedPluginUI(string.Empty) as Control;
                return null;
            }
        }
        /// <summary>
        /// Inspects only the default instance and never creates one, unlike the Plugin getter.
        /// </summary>
        public bool IsPluginInstanciated
        {
            get
            {
                return lstIPlugin.ContainsKey(string.Empty) && lstIPlugin[string.Empty] != null;
            }
        }
        /// <summary>
        /// True only when the default UI instance exists and its control is neither disposed nor
        /// disposing, so a disposed instance counts as not instantiated even while it is still
        /// cached.
        /// </summary>
        public bool IsPluginUIInstanciated
        {
            get
            {
                return 
                    lstIPluginUI.ContainsKey(string.Empty) 
                    && lstIPluginUI[string.Empty] != null
                    && !(lstIPluginUI[string.Empty] as Control).IsDisposed
                    && !(lstIPluginUI[string.Empty] as Control).Disposing;
            }
        }
        /// <summary>
        /// Reflects the type search done in the constructor, not whether an instance exists.
        /// </summary>
        public bool IsPluginFound
        {
            get { return pluginType != null; }
        }
        public bool IsPluginUIFound
        {
            get { return pluginUIType != null; }
        }
        public IPlugin Plugin
        {
            get
            {
                return GetNamedPlugin(string.Empty);
            }
        }


        /// <summary>
        /// Same lazy creation as GetNamedPluginUI but with no disposal check, so a cached plugin is
        /// reused until Reinit nulls it.
        /// </summary>
        public IPlugin GetNamedPlugin(string key)
        {
            lock (threadlocker)
            {
                if (!lstIPlugin.ContainsKey(key) || lstIPlugin[key] == null)
                {
                    if (pluginType != null)
                    {
                        if (lstIPlugin.ContainsKey(key))
                        {
                            lstIPlugin[key] = new PluginInvoker(Activator.CreateInstance(pluginType));
                        }
                        else
                        {
                            lstIPlugin.Add(key, new PluginInvoker(Activator.CreateInstance(pluginType)));
                        }

                    }
                }
            }
            if (!lstIPlugin.ContainsKey(key))
                return null;
            return lstIPlugin[key];
        }
        #endregion

        #region reinit
        public void ReinitUI()
        {
            ReinitUI(string.Empty);
        }
        /// <summary>
        /// Sets the entry to null instead of removing it, so the next GetNamedPluginUI refills the
        /// same key. The old instance is dropped from the cache, not disposed. Unknown keys are
        /// ignored. This method is also called from inside the lock in GetNamedPluginUI.
        /// </summary>
        public void ReinitUI(string key)
        {
            if (lstIPluginUI.ContainsKey(key))
            {
                lstIPluginUI[key] = null;
            }
        }
        public void Reinit()
        {
            Reinit(string.Empty);
        }
        /// <summary>
        /// Nulls both the UI entry and the plugin entry for key, so each is rebuilt on its next
        /// request.
        /// </summary>
        public void Reinit(string key)
        {
            if (lstIPluginUI.ContainsKey(key))
            {
                lstIPluginUI[key] = null;
            }
            if (lstIPlugin.ContainsKey(key))
            {
                lstIPlugin[key] = null;
            }
        }
        #endregion

        #region Preload Plugin
        /// <summary>
        /// Permet de créer au plus tôt l'IPluginUI
        /// </summary>
        public void PreloadUI()
        {
            PreloadUI(string.Empty);
        }
        /// <summary>
        /// Creates the instance outside the lock when the key is absent or its entry is null. An
        /// existing entry is reused as it is, even if it is disposed.
        /// </summary>
        public void PreloadUI(string nameOfInstance)
        {
            // When no UI type was found, nothing is created and no worker starts. Otherwise, an
            // entry that already existed is the one preloaded.
            if ((!lstIPluginUI.ContainsKey(nameOfInstance) || lstIPluginUI[nameOfInstance] == null) && IsPluginUIFound)
            { lstIPluginUI[nameOfInstance] = new PluginUIInvoker(Activator.CreateInstance(pluginUIType)); }
            else if (!IsPluginUIFound)
            { return; }

            // PrechargeDonnees runs on a thread-pool thread. AppliqueDonneesAffichage then runs in
            // RunWorkerCompleted, which BackgroundWorker raises on the synchronization context
            // current at RunWorkerAsync, such as the UI thread when called from it. Both lambdas
            // look the entry up when they run, not when this method is called.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += (sender, e) => { lstIPluginUI[nameOfInstance].PrechargeDonnees(); };
            bw.RunWorkerCompleted += (sender, e) => { lstIPluginUI[nameOfInstance].AppliqueDonneesAffichage(); };
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Matches the signature of LoadPluginUI so the method can re-invoke itself through
        /// Control.Invoke.
        /// </summary>
        delegate Control LoadPlugin(Control parent);
        /// <summary>
        /// Switches to the thread that owns ctrlParent when needed, then creates a fresh UI
        /// instance there. That instance is returned without being cached, or null is returned when
        /// no UI type was found.
        /// </summary>
        private Control LoadPluginUI(Control ctrlParent)
        {
            if (ctrlParent.InvokeRequired)
            {
                return (Control)ctrlParent.Invoke(new LoadPlugin(LoadPluginUI), ctrlParent);
            }
            else
            {
                if (pluginUIType != null)
                {
                    return new PluginUIInvoker(Activator.CreateInstance(pluginUIType));
                }
                else
                { return null; }
            }
        }
        #endregion
    }
}
