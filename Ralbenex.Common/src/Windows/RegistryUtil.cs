/*
 * Reads, writes and checks Windows registry keys, addressed either by one absolute path string or
 * by a BaseKeys root plus a subkey path. Each public overload wraps its arguments in a KeyPath,
 * which splits an absolute path into root and subkey, and passes it to a private overload of the
 * same name. The private overloads map the root to a Microsoft.Win32.Registry hive through
 * GetRegKeyFromBaseKeyEnum and open the subkey. They wrap registry errors in an Exception naming
 * the key, except IsKeyExists, which answers false. FindSubKeysContaining works from the root and
 * subkey directly.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Ralbenex.Common.Windows
{
    [Obsolete("Utiliser la classe Registry64Helper")]
    public static class RegistryUtil
    {

        /// <summary>
        /// Root hives a caller can name; absolute path roots are parsed into these member names.
        /// </summary>
        public enum BaseKeys
        {
            ClassesRoot,
            CurrentConfig,
            CurrentUser,
            DynData,
            LocalMachine,
            PerformanceData,
            Users
        }

        private class KeyPath
        {
            public BaseKeys BaseKey;
            public string SubKey;

            public KeyPath(string absoluteKey)
            {
                ExplodeAbsoluteKeyPath(absoluteKey);
            }

            public KeyPath(BaseKeys baseKey, string subKey)
            {
                this.BaseKey = baseKey;
                this.SubKey = subKey;
            }

            /// <summary>
            /// Parses an absolute path. For example, "\HKEY_CURRENT_USER\Software\App\" is trimmed
            /// to "HKEY_CURRENT_USER\Software\App" and split into three segments. The first maps to
            /// CurrentUser, and the rest are rejoined into SubKey "Software\App".
            /// </summary>
            private void ExplodeAbsoluteKeyPath(string absoluteKey)
            {
                string _absoluteKey = absoluteKey.Trim('\\');

                string[] keyPath = _absoluteKey.Split('\\');
                string appwnd = "";
                if (keyPath.Length > 0)
                {

                    //Permet d'éviter la première entre '\\' pour eclaterla suite convenablement !
                    if (keyPath[0].Length == 0)
                    {
                        appwnd = keyPath[1];
                    }
                    else
                    {
                        appwnd = keyPath[0];
                    }

                    //Remplace auto la racine absolue par les enumeration
                    string _appwnd = appwnd.ToUpper();
                    // The root segment is upper-cased and matched by prefix against the full hive
                    // names, then replaced by the enum member name. Any other text, such as
                    // "currentuser", passes through unchanged to a case-insensitive Enum.Parse,
                    // which throws ArgumentException when it names no BaseKeys member, e.g.
                    // "HKLM".
                    if (_appwnd.StartsWith("HKEY_CLASSES_ROOT"))
                    {
                        appwnd = BaseKeys.ClassesRoot.ToString();
                    }
                    else if (_appwnd.StartsWith("HKEY_CURRENT_CONFIG"))
                    {
                        appwnd = BaseKeys.CurrentConfig.ToString();
                    }
                    else if (_appwnd.StartsWith("HKEY_CURRENT_USER"))
                    {
                        appwnd = BaseKeys.CurrentUser.ToString();
                    }
                    else if (_appwnd.StartsWith("HKEY_LOCAL_MACHINE"))
                    {
                        appwnd = BaseKeys.LocalMachine.ToString();
                    }
                    else if (_appwnd.StartsWith("HKEY_USERS"))
                    {
                        appwnd = BaseKeys.Users.ToString();
                    }

                    //Tentative
                    this.BaseKey = (BaseKeys)Enum.Parse(typeof(BaseKeys), appwnd, true);

                    //On retire la base
                    int firstcut = keyPath[0].Length == 0 ? 2 : 1;
                    // Each segment after the root is appended with a leading backslash and the
                    // first one trimmed off, so a path holding only a root gives an empty SubKey.
                    string subkey = "";
                    for (int i = firstcut; i < keyPath.Length; i++)
                    {
                        subkey += "\\" + keyPath[i];
                    }
                    subkey = subkey.Trim('\\');

                    this.SubKey = subkey;
                    return;
                }
                throw new System.ArgumentException("La chaine ne contient une clé de registre valide.", "absoluteKey");
            }
        }

        public static void SetRegistryValue(string absolutekeypath, string nameValue, object keyValue)
        {
            SetRegistryValue(new KeyPath(absolutekeypath), nameValue, keyValue);
        }

        public static void SetRegistryValue(BaseKeys rootKey, string subkeyPath, string nameValue, object keyValue)
        {
            SetRegistryValue(new KeyPath(rootKey, subkeyPath), nameValue, keyValue);

        }

        public static object GetRegistryValue(string absolutekeypath, string nameValue)
        {
            return GetRegistryValue(new KeyPath(absolutekeypath), nameValue);
        }

        public static object GetRegistryValue(BaseKeys rootKey, string subkeyPath, string nameValue)
        {
            return GetRegistryValue(new KeyPath(rootKey, subkeyPath), nameValue);
        }

        /// <summary>
        /// Returns the names of direct subkeys whose lower-cased name contains the trimmed,
        /// lower-cased search text, e.g. " office " matches "MicrosoftOffice16"; an empty search
        /// text matches every subkey. Returns null, never an empty array, when the key is missing,
        /// has no subkeys or nothing matches.
        /// </summary>
        public static string[] FindSubKeysContaining(BaseKeys rootKey, string subkeyPath, string searchedKeyName)
        {

            RegistryKey key = null;
            RegistryKey basekey = GetRegKeyFromBaseKeyEnum(rootKey);
            try
            {
                key = basekey.OpenSubKey(subkeyPath, false);
                if (key == null || key.SubKeyCount == 0) return null;

                string[] subkeys = key.GetSubKeyNames();
                System.Collections.ArrayList foundkeys = new System.Collections.ArrayList();
                foreach (string sk in subkeys)
                {
                    if (sk.ToLower().IndexOf(searchedKeyName.ToLower().Trim()) > -1)
                    {
                        foundkeys.Add(sk);
                    }
                }
                if (foundkeys.Count > 0)
                {
                    return (string[])foundkeys.ToArray(typeof(string));
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exc)
            {
                if (key != null) key.Close();
                // Any failure inside the try, including a null hive from GetRegKeyFromBaseKeyEnum,
                // is rethrown wrapped with the root and subkey in the message.
                throw new Exception(string.Format("Un problème est survenu lors de la lecture de la clé '{0}' dans le registre.", rootKey.ToString() + "\\" + subkeyPath), exc);
            }
            finally
            {
                if (key != null) key.Close();
            }

        }

        public static bool IsKeyExists(RegistryUtil.BaseKeys rootKey, string subkeyPath)
        {
            return IsKeyExists(new KeyPath(rootKey, subkeyPath));
        }

        public static bool IsKeyExists(string absolutekeypath)
        {
            return IsKeyExists(new KeyPath(absolutekeypath));
        }

        /// <summary>
        /// Maps each BaseKeys member to the matching static root key of Microsoft.Win32.Registry. A
        /// value outside the enum yields null, which makes the callers' OpenSubKey fail inside
        /// their try blocks.
        /// </summary>
        private static RegistryKey GetRegKeyFromBaseKeyEnum(BaseKeys rootKey)
        {
            switch (rootKey)
            {
                case BaseKeys.ClassesRoot:
                    return Microsoft.Win32.Registry.ClassesRoot;
                case BaseKeys.CurrentConfig:
                    return Microsoft.Win32.Registry.CurrentConfig;
                case BaseKeys.CurrentUser:
                    return Microsoft.Win32.Registry.CurrentUser;
                case BaseKeys.DynData:
                    return Microsoft.Win32.Registry.DynData;
                case BaseKeys.LocalMachine:
                    return Microsoft.Win32.Registry.LocalMachine;
                case BaseKeys.PerformanceData:
                    return Microsoft.Win32.Registry.PerformanceData;
                case BaseKeys.Users:
                    return Microsoft.Win32.Registry.Users;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Opens the subkey writable; when it is missing, CreateSubKey creates it together with any
        /// missing parent keys. SetValue picks the registry type from the value's CLR type, so an
        /// int is stored as DWORD and a string as REG_SZ.
        /// </summary>
        private static void SetRegistryValue(KeyPath keyPath, string nameValue, object keyValue)
        {
            RegistryKey regkey = null;
            RegistryKey basekey = GetRegKeyFromBaseKeyEnum(keyPath.BaseKey);
            try
            {
                regkey = basekey.OpenSubKey(keyPath.SubKey, true);
                if (regkey == null)
                {
                    // La Key n'existe pas !
                    //...alors on la crée !
                    regkey = basekey.CreateSubKey(keyPath.SubKey);

                }
                regkey.SetValue(nameValue, keyValue);
                regkey.Close();

            }
            catch (Exception exc)
            {
                if (regkey != null) regkey.Close();
                throw new Exception(string.Format("Un problème est survenu lors de l'insertion de la clé '{0}' dans le registre.", keyPath.BaseKey.ToString() + "\\" + keyPath.SubKey), exc);
            }
        }

        /// <summary>
        /// Returns the stored value, or null when either the key or the named value does not exist;
        /// the opened key is closed in the finally block.
        /// </summary>
        private static object GetRegistryValue(KeyPath keyPath, string nameValue)
        {
            RegistryKey regkey = null;
            RegistryKey basekey = GetRegKeyFromBaseKeyEnum(keyPath.BaseKey);
            try
            {
                // The key is opened read-only since it is only read.
                regkey = basekey.OpenSubKey(keyPath.SubKey, false);
                if (regkey == null)
                {
                    // La Key n'existe pas !
                    return null;
                }
                return regkey.GetValue(nameValue, null);

            }
            catch (Exception exc)
            {
                if (regkey != null) regkey.Close();
                throw new Exception(string.Format("Un problème est survenu lors de la lecture de la clé '{0}' dans le registre.", keyPath.BaseKey.ToString() + "\\" + keyPath.SubKey), exc);
            }
            finally
            {
                if (regkey != null) regkey.Close();
            }
        }

        /// <summary>
        /// Opens the subkey read-only only to test it; any exception, such as denied access, is
        /// reported as false instead of being thrown.
        /// </summary>
        private static bool IsKeyExists(KeyPath keyPath)
        {
            RegistryKey key = null;
            RegistryKey basekey = GetRegKeyFromBaseKeyEnum(keyPath.BaseKey);
            try
            {
                key = basekey.OpenSubKey(keyPath.SubKey);
                return !(key == null);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (key != null) key.Close();
            }
        }

    }
}
