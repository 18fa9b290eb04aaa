/*
 * Parses a plugin description string into key/value pairs, stored in the dictionary the class
 * derives from, and exposes the AssemblyPath, Module, IPluginUI and IPlugin values. Parsing runs
 * once in the constructor, so format errors surface when the object is built. A string with
 * neither ';' nor '=' is taken as a bare assembly path; anything else is split into ';'-separated
 * key=value pairs. In both forms, a path containing a backslash gets its [ProgramFiles] token
 * expanded, while a name without one that does not exist as given is looked for next to the entry
 * assembly, then next to this assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Ralbenex.Common.Plugin
{
    public class PluginStringParser : Dictionary<string,string>
    {
        private static readonly char _pairSeparator = ';';
        private static readonly char _keyValueSeparator = '=';
        /// <summary>
        /// Keys are matched exactly and case-sensitively, both while parsing and through the
        /// default Dictionary comparer used by the getters.
        /// </summary>
        private static readonly string _AssemblyPathKey = "AssemblyPath";
        private static readonly string _IPluginUIKey = "IPluginUI";
        private static readonly string _IPluginKey = "IPlugin";
        private static readonly string _ModulePathKey = "Module";

        string _pluginString=string.Empty;

        public PluginStringParser(string pluginString)
        {
            // A null string makes the Contains call in AnalyserPluginString throw
            // NullReferenceException.
            _pluginString = pluginString;
            this.AnalyserPluginString();
        }

        public string PluginString { get { return _pluginString; } }
        /// <summary>
        /// Each getter returns an empty string when its key is absent, which PluginProxy treats as
        /// not configured.
        /// </summary>
        public string AssemblyPath
        {
            get
            {
                if (!ContainsKey(_AssemblyPathKey))
                { return string.Empty; }
                else
                { return this[_AssemblyPathKey]; }
            }
        }
        public string Module
        {
            get
            {
                if (!ContainsKey(_ModulePathKey))
                { return string.Empty; }
                else
                { return this[_ModulePathKey]; }
            }
        }
        public string IPluginUI
        {
            get
            {
                if (!ContainsKey(_IPluginUIKey))
                { return string.Empty; }
                else
                { return this[_IPluginUIKey]; }
            }
        }
        public string IPlugin
        {
            get
            {
                if (!ContainsKey(_IPluginKey))
                { return string.Empty; }
                else
                { return this[_IPluginKey]; }
            }
        }

        /// <summary>
        /// False when AssemblyPath is missing or empty; whether the file exists is not checked
        /// here.
        /// </summary>
        public bool Valide
        {
            get 
            { 
                return ContainsKey(_AssemblyPathKey) && 
                       !string.IsNullOrEmpty(this[_AssemblyPathKey]); 
            }
        }

        /// <summary>
        /// Analyse la chaîne de caractères qui indique les chemins des
        /// différentes parties nécessaires au fonctionnement du plugin. <br />
        /// La chaîne est sous la forme :
        /// <br /> AssemblyPath=C.\Ralbenex\Plugin\MonPlugin.dll;IPluginUI=MonSuperPluginUI;IPlugin=MonSuperPlugin 
        /// 
        /// </summary>
        private void AnalyserPluginString()
        {
            #region pour compatibilité ascendante avec la version avant Plugin External
            // Legacy form: "MonPlugin.dll" has neither separator and becomes the AssemblyPath
            // value, whereas "AssemblyPath=MonPlugin.dll" takes the pair branch.
            if (!PluginString.Contains(_pairSeparator.ToString()) && !PluginString.Contains(_keyValueSeparator.ToString()))
            {
                string assemblyCryptee = PluginString;

                //redressage du nom du fichier
                if (assemblyCryptee.Contains(@"\"))
                {
                    // Paths containing a backslash are kept as given apart from the token
                    // expansion, with no existence check.
                    assemblyCryptee = assemblyCryptee.Replace("[ProgramFiles]", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).TrimEnd('\\'));
                }
                else if (!File.Exists(assemblyCryptee))
                {
                    // For a name without a backslash that is not found from the current directory,
                    // the entry assembly's folder is tried first, then this assembly's folder. If
                    // neither folder holds the file, the name is kept unchanged.
                    string MyEntryPath = "";
                    if (Assembly.GetEntryAssembly() != null)
                    { MyEntryPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location); }
                    string MyExecutingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                    if (!string.IsNullOrEmpty(MyEntryPath) && File.Exists((Path.Combine(MyEntryPath, assemblyCryptee))))
                    {
                        assemblyCryptee = Path.Combine(MyEntryPath, assemblyCryptee);
                    }
                    else if (File.Exists((Path.Combine(MyExecutingPath, assemblyCryptee))))
                    {
                        assemblyCryptee = Path.Combine(MyExecutingPath, assemblyCryptee);
                    }

                }


                Add(_AssemblyPathKey, assemblyCryptee);

            //Fin compatibilité ascendante
            }
            else
            {
                #endregion

                string pluginStringCryptee = PluginString;
                // Empty segments, such as one left by a trailing ';', are skipped. The value is
                // everything after the first '=', so it may itself contain '='. A segment without
                // '=' throws, and a repeated key makes Dictionary.Add throw.
                foreach (string stringInfo in pluginStringCryptee.Split(_pairSeparator))
                {
                    string pair = stringInfo.Trim();
                    if (!string.IsNullOrEmpty(pair))
                    {
                        int indexOfseparator = pair.IndexOf(_keyValueSeparator);
                        if (indexOfseparator == -1)
                        {
                            throw new Exception("La chaine de plugin contient une paire clé-valeur invalide.");
                        }

                        //Redressage de AssembyPath
                        if (pair.Substring(0, indexOfseparator).Trim() == _AssemblyPathKey)
                        {
                            // Only AssemblyPath is resolved, with the same rules as the legacy
                            // form.
                            string valueAssembly = pair.Substring(indexOfseparator + 1).Trim();

                            //redressage du nom du fichier
                            if (valueAssembly.Contains(@"\"))
                            {
                                valueAssembly = valueAssembly.Replace("[ProgramFiles]", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).TrimEnd('\\'));
                            }
                            else if (!File.Exists(valueAssembly))
                            {
                                string MyEntryPath = "";
                                if (Assembly.GetEntryAssembly() != null)
                                { MyEntryPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location); }
                                string MyExecutingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                                if (!string.IsNullOrEmpty(MyEntryPath) && File.Exists((Path.Combine(MyEntryPath, valueAssembly))))
                                {
                                    valueAssembly = Path.Combine(MyEntryPath, valueAssembly);
                                }
                                else if (File.Exists((Path.Combine(MyExecutingPath, valueAssembly))))
                                {
                                    valueAssembly = Path.Combine(MyExecutingPath, valueAssembly);
                                }

                            }
                            Add(pair.Substring(0, indexOfseparator).Trim(), valueAssembly);
                        }
                        else
                        {
                            // Other values, including keys that no getter reads, are stored
                            // trimmed but otherwise unchanged.
                            Add(pair.Substring(0, indexOfseparator).Trim(), pair.Substring(indexOfseparator + 1).Trim());
                        }
                    }
                }
            }
        }
    }
}
