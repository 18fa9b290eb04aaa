/*
 * Writes diagnostic files for one service call into a folder of its own,
 * Traces\operation\timestamp_suffix, under the local services temp path.
 */
using System;
using System.IO;
using System.Text;
using Ralbenex.GALRONEX.Common.IO;

namespace Ralbenex.GALRONEX.Services.APIRest.Component
{
    /// <summary>
    /// Traces d'un appel de service : un dossier par appel, un fichier par trace.
    /// </summary>
    public class TraceController
    {
        public TraceController(string operation)
        {
            // A millisecond timestamp plus the first six hex digits of a new GUID keep two calls
            // of one operation in the same millisecond apart; the folder is created only by the
            // first Trace.
            TraceDirectory = Path.Combine(RalbenexPath.LocalTempMicenServicesPath, "Traces", operation,
                DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6));
        }

        public string TraceDirectory { get; }

        public void Trace(string fichier, StringBuilder contenu) => Trace(fichier, contenu?.ToString());

        public void Trace(string fichier, string contenu)
        {
            // Only IO and access errors are swallowed, so a failed trace never breaks the call;
            // other exceptions, such as an invalid file name, still propagate.
            try
            {
                Directory.CreateDirectory(TraceDirectory);
                // Null content gives an empty file, and a second trace with the same name
                // overwrites the first.
                File.WriteAllText(Path.Combine(TraceDirectory, fichier), contenu ?? "");
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
