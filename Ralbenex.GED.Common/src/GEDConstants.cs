/*
 * Gathers the module's settings: fixed codes and labels, properties that read named keys from
 * GlobalConf on every access (some of them writable), and helpers that build a per-library folder
 * or web path by appending a library display name to a configured root. A second group asks the
 * business plugin "GEDPluginMetier" which perimeters to manage, what label to show for them and
 * whether they are administered in the application. Those answers are cached in private static
 * fields shared by all callers. PerimetresAGerer and CodePerimetresAGerer fill each other's
 * caches, and GererLesPerimetres is derived from the codes. ForcerRechargementPerimetresAGerer
 * clears every cache so that the next read asks the plugin again.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using Ralbenex.Common.FileHandling;
using Ralbenex.Common.Plugin;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.GED.Common
{
    public sealed class GEDConstants
    {
        // Guid pour le périmètre AUCUN
        public static readonly Guid IdPerimetreAucun = new Guid(IdPerimetreAucunString); 
        #region Constantes pour le fichier de conf
        public const string XML_METADATA_DOCUMENT_NODE_NAME = "Document";
        public const string ICONS_PATH = "Images/icones/";

        public const string PWD_DISPLAY_STRING = "**********";

        public const string CodeGroupeAdministrateurs = "GEDAdministrateurs";
        public const string CodeModuleGed = "GED";
        public const string CODE_DROIT_ADMINISTRATION = "ADMINISTRATEUR_GED";

        public const string CodePerimetreAucun = "GED_AUCUN";
        public const string IdPerimetreAucunString = "BA4AF1BF-51DF-4328-A168-6D05527F0A3C";

        public const string PrefixeCodeDroitLectureSurPerimetre = "LECTURE_SUR_PERIMETRE_BIBLI_";
        public const string PrefixeCodeDroitEcritureSurPerimetre = "ECRITURE_SUR_PERIMETRE_BIBLI_";

        public const string PrefixeLibelleDroitLectureSurPerimetre = "Accès en lecture dans un périmètre donné à la bibliothèque ";
        public const string PrefixeLibelleDroitEcritureSurPerimetre = "Accès en écriture dans un périmètre donné à la bibliothèque ";

        /// <summary>
        /// Cache of the managed perimeter objects. PerimetresAGerer keeps it in step with
        /// _codePerimetresAGerer, and ForcerRechargementPerimetresAGerer resets it.
        /// </summary>
        private static StoredObjectList<Perimetre> _perimetresAGerer = null;
        /// <summary>
        /// Cache of the distinct perimeter codes, kept in the same order as _perimetresAGerer. When
        /// both caches are filled, GED_AUCUN is last or the list is empty.
        /// </summary>
        private static List<string> _codePerimetresAGerer = null;
        /// <summary>
        /// Cached plugin label. An empty value is treated like null, so it is requested again on
        /// the next read.
        /// </summary>
        private static String _libellePerimetre = null;

        /// <summary>
        /// Null means the plugin has not yet given a usable answer. True or false is kept until a
        /// forced reload.
        /// </summary>
        private static bool? _administrerLesPerimetresDansGEDonLine = null;

        public static string DbName
        {
            get { return GlobalConf.GetValue("DbName"); }
        }

        public static bool DeleteAnnexeAfterInsertion
        {
            // Only the exact string "1" enables deletion. Any other value, including "true", gives
            // false.
            get { return GlobalConf.GetValue("DeleteAnnexeAfterInsertion") == "1"; }
        }

        public static string AnnexesFolderName
        {
            get { return GlobalConf.GetValue("AnnexesFolderName"); }
        }


        public static string DbConnectionString
        {
            get { return GlobalConf.GetValue("DbConnectionString"); }
            // Writes only when the value differs from the stored one, so an unchanged assignment
            // never calls SetValue.
            set { if (value != GlobalConf.GetValue("DbConnectionString")) GlobalConf.SetValue("DbConnectionString", value); }
        }

        public static string DbRootConnectionString
        {
            get { return GlobalConf.GetValue("DbRootConnectionString"); }
            set { if (value != GlobalConf.GetValue("DbRootConnectionString")) GlobalConf.SetValue("DbRootConnectionString", value); }
        }

        public static string DefaultSecuNavConnectionString
        {
            get { return GlobalConf.GetValue("DefaultSecuNavConnectionString"); }
        }

        public static string SecuNavConnectionString
        {
            get { return GlobalConf.GetValue("SecuNavConnectionString"); }
            set { if (value != GlobalConf.GetValue("SecuNavConnectionString")) GlobalConf.SetValue("SecuNavConnectionString", value); }
        }

        public static string ProgramFilesGEDonLine
        {
            get { return GlobalConf.GetValue("ProgramFilesGEDonLine"); }
        }

        public static string InjecteurFolderRoot
        {
            get { return GlobalConf.GetValue("InjecteurFolder"); }
        }

        public static string ImagesFolderRoot
        {
            get { return GlobalConf.GetValue("ImagesFolder"); }
        }

        public static string RootVirtualWebFolderName
        {
            get
            {
                // Keeps only what follows the "{0}/" host placeholder and strips one trailing
                // slash. For example, a value ending in "{0}/GEDonLine/" gives "GEDonLine". If the
                // marker is absent, IndexOf returns -1 and the first three characters are dropped.
                string path = GlobalConf.GetValue("VirtualWebFolder");
                path = path.Substring(path.IndexOf("{0}/") + 4).Trim();
                if (path.EndsWith("/"))
                    return path.Substring(0, path.Length - 1);
                else
                    return path;
            }
        }

        public static string BacFolderPathRoot
        {
            get { return GlobalConf.GetValue("BacFolder"); }
        }

        public static string ErreurFolderPathRoot
        {
            get { return GlobalConf.GetValue("ErreursFolder"); }
        }

        public static long MinFreeDiskSpaceForAlertInBytes
        {
            // The setting is given in gigabytes; '.' is turned into the current culture's decimal
            // separator before parsing. Example: "1.5" gives 1.5*1024^3 =
            // 1610612736 bytes. The product is computed in float precision.
            get { return Convert.ToInt64(Convert.ToSingle(GlobalConf.GetValue("MinFreeDiskSpaceForAlertInGo").Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))*1024*1024*1024); }
        }

        public static int TaillePaquetSqlIndexationFichier
        {
            // A missing (null) value converts to 0. Text that is not numeric throws
            // FormatException.
            get { return Convert.ToInt32(GlobalConf.GetValue("TaillePaquetSqlIndexationFichier")); }
        }

        public static string[] SqlServerFullTextNoiseWords
        {
            get { return GlobalConf.GetMultiValues("SQLServerFullTextNoiseWords"); }
        }

        public static string BacAnnexesFolderPath
        {
            // Bac folder of the library whose display name is the annexes folder name.
            get { return BacFolderPath(GlobalConf.GetValue("AnnexesFolderName")); }
        }

        public static string VirtualWebAnnexesFolder
        {
            get { return VirtualWebFolder(GlobalConf.GetValue("AnnexesFolderName")); }
        }  

        public static string CopieTemplatesFolder
        {
            // The subfolder is appended without a separator, so ProgramFilesGEDonLine must already
            // end with one.
            get { return ProgramFilesGEDonLine + @"templates\"; }
        }

        public static string VirtualWebFolder(string nomAffichageBibli)
        {
            // The setting is a format string whose {0} is replaced by the local host name. The
            // library name and a trailing "/" are then appended.
            string path = string.Format(GlobalConf.GetValue("VirtualWebFolder"), System.Net.Dns.GetHostName());
            return path + nomAffichageBibli + "/";
        }

        public static string ErreurVirtualWebFolder(string nomAffichageBibli)
        {
            string path = string.Format(GlobalConf.GetValue("ErreurVirtualWebFolder"), System.Net.Dns.GetHostName());
            return path + nomAffichageBibli + "/";
        }

        public static string BacFolderPath(string nomAffichageBibli)
        {
            // This and the following folder helpers concatenate directly, so each configured root
            // must end with a backslash for the result to be a valid path.
            return BacFolderPathRoot + nomAffichageBibli + @"\";
        }

        public static string ErreurFolderPath(string nomAffichageBibli)
        {
            return ErreurFolderPathRoot + nomAffichageBibli + @"\";
        }

        public static string InjecteurFolder(string nomAffichageBibli)
        {
            string path = InjecteurFolderRoot;
            return path + nomAffichageBibli + @"\";
        }

        public static string ImagesFolder(string nomAffichageBibli)
        {
            string path = ImagesFolderRoot;
            return path + nomAffichageBibli + @"\";
        }
        #endregion

        #region Constantes pour les plugins
        public static string IdentiteUtilisateurConnecte
        {
            get
            {
                StringBuilder nomAffiche = new StringBuilder(Utilisateur.ObtenirUtilisateurConnecte().NomAffiche);
                // Names longer than 18 characters are cut to 18 and get "..." appended. A
                // 25-character name becomes 21 characters; a name of 18 or fewer is returned
                // unchanged.
                int length = 18;
                if (nomAffiche.Length > length)
                {
                    nomAffiche.Remove(length, nomAffiche.Length - length).Append("...");
                }
                return nomAffiche.ToString();
            }
        }

        public static string CheminSiteGedWebDav
        {
            get { return RalbenexConfManager.GetAppSetting("SiteGedWebDav"); }
        }

        public static StoredObjectList<Perimetre> PerimetresAGerer
        {
            get
            {
                try
                {
                    // The list is rebuilt when either cache is null, or when the code cache is
                    // empty but the perimeter list is not. The else branch covers the opposite
                    // case: codes are known but the perimeter list is empty, so each perimeter is
                    // reloaded from its code.
                    if (!(_codePerimetresAGerer != null && _perimetresAGerer != null)
                            || (_codePerimetresAGerer.Count != ((Collection<Perimetre>)_perimetresAGerer).Count && _codePerimetresAGerer.Count == 0))
                    {
                        _perimetresAGerer = null;

                        // If the plugin is absent or returns nothing, the perimeter cache ends up
                        // empty while the code cache stays as it was. CodePerimetresAGerer later
                        // sets the codes to an empty list, which stops further rebuilds.
                        PluginProxy pluginMetier = PluginProxy.GetInstance("GEDPluginMetier");
                        if (pluginMetier != null && pluginMetier.IsPluginFound)
                        {
                            IPlugin metier = pluginMetier.Plugin;
                            List<StringPair> resultats
                                = metier.Execute(new List<StringPair>(new StringPair[] { new StringPair("ACTION", "ListerPerimetres") }), null);

                            if (resultats != null && resultats.Count > 0)
                            {
                                // Builds a quoted SQL IN list from the plugin identifiers,
                                // doubling single quotes. Identifiers A and O'B give "'A', 'O''B'"
                                // once the trailing ", " is trimmed.
                                string codes = string.Empty;

                                StoredObjectList<Perimetre> perimetresAGlobalConfer;
                                foreach (StringPair stringPair in resultats)
                                    codes += string.Format("'{0}', ", (stringPair.Identifiant ?? string.Empty).Replace("'", "''"));
                                codes = codes.TrimEnd(new char[] { ' ', ',' });

                                perimetresAGlobalConfer = Perimetre.LoadCollection(string.Format("ID_PERIMETRE IN ({0})", codes), string.Empty);

                                // Codes are collected without duplicates, in the order the
                                // perimeters were loaded.
                                _codePerimetresAGerer = new List<string>();
                                foreach (Perimetre perimetre in perimetresAGlobalConfer)
                                    if (!_codePerimetresAGerer.Contains(perimetre.Code))
                                        _codePerimetresAGerer.Add(perimetre.Code);

                                // GED_AUCUN is forced to the end of both lists. It is added if the
                                // loaded set lacks it, and moved to the end if present.
                                if (!_codePerimetresAGerer.Contains(CodePerimetreAucun))
                                {
                                    perimetresAGlobalConfer.Add(Perimetre.LoadFromCode(CodePerimetreAucun));
                                    _codePerimetresAGerer.Add(CodePerimetreAucun);
                                }
                                else
                                {
                                    ((Collection<Perimetre>)perimetresAGlobalConfer).Remove(Perimetre.LoadFromCode(CodePerimetreAucun));
                                    perimetresAGlobalConfer.Add(Perimetre.LoadFromCode(CodePerimetreAucun));
                                    _codePerimetresAGerer.Remove(CodePerimetreAucun);
                                    _codePerimetresAGerer.Add(CodePerimetreAucun);
                                }

                                // If GED_AUCUN is the only code left, both lists are emptied, so
                                // GererLesPerimetres reports false.
                                if (_codePerimetresAGerer.Count == 1 && _codePerimetresAGerer[0] == CodePerimetreAucun)
                                {
                                    _codePerimetresAGerer.Clear();
                                    ((Collection<Perimetre>)perimetresAGlobalConfer).Clear();
                                }

                                _perimetresAGerer = perimetresAGlobalConfer;
                            }
                        }

                        if (_perimetresAGerer == null)
                            _perimetresAGerer = new StoredObjectList<Perimetre>();
                    }
                    else if (_codePerimetresAGerer != null && _codePerimetresAGerer.Count > 0 && ((Collection<Perimetre>)_perimetresAGerer).Count == 0)
                    {
                        _perimetresAGerer = new StoredObjectList<Perimetre>();
                        foreach (string code in _codePerimetresAGerer)
                            _perimetresAGerer.Add(Perimetre.LoadFromCode(code));
                    }
                }
                catch
                {
                    // Any failure during loading is swallowed. The caller gets the previous list,
                    // or an empty one if none existed.
                    if (_perimetresAGerer == null)
                        _perimetresAGerer = new StoredObjectList<Perimetre>();
                }

                return _perimetresAGerer;
            }
        }

        public static List<string> CodePerimetresAGerer
        {
            get
            {
                // Filled from PerimetresAGerer only when still null. That read may itself fill
                // this field first, in which case its result is kept.
                if (_codePerimetresAGerer == null)
                {
                    _codePerimetresAGerer = new List<string>();
                    foreach (Perimetre perimetre in PerimetresAGerer)
                    {
                        if (!_codePerimetresAGerer.Contains(perimetre.Code))
                            _codePerimetresAGerer.Add(perimetre.Code);
                    }
                }

                return _codePerimetresAGerer;
            }
        }

        public static bool GererLesPerimetres
        {
            get
            {
                // True only when at least one code is cached. After a rebuild from the plugin,
                // this means a perimeter other than GED_AUCUN was found.
                return CodePerimetresAGerer != null && CodePerimetresAGerer.Count > 0;
            }
        }

        public static string LibellePerimetre
        {
            get
            {
                try
                {
                    // Asks the plugin for its display label of "perimetre". An exception returns
                    // an empty string without caching anything, so the next read tries again.
                    if (String.IsNullOrEmpty(_libellePerimetre))
                    {
                        PluginProxy pluginMetier = PluginProxy.GetInstance("GEDPluginMetier");
                        if (pluginMetier != null && pluginMetier.IsPluginFound)
                        {
                            IPlugin metier = pluginMetier.Plugin;
                            _libellePerimetre = metier.ObtientLibelleCodeAffichage("perimetre");
                        }
                        else
                            _libellePerimetre = string.Empty;
                    }

                    return _libellePerimetre;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        public static bool AdministrerLesPerimetresDansGEDonLine
        {
            get
            {
                try
                {
                    // Only a first result whose Code is "GererPerimetreDansGEDonLine" and whose
                    // Identifiant converts to true caches true. A missing plugin, or a null or
                    // empty result, caches false. A non-matching first pair leaves the value
                    // unset, so the plugin is asked again on the next read. A conversion error,
                    // such as "yes", returns false without caching.
                    if (!_administrerLesPerimetresDansGEDonLine.HasValue)
                    {
                        PluginProxy pluginMetier = PluginProxy.GetInstance("GEDPluginMetier");
                        if (pluginMetier != null && pluginMetier.IsPluginFound)
                        {
                            IPlugin metier = pluginMetier.Plugin;
                            List<StringPair> resultats
                                = metier.Execute(new List<StringPair>(new StringPair[] { new StringPair("PARAMETRE", "GererPerimetreDansGEDonLine") }), null);

                            if (resultats != null && resultats.Count > 0)
                            {
                                if (resultats[0].Code == "GererPerimetreDansGEDonLine" && Convert.ToBoolean(resultats[0].Identifiant))
                                    _administrerLesPerimetresDansGEDonLine = true;
                            }
                            else
                                _administrerLesPerimetresDansGEDonLine = false;
                        }
                        else
                            _administrerLesPerimetresDansGEDonLine = false;
                    }

                    return _administrerLesPerimetresDansGEDonLine.GetValueOrDefault(false);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Resets every plugin-derived cache, so the next property reads query the plugin and the
        /// database again.
        /// </summary>
        public static void ForcerRechargementPerimetresAGerer()
        {
            _codePerimetresAGerer = null;
            _perimetresAGerer = null;
            _libellePerimetre = null;
            _administrerLesPerimetresDansGEDonLine = null;
        }
        #endregion
    }
}
