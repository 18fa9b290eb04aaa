/*
 * Writes application traces to an XML file kept next to the executing assembly. Each public entry
 * point builds a message text. NewTraceElement wraps that text in a Trace element stamped with the
 * date, the time and the calling method, which it finds by walking the stack. Save then inserts
 * the element at the top of one document shared by the whole process and rewrites the file. The
 * document is loaded from disk on the first save, kept in memory afterwards and trimmed to the
 * newest 1000 entries. Every entry point swallows its own exceptions, so tracing never throws to
 * the caller; overloads taking a debug flag write nothing when it is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.Evenements.Log
{
    /// <summary>
    /// Stored by name, through ToString, in the Type attribute of each entry; the exception methods
    /// pick Exception when an exception is given and Error when it is null.
    /// </summary>
    public enum TraceType
    {
        Information,
        Error,
        Exception,
        Warning
    }

    /// <summary>
    /// The class name matters: GetMethodeNames skips every stack frame whose declaring type is
    /// named Trace in order to reach the caller, so renaming this class changes which frame is
    /// recorded.
    /// </summary>
    public static class Trace
    {
        #region Constants locaux
        const string THIS_CLASSE = "Trace";
        const string NODE_ROOT = "Root";
        const string NODE_TRACE = "Trace";
        const string NODE_TYPE = "Type";
        const string NODE_MESSAGE = "Message";
        const string NODE_DATE = "Date";
        const string NODE_TIME = "Time";
        const string NODE_METHODE = "Method";
        const string NODE_CALLED_BY = "CalledBy";
        const string NODE_CLASSE = "Class";
        const string NODE_ARGUMENTS = "Arguments";

        const string NODE_STACKTRACE_FILENAME = "FileName";
        const string NODE_STACKTRACE_LINE = "LineNumber";
        const string NODE_STACKTRACE_EXCEPTION_TYPE = "Type";
        const string NODE_STACKTRACE_EXCEPTION = "Exception";
        const string NODE_STACKTRACE_EXCEPTION_MESSAGE = "Message";
        const string NODE_STACKTRACE_CALLSTACK = "CallStack";
        const string NODE_STACKTRACE_TARGETSITE = "TargetSite";
        const string NODE_STACKTRACE_SOURCE = "Source";
        #endregion

        /// <summary>
        /// Directory of the assembly containing this class, computed once at type initialisation;
        /// the trace file, with or without a module suffix, is always placed in it.
        /// </summary>
        static readonly string _location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// In-memory copy of the trace file shared by every call; it is null until the first Save
        /// calls Load, and it is also the object Save locks on.
        /// </summary>
        static XDocument _xDocument;
        static string _traceFilePath = null;

        static string TraceFilePath
        {
            get
            {
                // The path is built on the first read and cached, so the process lookup below runs
                // once and later reads return the stored value.
                if (string.IsNullOrEmpty(_traceFilePath))
                {
                    _traceFilePath = Path.Combine(_location, "Ralbenex.GALRONEX.Trace.Xml");
                    // If the process or its main module cannot be read, the exception is ignored
                    // and the default path set just above is kept.
                    try
                    {
                        // Example: a main module Tool.exe gives the name Tool, and the path then
                        // ends in Ralbenex.GALRONEX.Trace.Xml Tool.
                        string moduleName = Path.ChangeExtension(Process.GetCurrentProcess().MainModule.ModuleName, null);
                        if (!string.IsNullOrEmpty(moduleName) && !moduleName.Equals("Ralbenex.GALRONEX.SignatureUI", StringComparison.OrdinalIgnoreCase))
                        {
                            // Processes other than Ralbenex.GALRONEX.SignatureUI get their own file,
                            // so the default extension becomes ".Xml " plus the module name and
                            // separate programs do not write to the same log.
                            _traceFilePath = Path.ChangeExtension(_traceFilePath, ".Xml " + moduleName);
                        }
                    }
                    catch (Exception) { }
                }
                return _traceFilePath;
            }
        }

        #region Methodes
        /// <summary>
        /// Overloads without a debug flag pass true, so they always try to write.
        /// </summary>
        public static void TraceError(string erreurMessage)
        {
            TraceData(TraceType.Error, erreurMessage, true);
        }


        public static void TraceInformation(string information)
        {
            TraceData(TraceType.Information, information, true);
        }


        public static void TraceError(string information, bool debug)
        {
            TraceData(TraceType.Error, information, debug);
        }

        public static void TraceInformation(string information, bool debug)
        {
            TraceData(TraceType.Information, information, debug);
        }

        public static void TraceInformation(string stringFormat, string[] arguments, bool debug)
        {
            TraceData(TraceType.Information, stringFormat, arguments, debug);
        }

        public static void TraceInformation(string[] argumentsNames, string[] argumentsValues, bool debug)
        {
            TraceData(TraceType.Information, argumentsNames, argumentsValues, debug);
        }

        public static void TraceInformation(string[] argumentsNames, object[] argumentsValues, bool debug)
        {
            TraceData(TraceType.Information, argumentsNames, argumentsValues, debug);
        }

        /// <summary>
        /// Core path for a plain message: it returns at once when debug is false, otherwise it
        /// builds and saves one entry. A null information makes the XAttribute constructor throw,
        /// and that exception is swallowed here, so nothing is written.
        /// </summary>
        public static void TraceData(TraceType traceType, string information, bool debug)
        {
            if (!debug) return;
            try
            {
                Save(NewTraceElement(traceType, information));
            }
            catch { }
        }

        public static void TraceData(TraceType traceType, string stringFormat, string[] arguments, bool debug)
        {
            if (!debug) return;
            try
            {
                // A null stringFormat, or a placeholder index beyond the arguments array, makes
                // string.Format throw; the entry is then dropped silently.
                string message = string.Format(stringFormat, arguments);
                XElement element = NewTraceElement(traceType, message);
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Builds a format such as "a:{0} b:{1} " from the names, fills it with the values, trims
        /// it and turns every space into ", ". Example: names a, b with values 1, 2 give "a:1,
        /// b:2"; spaces inside a value are replaced as well. Each pair is also stored as a child of
        /// Arguments named after the argument. Every name must therefore be a valid XML name, and
        /// values needs at least as many items as names, otherwise nothing is saved.
        /// </summary>
        public static void TraceData(TraceType traceType, string[] argumentsNames, string[] argumentsValues, bool debug)
        {
            if (!debug) return;
            try
            {
                string stringFormat = string.Empty;
                int iter = 0;
                foreach (string s in argumentsNames) stringFormat += string.Concat(s, ":{", iter++, "} ");
                string message = string.Format(stringFormat, argumentsValues).Trim().Replace(" ", ", ");
                XElement element = NewTraceElement(traceType, message);
                XElement arguments = new XElement(NODE_ARGUMENTS);
                for (int i = 0; i < argumentsNames.Length; i++) arguments.Add(new XElement(argumentsNames[i], argumentsValues[i]));
                element.Add(arguments);
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Same steps as the string overload, but the values are objects. A null value gives an
        /// empty placeholder in the message and an empty element under Arguments.
        /// </summary>
        public static void TraceData(TraceType traceType, string[] argumentsNames, object[] argumentsValues, bool debug)
        {
            if (!debug) return;
            try
            {
                string stringFormat = string.Empty;
                int iter = 0;
                foreach (string s in argumentsNames) stringFormat += string.Concat(s, ":{", iter++, "} ");
                string message = string.Format(stringFormat, argumentsValues).Trim().Replace(" ", ", ");
                XElement element = NewTraceElement(traceType, message);
                XElement arguments = new XElement(NODE_ARGUMENTS);
                for (int i = 0; i < argumentsNames.Length; i++) arguments.Add(new XElement(argumentsNames[i], argumentsValues[i]));
                element.Add(arguments);
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Callable as exception.TraceException() and written without any debug check. A null
        /// exception yields an Error entry with an empty message and no Exception child, because
        /// Add ignores the null returned by GetExceptionDescription.
        /// </summary>
        public static void TraceException(this Exception exception)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                if (exception != null) sb.Append(exception.Message);

                TraceType type = TraceType.Exception;
                if (exception == null) type = TraceType.Error;
                XElement element = NewTraceElement(type, sb.ToString());
                element.Add(GetExceptionDescription(exception));
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// An exception with a message of the caller's, without an error code (037's callers).
        /// </summary>
        public static void TraceException(Exception exception, string message)
        {
            try
            {
                // The caller's message wins; a null or empty one falls back to the exception's
                // Message, and to an empty string when both are missing, so the Message attribute
                // always gets a value.
                string texte = !string.IsNullOrEmpty(message) ? message : exception?.Message ?? string.Empty;
                XElement element = NewTraceElement(exception == null ? TraceType.Error : TraceType.Exception, texte);
                element.Add(GetExceptionDescription(exception));
                Save(element);
            }
            catch { }
        }

        public static void TraceException(Exception exception, string message, Erreurs erreur)
        {
            try
            {
                // The text always starts with the error code's description and a space, followed
                // by the caller's message or, failing that, the exception's Message; with neither,
                // only the description remains.
                StringBuilder sb = new StringBuilder().Append(erreur.GetDescription()).Append(" ");
                if (!string.IsNullOrEmpty(message)) sb.Append(message);
                else if (exception != null) sb.Append(exception.Message);
                TraceType type = TraceType.Exception;
                if (exception == null) type = TraceType.Error;
                XElement element = NewTraceElement(type, sb.ToString());
                element.Add(GetExceptionDescription(exception));
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Assembles the same prefix and text as OSFErreurArgs.MessageErreurDetaille, but without
        /// the exception messages. Those go into the Exception child instead. Example: ChronoOffice
        /// 12 and MessageErreur Failed give "ChronoOffice 12 : Failed". A null osfErreur throws
        /// inside the try, so nothing is written.
        /// </summary>
        public static void TraceOSFError(OSFErreurArgs osfErreur)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrEmpty(osfErreur.ChronoOffice)) sb.Append("ChronoOffice ").Append(osfErreur.ChronoOffice).Append(" : ");
                if (!string.IsNullOrEmpty(osfErreur.ChronoMicen)) sb.Append("ChronoMicen ").Append(osfErreur.ChronoMicen).Append(" : ");
                if (osfErreur.CodeErreur != Erreurs.x0000) sb.Append(osfErreur.CodeErreur.GetDescription()).Append(" ");
                if (!string.IsNullOrEmpty(osfErreur.MessageErreur)) sb.Append(osfErreur.MessageErreur);
                TraceType type = TraceType.Exception;
                if (osfErreur.Exception == null) type = TraceType.Error;
                XElement element = NewTraceElement(type, sb.ToString());
                element.Add(GetExceptionDescription(osfErreur.Exception));
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Wraps the text produced by the ToTrace extension in an Exception element. It returns
        /// null for a null exception or when ToTrace throws; callers rely on Add ignoring null, so
        /// the entry is still saved without that detail.
        /// </summary>
        private static XElement GetExceptionDescription(Exception exception)
        {
            if (exception == null) return null;
            try
            {
                return new XElement(NODE_STACKTRACE_EXCEPTION, exception.ToTrace());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Création de la nouvelle Trace
        /// </summary>
        /// <param name="type">Type de la trace. Cf <see>
        ///     <cref>TraceType</cref>
        ///   </see>
        ///   énumération
        /// </param>
        /// <param name="information">Information à mettre dans la trace</param>
        /// <returns></returns>
        private static XElement NewTraceElement(TraceType type, string information)
        {
            string methode;
            string calledBy;
            string classe;
            // Called from inside this class, so the stack walk starts in Trace frames and moves
            // outward to the first method of another class.
            GetMethodeNames(out methode, out calledBy, out classe);

            // Date and Time are taken from the local clock and formatted with the current culture.
            XElement element = new XElement(NODE_TRACE,
                new XAttribute(NODE_TYPE, type.ToString()),
                new XAttribute(NODE_MESSAGE, information),
                new XAttribute(NODE_DATE, DateTime.Now.ToShortDateString()),
                new XAttribute(NODE_TIME, DateTime.Now.ToLongTimeString()),
                new XAttribute(NODE_CLASSE, classe),
                new XAttribute(NODE_METHODE, methode),
                new XAttribute(NODE_CALLED_BY, calledBy));

            return element;
        }

        /// <summary>
        /// Renvoie le nom de la méthode qui appelle la class Trace et le nom de la méthode appelante.
        /// </summary>
        /// <param name="methode">Méthode de trace appelée</param>
        /// <param name="calledBy">Méthode appelante</param>
        /// <param name="classe">Nom de la class appelante</param>
        private static void GetMethodeNames(out string methode, out string calledBy, out string classe)
        {
            methode = string.Empty;
            calledBy = string.Empty;
            classe = string.Empty;

            try
            {
                // Frame 0 is this method, and the loop moves outward past every frame declared in
                // a class named Trace. Example: when OSFErreurArgs.OSFError calls TraceOSFError,
                // methode is the OSFError signature, classe is the full name of OSFErreurArgs and
                // calledBy is the method that called OSFError. The last frame is never examined.
                // If no frame qualifies, or a frame has no declaring type, the outputs stay empty.
                StackTrace st = new StackTrace();
                for (int i = 0; i < st.FrameCount - 1; i++)
                {
                    // Recherche dans la pile d'appel le nom de la classe Trace et son nom de méthode
                    if (st.GetFrame(i).GetMethod().DeclaringType.Name != "Trace")
                    {
                        MethodBase mb = st.GetFrame(i).GetMethod();
                        methode = mb.ToString();
                        classe = mb.DeclaringType.FullName;

                        calledBy = string.Empty;
                        if (i < st.FrameCount - 1) calledBy = st.GetFrame(i + 1).GetMethod().ToString();
                        return;
                    }
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Upper bound on the number of Trace entries kept; Save drops the oldest ones beyond it.
        /// </summary>
        private const int _traceSize = 1000;

        /// <summary>
        /// Parses an existing file only once. If the file is missing, unreadable or not valid XML,
        /// an empty document with a Root element is used instead, and the next save overwrites the
        /// file with it.
        /// </summary>
        private static void Load()
        {
            try
            {
                if (_xDocument != null) return;
                if (File.Exists(TraceFilePath)) _xDocument = XDocument.Load(TraceFilePath);
            }
            catch { }
            if (_xDocument == null)
            {
                _xDocument = new XDocument(
                       new XDeclaration("1.0", "utf-8", null),
                       new XElement(NODE_ROOT));
            }
        }

        private static void Save(XElement element)
        {
            try
            {
                if (_xDocument == null) Load();
                if (_xDocument == null) return;
                if (_xDocument.Root == null) return;
                lock (_xDocument)
                {
                    // Inserting first keeps the newest entry at the top, so removing Last drops
                    // the oldest. Example: with 1000 entries already present, the new one is added
                    // and one old entry is removed.
                    _xDocument.Root.AddFirst(element);
                    while (_xDocument.Root.Descendants(NODE_TRACE).Count() > _traceSize) _xDocument.Root.Descendants(NODE_TRACE).Last().Remove();
                    // The whole file is rewritten on each call. If writing fails, the exception is
                    // swallowed and the entry stays in memory until the next successful save.
                    _xDocument.Save(TraceFilePath);
                }
            }
            catch { }
        }
    }
}
