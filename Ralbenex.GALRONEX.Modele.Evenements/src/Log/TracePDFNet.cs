/*
 * Writes a second, separate XML trace file, Ralbenex.GALRONEX.TracePdfNet.Xml, in the assembly
 * directory, using the same mechanism as Trace. Each message becomes a Trace element stamped with
 * the date, the time and the caller. That element is inserted at the top of an in-memory document,
 * which is loaded on the first save and rewritten to disk on each call. Unlike Trace, there is no
 * debug flag, so every call writes; the file name does not depend on the process, and up to 10000
 * entries are kept. Each method swallows its own failures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.Evenements.Log
{
    /// <summary>
    /// Stored by name in the Type attribute of each entry.
    /// </summary>
    public enum TracePDFNetType
    {
        Information,
        Error,
        Exception,
        Warning
    }

    public static class TracePDFNet
    {
        #region Constants locaux
        /// <summary>
        /// GetMethodeNames compares each frame's declaring-type name with this string, so it must
        /// equal the class name for the caller search to skip this class's own frames.
        /// </summary>
        const string THIS_CLASSE = "TracePDFNet";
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
        #endregion

        static readonly string _location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Fixed at type initialisation; every process that loads this assembly from the same
        /// directory writes to this same path.
        /// </summary>
        static readonly string TRACE_FILE = Path.Combine(_location, "Ralbenex.GALRONEX.TracePdfNet.Xml");
        /// <summary>
        /// In-memory copy of the PDF trace, separate from Trace's document; it is null until the
        /// first save and serves as the lock object.
        /// </summary>
        static XDocument _xDocument;

        #region Methodes
        /// <summary>
        /// The only public entry for a plain message; it routes to the private TraceData.
        /// </summary>
        public static void TraceInformation(string information)
        {
            TraceData(TracePDFNetType.Information, information);
        }

        private static void TraceData(TracePDFNetType traceType, string information)
        {
            try
            {
                Save(NewTraceElement(traceType, information));
            }
            catch { }
        }

        /// <summary>
        /// A null stringFormat, or a placeholder index beyond arguments, makes string.Format throw;
        /// the exception is swallowed and nothing is written.
        /// </summary>
        public static void TraceData(TracePDFNetType traceType, string stringFormat, string[] arguments)
        {
            try
            {
                string message = string.Format(stringFormat, arguments);
                XElement element = NewTraceElement(traceType, message);
                Save(element);
            }
            catch { }
        }

        /// <summary>
        /// Example: names id, page with values 7, 2 give the message "id:7, page:2" and an
        /// Arguments child holding id and page elements with those values. Every space in the
        /// filled text becomes ", ", names must be valid XML names, and values needs as many items
        /// as names.
        /// </summary>
        public static void TraceData(TracePDFNetType traceType, string[] argumentsNames, string[] argumentsValues)
        {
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
        /// Object values go through string.Format and XElement as they are; a null value leaves its
        /// placeholder and its element empty.
        /// </summary>
        public static void TraceData(TracePDFNetType traceType, string[] argumentsNames, object[] argumentsValues)
        {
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
        /// Création de la nouvelle Trace
        /// </summary>
        /// <param name="type">Type de la trace. Cf <see>
        ///     <cref>TraceType</cref>
        ///   </see>
        ///   énumération
        /// </param>
        /// <param name="information">Information à mettre dans la trace</param>
        /// <returns></returns>
        private static XElement NewTraceElement(TracePDFNetType type, string information)
        {
            string methode;
            string calledBy;
            string classe;
            // Starts the stack walk from inside this class, so the recorded caller is the first
            // method outside TracePDFNet.
            GetMethodeNames(out methode, out calledBy, out classe);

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
                // Same walk as in Trace: it stops at the first frame declared outside a class
                // named TracePDFNet, never looks at the last frame, and leaves the outputs empty
                // if it fails.
                StackTrace st = new StackTrace();
                for (int i = 0; i < st.FrameCount - 1; i++)
                {
                    // Recherche dans la pile d'appel le nom de la classe Trace et son nom de méthode
                    if (st.GetFrame(i).GetMethod().DeclaringType.Name != THIS_CLASSE)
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
        /// Parses an existing file once; if the file is missing or invalid, an empty Root document
        /// is used, and the next save replaces the file with it.
        /// </summary>
        private static void Load()
        {
            try
            {
                if (_xDocument != null) return;
                if (File.Exists(TRACE_FILE)) _xDocument = XDocument.Load(TRACE_FILE);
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
                    // The newest entry goes first, and the oldest entries are removed from the end
                    // until _traceSize remain; the whole file is then rewritten, so each save
                    // costs more as the trace grows.
                    _xDocument.Root.AddFirst(element);
                    while (_xDocument.Root.Descendants(NODE_TRACE).Count() > _traceSize) _xDocument.Root.Descendants(NODE_TRACE).Last().Remove();
                    _xDocument.Save(TRACE_FILE);
                }
            }
            catch { }
        }

        /// <summary>
        /// Cap on stored entries, ten times the one used by Trace.
        /// </summary>
        private const int _traceSize = 10000;
    }
}
