using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Ralbenex.Connecteur.Plugin.Core
{
    /// <summary>
    /// Plugin factory is an external tool used to hook assemblies
    /// </summary>
    [Guid("11D7AB2D-DCB4-41ce-9B26-2449040D7BBA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPluginFactory
    {
        /// <summary>
        /// Creates a plugin
        /// </summary>
        /// <returns>IPlugin instance</returns>
        [DispId(1610743808)]
        IPlugin CreatePlugin();
    }

    /// <summary>
    /// Plugin factory is an external tool used to hook assemblies
    /// </summary>
    [Guid("7A3686E5-4FEE-4b83-94E3-B35E3973ABBC")]
    [ProgId("Ralbenex_Connecteur_Plugin_Core")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPluginFactory))]
    public class PluginFactory : IPluginFactory
    {
        #region Constructor
        /// <summary>
        /// Static initialization instructions
        /// </summary>
        static PluginFactory()
        {
            // Set resolving event
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }
        #endregion

        #region Events
        /// <summary>
        /// Called only when normal probing fails; without it, plugins loaded by path could not find
        /// their dependencies sitting beside this assembly.
        /// </summary>
        static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Call from this one
            Assembly assembly = Assembly.GetExecutingAssembly();

            // Assembly de-referenced
            if (args.Name == assembly.FullName)
            {
                // A request for this very assembly is answered with the loaded copy, so a second
                // copy with distinct types is never loaded.
                return assembly;
            }

            // Try to find assembly by scanning assembly directory
            string[] files = Directory.GetFiles(Path.GetDirectoryName(assembly.Location), "*.dll");
            foreach (string file in files)
            {
                // Exact match on the file name without ".dll" against the simple name of the
                // requested assembly: the first file in directory order whose name equals it wins.
                if (string.Equals(new AssemblyName(args.Name).Name, Path.GetFileNameWithoutExtension(file), StringComparison.OrdinalIgnoreCase))
                {
                    // LoadFile loads from the exact path, outside the normal load context.
                    return System.Reflection.Assembly.LoadFile(file);
                }
            }

            // Assembly not found
            return null;
        }
        #endregion

        #region Methods from plugin factory
        /// <summary>
        /// Create a plugin
        /// </summary>
        /// <returns>created IPlugin instance</returns>
        public IPlugin CreatePlugin()
        {
            // Retrieves path from this one
            Assembly thisAssembly = Assembly.GetAssembly(typeof(PluginFactory));
            // Searches the folder this assembly sits in, not the host's working directory.
            return CreatePlugin(Path.GetDirectoryName(thisAssembly.Location));
        }

        /// <summary>
        /// Create a plugin instance
        /// </summary>
        /// <param name="a_Path">path to check for available assemblies</param>
        /// <returns>created IPlugin instance</returns>
        public IPlugin CreatePlugin(string a_Path)
        {
            // Retrieves path from this one
            Assembly thisAssembly = Assembly.GetAssembly(typeof(PluginFactory));

            // Scan all assemblies having a name functionning with the scheme XXX.Connecteur.YYY.Plugin
            // (but which are not this one)
            foreach (string file in (from file in Directory.GetFiles(a_Path, "*.dll")
                                    where file.IndexOf(".Connecteur.") >= 0 && file.IndexOf(".Plugin") >= 0
                                    select file).ToList<string>())
            {
                // Excludes this assembly itself, whose name may also match the pattern.
                if (file != thisAssembly.Location)
                {
                    // A file that is not a valid assembly throws here and stops the whole scan
                    // rather than being skipped.
                    System.Reflection.Assembly plugin = System.Reflection.Assembly.LoadFile(file);
                    if (plugin != null)
                    {
                        // Try to instanciate IPlugin object
                        Type[] types = plugin.GetTypes();
                        // GetTypes also returns interfaces and abstract types assignable to
                        // IPlugin; CreateInstance on those throws, and any plugin type needs a
                        // public parameterless constructor.
                        foreach (Type type in types)
                        {
                            // Plugin found?
                            if (typeof(IPlugin).IsAssignableFrom(type))
                            {
                                IPlugin plugunInstance = Activator.CreateInstance(type) as IPlugin;
                                if (plugunInstance != null)
                                {
                                    // The first matching type in the first matching file is
                                    // returned; file order comes from the directory listing, so
                                    // with several plugins the choice is not controlled here.
                                    return plugunInstance;
                                }
                            }
                        }
                    }
                }
            }

            // Other cases, return null
            return null;
        }
        #endregion
    }
}
