/*
 * Records diagnostic traces as XML elements in one in-memory document, which is loaded once from a
 * file and rewritten to that file after each addition. Newest entries go first, and the list is
 * capped at 1000. The TraceInformation and TraceData overloads do nothing unless debug is true;
 * otherwise they build a message, wrap it in NewTraceElement and hand it to Save. NewTraceElement
 * adds the type, date, time and calling class and method, found by walking the stack.
 * TraceException always records, attaching a nested description of the exception chain, and the
 * TraceData and TraceException bodies discard any error so tracing does not throw into the caller.
 */
using System;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Linq;
using Ralbenex.Connecteur.Plugin.Core;

namespace Ralbenex.Connecteur.WinNotaires.Plugin
{
	/// <summary>
	/// Gestion des traces
	/// Méthodes TraceInformation, TraceData, TraceException
	/// </summary>
	public static class Trace
	{
		#region Constantes & variabvles

		/// <summary>
		/// GetMethodeNames compares frame declaring-type names against this value to skip this
		/// class's own frames, so renaming the class without updating it would report Trace itself
		/// as the caller.
		/// </summary>
		private const string THIS_CLASSE = "Trace";

		private const string NODE_ROOT = "Root";
		private const string NODE_TRACE = "Trace";
		private const string NODE_TYPE = "Type";
		private const string NODE_MESSAGE = "Message";
		private const string NODE_DATE = "Date";
		private const string NODE_TIME = "Time";
		private const string NODE_METHODE = "Method";
		private const string NODE_CALLED_BY = "CalledBy";
		private const string NODE_CLASSE = "Class";
		private const string NODE_ARGUMENTS = "Arguments";
		private const string NODE_STACKTRACE_FILENAME = "FileName";
		private const string NODE_STACKTRACE_LINE = "LineNumber";
		private const string NODE_STACKTRACE_EXCEPTION_TYPE = "Type";
		private const string NODE_STACKTRACE_EXCEPTION = "Exception";
		private const string NODE_STACKTRACE_EXCEPTION_MESSAGE = "Message";
		private const string NODE_STACKTRACE_CALLSTACK = "CallStack";
		private const string NODE_STACKTRACE_TARGETSITE = "TargetSite";
		private const string NODE_STACKTRACE_SOURCE = "Source";

		/// <summary>
		/// Shared cache created lazily by Load and reused by every later Save; it also serves as
		/// the lock object.
		/// </summary>
		private static XDocument _xDocument;

		/// <summary>
		/// Nombre maximum de traces enregistrées
		/// </summary>
		private const int _traceSize = 1000;
		/// <summary>
		/// Relative path, so the file is read and written in the process's current working
		/// directory.
		/// </summary>
		private static string TraceFilePath
		{
			get
			{
				return "Ralbenex.ConnecteurMetier.Trace.Xml";
			}
		}
		#endregion


		#region Methodes publiques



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


		public static void TraceData(TraceType traceType, string information, bool debug)
		{
			// With debug false nothing is built or written.
			if (!debug) return;
			try
			{
				Save(NewTraceElement(traceType, information));
			}
			catch
			{
			}
		}



		public static void TraceData(TraceType traceType, string stringFormat, string[] arguments, bool debug)
		{
			if (!debug) return;
			try
			{
				string arg = stringFormat;
				object[] args = arguments;
				// If the placeholders in stringFormat need more arguments than given, Format
				// throws and the trace is silently dropped.
				string message = string.Format(arg, args);
				Save(NewTraceElement(traceType, message));
			}
			catch
			{
			}
		}



		public static void TraceData(TraceType traceType, string[] argumentsNames, string[] argumentsValues, bool debug)
		{
			if (!debug) return;
			try
			{
				// Builds one placeholder per name, e.g. names {"A","B"} give "A:{0} B:{1} ".
				string stringFormat = string.Empty;
				int i = 0;
				foreach (string arg in argumentsNames)
					stringFormat += arg + ":{" + (i++) + "} ";

				object[] arguments = argumentsValues;
				// With values {"x","y"} the text "A:x B:y " becomes "A:x, B:y"; any space inside a
				// value is also turned into ", ".
				var message = string.Format(stringFormat, arguments).Trim().Replace(" ", ", ");
				var element = NewTraceElement(traceType, message);
				var arguments2 = new XElement(NODE_ARGUMENTS);
				// Each name becomes an XML element name, so a name that is not a valid XML name,
				// or a values array shorter than the names, throws and the whole trace is dropped.
				for (int j = 0; j < argumentsNames.Length; j++)
					arguments2.Add(new XElement(argumentsNames[j], argumentsValues[j]));

				element.Add(arguments2);
				Save(element);
			}
			catch
			{
			}
		}



		public static void TraceData(TraceType traceType, string[] argumentsNames, object[] argumentsValues, bool debug)
		{
			if (!debug) return;
			try
			{
				string stringFormat = string.Empty;
				int i = 0;
				foreach (string arg in argumentsNames)
					stringFormat += arg + ":{" + (i++) + "} ";

				var message = string.Format(stringFormat, argumentsValues).Trim().Replace(" ", ", ");
				var element = NewTraceElement(traceType, message);
				var arguments = new XElement(NODE_ARGUMENTS);
				for (int j = 0; j < argumentsNames.Length; j++)
					arguments.Add(new XElement(argumentsNames[j], argumentsValues[j]));

				element.Add(arguments);
				Save(element);
			}
			catch
			{
			}
		}



