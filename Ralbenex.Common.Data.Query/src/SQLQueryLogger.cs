/*
 * Logs SQL text to the debug output and, when IsLoggingEnabled is set, appends it to sql.log. The
 * file name is relative, so it resolves against the process's current directory. Each WriteLine
 * opens the file, writes one line and closes it again, and all file errors are swallowed.
 * WriteCallingMethodInfo adds an "at:" line naming the first method on the call stack that belongs
 * to a given type.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Fournit un système de logging pour les requêtes SQL
    /// le fichier de trace sql.log est écrit dans le répertoire courant
    /// </summary>
    public class SQLQueryLogger
    {
        

        private const string logFileName = "sql.log";

        /// <summary>
        /// Process-wide switch shared by every caller; off by default.
        /// </summary>
        private static bool _sqlLoggingValue = false;



        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi, SetLastError = false)]
        private static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, [In, Out] char[] lpReturnedString, int nSize, string lpFileName);





        public static bool IsLoggingEnabled
        {
            get { return _sqlLoggingValue; }
            set { _sqlLoggingValue = value; }
        }

        /// <summary>
        /// Supprime le fichier sql.log
        /// </summary>
        public static void ClearLog()
        {
            try
            {
                if (File.Exists(logFileName)) File.Delete(logFileName);
            }
            catch
            {
                // nothing to do here
            }
        }

        /// <summary>
        /// Creates the file when it is missing and otherwise opens it for appending. It returns
        /// null on any error, which WriteLine checks.
        /// </summary>
        private static StreamWriter GetLogFile()
        {
            try
            {
                if (!File.Exists(logFileName))
                {
                    return File.CreateText(logFileName);
                }
                return File.AppendText(logFileName);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Recherche dans la pile d'appel le nom de la méthode sous laquelle s'exécute la requête
        /// </summary>
        private static string FindCallingMethodName(Type tp)
        {
            // Returns null when logging is off, so no stack walk happens then.
            if (!SQLQueryLogger.IsLoggingEnabled) return null;

            string query = string.Empty;
            StackTrace tr = new StackTrace();
            StackFrame[] frames = tr.GetFrames();
            // Frames run from the innermost call outwards, so the first match is the nearest
            // method of tp; the result stays "" when none matches.
            foreach(StackFrame f in frames)
            {
                MethodBase mb = f.GetMethod();
                if (mb.DeclaringType.FullName == tp.FullName)
                {
                    query = tp.FullName + "." + mb.Name + "()";
                    break;
                }
            }

            return query;
        }

        internal static void WriteCallingMethodInfo(Type tp)
        {
            string s = FindCallingMethodName(tp);
            if (!string.IsNullOrEmpty(s))
                SQLQueryLogger.WriteLine("at:" + s);
        }

        internal static void WriteLine(string message)
        {
            // The debug output is written whatever the switch says; only the file depends on it.
            System.Diagnostics.Debug.WriteLine(message);

            // on écrit aussi dans la log
            if (SQLQueryLogger.IsLoggingEnabled)
            {
                try
                {
                    using (StreamWriter w = SQLQueryLogger.GetLogFile())
                    {

                        // Empty messages and a file that could not be opened are skipped without
                        // error.
                        if (w != null && !string.IsNullOrEmpty(message))
                        {
                            w.WriteLine(message);
                            w.Flush();
                            w.Close();
                        }
                    }
                }
                catch
                {
                    // rien du tout
                }
            }


        }

    }
}
