/*
 * Turns an object into JSON and sends it as an HttpWebRequest body by way of a temporary file.
 * WriteJsonStream serializes with Newtonsoft through JsonHelper and WriteJavascriptStream with
 * JavaScriptSerializer, each into a new random file, then WriteStreamFromFile copies that file
 * into the request stream with progress; on the JSON path annex documents can be inserted first,
 * and the path of the file sent is handed back.
 */
using System;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Common.WebRequest
{
    public static class JavaScriptSerializerHelper
    {
        public enum SerializerType : int
        {
            JavaScriptSerializer,
            JSonSerializer
        }

        public static string Serialize(object obj, bool nullableObject = false)
        {
            try
            {
                // MaxJsonLength is raised to the largest int so long output does not hit the
                // serializer's default length limit.
                JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                string sRetour = serializer.Serialize(obj);

                // Unless nullableObject is set, a null result or the literal text "null" is
                // refused; these throws sit inside the try, so they also reach the caller wrapped
                // in the outer ApplicationException.
                if (!nullableObject){
                    if (sRetour == null) throw new ApplicationException("La sérialisation a retourné <null>");
                    if (sRetour.Equals("null")) throw new ApplicationException("La sérialisation a retourné 'null'");
                }

                return sRetour;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("JavaScriptSerializerHelper.Serialize() Exception", ex);
            }
        }

        public static string SerializeToString(object obj)
        {
            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                return serializer.Serialize(obj);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("WebRequest.SerializerHelper.SerializeToString() Exception", ex);
            }
        }

        public static void WriteJsonStream(HttpWebRequest request, object obj, ProgressionViewModel progression, out string contentJsonPath, SchemaEcaase schema, bool hasAnnexesActe = false, string annexesActeDocumentsPath = null)
        {
            // Set first so the out parameter is null when obj is null and nothing is sent.
            contentJsonPath = null;
            if (obj == null){
                return;
            }

            string outPath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "preparation");
            SerializeToFile(SerializerType.JSonSerializer, obj, outPath);

            // Annexes are inserted only when the flag is set and a non-blank documents path is
            // given; the controller writes a new file, and that file replaces the serialized one
            // as the file sent and reported.
            if (hasAnnexesActe && !string.IsNullOrWhiteSpace(annexesActeDocumentsPath))
            {
                string tmpPath;
                var annexesActeController = new AnnexesActeController(schema, progression);
                annexesActeController.InsererDocuments(outPath, annexesActeDocumentsPath, out tmpPath);

                outPath = tmpPath;
            }

            contentJsonPath = outPath;

            WriteStreamFromFile(request, outPath, progression);
        }

        public static void WriteJavascriptStream(HttpWebRequest request, object obj, ProgressionViewModel progression)
        {
            if (obj == null)
                return;

            string outPath = FileUtil.NewRandomFileName(RalbenexPath.LocalTempWebRequestSerializerPath, "preparation");
            SerializeToFile(SerializerType.JavaScriptSerializer, obj, outPath);
            WriteStreamFromFile(request, outPath, progression);
        }

        public static void WriteStreamFromFile(HttpWebRequest request, string inPath, ProgressionViewModel progression)
        {
            // Lecture du fichier et écriture du Stream HTTP
            using (FileStream fs = new FileStream(inPath, FileMode.Open, FileAccess.Read))
            {
                // Reads in chunks of at most 2048 bytes; an empty file gives a chunk size of 0, so
                // the first read returns 0 and nothing is written.
                int bufferSize = (int) Math.Min(fs.Length, 2048);
                fs.Seek(0, SeekOrigin.Begin);
                // ContentLength must be set before GetRequestStream is called, and it is the whole
                // file length so the declared body size matches what the loop writes.
                request.ContentLength = fs.Length;
                byte[] buffer = new byte[fs.Length];
                int numReadBytes = 0;

                // The progress bar counts bytes up to the file length and advances by each chunk
                // written.
                progression?.InitProgressBar("Téléchargement...", fs.Length, 10000);

                using (Stream outFile = request.GetRequestStream())
                {
                    do
                    {
                        numReadBytes = fs.Read(buffer, 0, bufferSize);
                        if (numReadBytes > 0)
                        {
                            outFile.Write(buffer, 0, numReadBytes);
                            Array.Clear(buffer, 0, bufferSize);
                            progression?.AddStep(numReadBytes);
                        }

                    } while (numReadBytes > 0);

                    outFile.Close();
                    fs.Close();
                    progression?.FillProgressBar();
                }
            }
        }

        private static string SerializeToFile(SerializerType serializerType, object obj, string outPath)
        {
            // JSonSerializer streams straight to the file through Newtonsoft; any other value
            // serializes to a string first and writes that string.
            switch (serializerType){
                case SerializerType.JSonSerializer:
                    JsonHelper.SerializeToFile(outPath, obj);
                    break;
                default:
                    string jsonRequest = SerializeToString(obj);
                    FileUtil.WriteFile(outPath, jsonRequest);
                    break;
            }

            return outPath;
        }
    }
}
