/*
 * Sends an object as a JSON HTTP request and returns the response body as text inside a
 * StringTaskResult. SendAsync drives the sequence: it logs the request to a temp file, builds the
 * request with CreateRequest (which also writes the body), checks reachability, races the response
 * against its own timeout, reads the body with DecodeReponseAsync, logs the result and closes the
 * response. Errors are not thrown to the caller; each is traced and returned as Success = false
 * with its message in Erreur.
 */
using System;
using System.Web;
using System.IO;
using System.Net;
using Ralbenex.GALRONEX.Common.WebRequest;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.TaskResults;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Evenements;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;

namespace Ralbenex.GALRONEX.WCFContract
{
    public static class WebRequestHelper
    {
        /// <summary>
        /// The timeout is in milliseconds and defaults to 2 * 60 * 1000 = 120000, two minutes; it
        /// sets the request Timeout and the delay in the race below.
        /// </summary>
        public async static Task<StringTaskResult> SendAsync(string baseAddress, string uriString, object content, string method = "POST", int timeout = 2 * 60 * 1000)
        {
            try
            {
                LogRequest(uriString, content);
                HttpWebRequest wr = CreateRequest(baseAddress, uriString, content, method, timeout);

                // Check if host is unreachable
                if (!Common.LocalMachine.LocalMachineHelper.IsLocalHostOrNetworkAvailable(wr.RequestUri))
                    throw new ApplicationException("Le réseau est indisponible.");

                Task<WebResponse> respTask = wr.GetResponseAsync();
                // HttpWebRequest.Timeout does not govern asynchronous calls, so the response task
                // is raced against Task.Delay; if the delay wins, the request is aborted and a
                // timeout WebException is thrown, which the catch below turns into a failed
                // result.
                if (await Task.WhenAny(respTask, Task.Delay(timeout)).ConfigureAwait(continueOnCapturedContext: false) != respTask)
                {
                    wr.Abort();
                    throw new WebException("The operation has timed out.", WebExceptionStatus.Timeout);
                }
                // The task has already completed here, so awaiting it only yields the response or
                // rethrows its exception, such as a WebException for an error status.
                WebResponse resp = await respTask.ConfigureAwait(continueOnCapturedContext: false);
                HttpWebResponse result = (HttpWebResponse)resp;
                StringTaskResult reponse = await DecodeReponseAsync(result);
                LogResult(uriString, reponse);
                result.Close();
                result = null;
                return reponse;
            }
            catch (WebException ex)
            {
                Log.Trace.TraceException(ex);
                string msg = ex.Message;
                // When the server sent an error response, its Uri is appended to the message,
                // which is then followed by closing that response to free its connection.
                if (ex.Response?.ResponseUri != null) msg += string.Format(" Uri:{0}", ex.Response.ResponseUri);
                ex.Response?.Close();
                return new StringTaskResult { Success = false, Erreur = msg };
            }
            catch (Exception ex)
            {
                Log.Trace.TraceException(ex);
                return new StringTaskResult { Success = false, Erreur = ex.Message };
            }
        }

        /// <summary>
        /// The file is named from the last segment of uriString, so 'svc/Get' gives Get.parameter
        /// in the temp services folder; any failure is only traced, so logging never stops the
        /// request.
        /// </summary>
        private static void LogRequest(string uriString, object content)
        {
            try
            {
                var fileNameWcf = Path.GetFileName(uriString);
                var pathFileNameWcfRequest = Path.Combine(Common.IO.RalbenexPath.LocalTempOSFServicesPath,
                    fileNameWcf + ".parameter");
                content.SerialiserToFile(pathFileNameWcfRequest);
            }
            catch (Exception ex)
            {
                Log.Trace.TraceException(ex);
            }
        }

        private static void LogResult(string uriString, StringTaskResult result)
        {
            try
            {
                var fileNameWcf = Path.GetFileName(uriString);
                var pathFileNameWcfResponse = Path.Combine(Common.IO.RalbenexPath.LocalTempOSFServicesPath,
                    fileNameWcf + ".response");

                // Log effectué sur la String !? Bouuuhhh
                if (!result.Success)
                    result.SerialiserToFile(pathFileNameWcfResponse);
                else
                    using (var sw = new StreamWriter(pathFileNameWcfResponse))
                        sw.Write(result.StringValue);
            }
            catch (Exception ex)
            {
                Log.Trace.TraceException(ex);
            }
        }

        /// <summary>
        /// just call it when you know that content is ok same time!!!
        /// </summary>
        private static StringTaskResult DecodeResponse(HttpWebResponse wr)
        {
            if (wr == null) return new StringTaskResult() { Success = false, StringValue = null };

            using (Stream responseStream = wr.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(responseStream))
                {
                    String result = reader.ReadToEnd();
                    reader.Close();
                    
                    responseStream.Close();
                    return new StringTaskResult() { Success = true, StringValue = result };
                }
            }
        }

        /// <summary>
        /// just call it when you know that content is ok same time!!!
        /// </summary>
        private static async Task<StringTaskResult> DecodeReponseAsync(HttpWebResponse wr)
        {
            // A null response gives Success = false with no value; otherwise the whole body is
            // read as one string and returned with Success = true.
            if (wr == null)
                return new StringTaskResult() { Success = false, StringValue = null };

            using (var responseStream = wr.GetResponseStream())
            {
                using (var reader = new StreamReader(responseStream))
                {
                    var result = await reader.ReadToEndAsync();
                    reader.Close();
                    responseStream.Close();
                    return new StringTaskResult() { Success = true, StringValue = result };
                }
            }
        }

        private static HttpWebRequest CreateRequest(string baseAddress, string uriString, object content, string method, int timeout = 2 * 60 * 1000)
        {
            HttpWebRequest wRequest = (HttpWebRequest)WebRequest.Create(GetFullUri(baseAddress, uriString));
            wRequest.Method = method;
            wRequest.ContentType = "application/json";
            wRequest.Method = method;
            wRequest.Timeout = timeout;
            // Each request gets its own empty CookieContainer, so no cookies carry over between
            // calls; DefaultCredentials sends the current user's credentials and a null Proxy
            // bypasses any proxy.
            wRequest.CookieContainer = new CookieContainer();
            wRequest.Credentials = CredentialCache.DefaultCredentials;
            wRequest.Proxy = null;

            // Null content throws here, and SendAsync's general catch returns it as a failed
            // result with this message.
            if (content == null) 
                throw new System.ApplicationException("WebRequestHelper : L'objet 'Content' est vide");
            if (content != null)
                // le type de la donnée varie de la string au tableau de Bytes...
                JavaScriptSerializerHelper.WriteJavascriptStream(wRequest, content, null);
            content = null;
            return wRequest;
        }

        private static string GetFullUri(string baseAddress, string uriString)
        {
            // Plain concatenation adds no separator, so '.../svc/' + 'Get' gives '.../svc/Get' and
            // one of the two parts must supply the slash.
            return baseAddress + uriString;
        }
    }
}
