/*
 * Wraps HTTP calls to a JSON REST service rooted at one base address. GET, HEAD and POST all go
 * through Send, which resolves the relative address against the base, writes a UTF-8 JSON body
 * when data is given, and returns the status code with the body text in an EnvelopRetourRest. An
 * HTTP error status that arrives as a WebException comes back as an ordinary envelope, not an
 * exception.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Ralbenex.Notaires.RealSsl.WebServices
{
    /// <summary>
    /// Calls of the REST service of the terms of use (CGU); addresses are relative to its base address.
    /// </summary>
    public class CguHelper
    {
        private readonly Uri _urlBase;

        public CguHelper(string urlCguRestService)
        {
            _urlBase = new Uri(urlCguRestService.EndsWith("/") ? urlCguRestService : urlCguRestService + "/");
        }

        public EnvelopRetourRest CallRestServiceGet(string adress)
        {
            return Send("GET", adress, null);
        }

        public EnvelopRetourRest CallRestServiceHead(string adress)
        {
            return Send("HEAD", adress, null);
        }

        /// <summary>
        /// Sends data (JSON) and tells whether the service accepted it (2xx).
        /// </summary>
        public bool PostRestService(string adress, string data)
        {
            // Null data becomes an empty string, so a POST always gets a JSON content type and a
            // body, with length 0 in that case.
            int status = (int)Send("POST", adress, data ?? string.Empty).StatusCode;
            return status >= 200 && status < 300;
        }

        private EnvelopRetourRest Send(string method, string adress, string data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(_urlBase, adress));
            request.Method = method;
            request.Accept = "application/json";
            if (data != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(data);
                request.ContentType = "application/json";
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // A HEAD reply has no body, so FluxJson is left null instead of being read.
                return new EnvelopRetourRest { StatusCode = response.StatusCode, FluxJson = method == "HEAD" ? null : reader.ReadToEnd() };
            }
        }
    }
}