		public static void TraceException(Exception exception, string message)
		{
			try
			{
				StringBuilder errorMsg = new StringBuilder();
				// When message is empty the exception's own message is used; if the exception is
				// also null this throws and nothing is recorded.
				errorMsg.Append((!string.IsNullOrEmpty(message) ? message : exception.Message));
				TraceType type = TraceType.Exception;
				// A null exception is logged as Error instead of Exception, with no description
				// element.
				if (exception == null) type = TraceType.Error;
				var element = NewTraceElement(type, errorMsg.ToString());
				element.Add(GetExceptionDescription(exception));
				Save(element);
			}
			catch
			{
			}
		}



		#endregion



		#region Methodes privées



		private static XElement GetExceptionDescription(Exception exception)
		{
			if (exception == null) return null;
			try
			{
				StackTrace exceptionStackTrace = new StackTrace(exception, true);
				XElement fileName = null;
				XElement fileLine = null;
				string exceptionMessage = exception.Message;

				if (exceptionStackTrace.FrameCount > 0)
				{
					// The last frame of an exception's stack trace is the outermost method it
					// passed through; the file name and line are only available when debug symbols
					// are present.
					fileName = new XElement(NODE_STACKTRACE_FILENAME, exceptionStackTrace.GetFrame(exceptionStackTrace.FrameCount - 1).GetFileName());
					fileLine = new XElement(NODE_STACKTRACE_LINE, exceptionStackTrace.GetFrame(exceptionStackTrace.FrameCount - 1).GetFileLineNumber());
				}
				// Recursing on InnerException nests one Exception element per inner exception; the
				// final null return is ignored by XElement.
				return new XElement(NODE_STACKTRACE_EXCEPTION, new object[] { new XElement(NODE_STACKTRACE_EXCEPTION_TYPE, exception.GetType()), new XElement(NODE_STACKTRACE_EXCEPTION_MESSAGE, exceptionMessage), fileName, fileLine, new XElement(NODE_STACKTRACE_CALLSTACK, exception.StackTrace), new XElement(NODE_STACKTRACE_TARGETSITE, exception.TargetSite), new XElement(NODE_STACKTRACE_SOURCE, exception.Source), GetExceptionDescription(exception.InnerException) });
			}
			catch
			{
				return null;
			}
		}



		private static XElement NewTraceElement(TraceType type, string information)
		{
			string methode;
			string calledBy;
			string classe;
			GetMethodeNames(out methode, out calledBy, out classe);
			return new XElement(NODE_TRACE, new object[] { new XAttribute(NODE_TYPE, type.ToString()), new XAttribute(NODE_MESSAGE, information), new XAttribute(NODE_DATE, DateTime.Now.ToShortDateString()), new XAttribute(NODE_TIME, DateTime.Now.ToLongTimeString()), new XAttribute(NODE_CLASSE, classe), new XAttribute(NODE_METHODE, methode), new XAttribute(NODE_CALLED_BY, calledBy) });
		}



		private static void GetMethodeNames(out string methode, out string calledBy, out string classe)
		{
			methode = string.Empty;
			calledBy = string.Empty;
			classe = string.Empty;
			try
			{
				var stackTrace = new StackTrace();
				// The first frame whose type is not named Trace is taken as the caller, and the
				// frame above it as calledBy; if none is found all three stay empty.
				for (int i = 0; i < stackTrace.FrameCount - 1; i++)
				{
					if (stackTrace.GetFrame(i).GetMethod().DeclaringType.Name != THIS_CLASSE)
					{
						var methodeBase = stackTrace.GetFrame(i).GetMethod();
						methode = methodeBase.ToString();
						classe = methodeBase.DeclaringType.FullName;
						calledBy = string.Empty;
						if (i < stackTrace.FrameCount - 1)
							calledBy = stackTrace.GetFrame(i + 1).GetMethod().ToString();

						return;
					}
				}
			}
			catch { }
		}



		private static void Load()
		{
			try
			{
				if (_xDocument != null)
					return;

				if (File.Exists(TraceFilePath))
					_xDocument = XDocument.Load(TraceFilePath);
			}
			catch
			{
			}
			// A missing or unreadable file yields a fresh document with an empty Root, so earlier
			// traces in a corrupt file are replaced on the next save.
			if (_xDocument == null)
				_xDocument = new XDocument(new XDeclaration("1.0", "utf-8", null),
					new object[] { new XElement(NODE_ROOT) });
		}



		/// <summary>
		/// Enregistrement de la trace
		/// </summary>
		private static void Save(XElement element)
		{
			try
			{
				if (_xDocument == null) Load();
				if (_xDocument == null) return;
				if (_xDocument.Root == null) return;

				// Locking the shared document serializes concurrent saves so adds, trims and
				// writes do not interleave.
				lock (_xDocument)
				{
					// Ajout au debut etiner le plus ancien si Supperieur à _traceSize
					_xDocument.Root.AddFirst(element);

					// Because new entries are inserted first, the last Trace element is the
					// oldest; e.g. at 1001 entries exactly one is removed.
					while (_xDocument.Root.Descendants(NODE_TRACE).Count() > _traceSize)
						_xDocument.Root.Descendants(NODE_TRACE).Last().Remove();

					// The whole file is rewritten on every saved trace.
					_xDocument.Save(TraceFilePath);
				}

			}
			catch
			{
			}
		}



		#endregion
	}
}
