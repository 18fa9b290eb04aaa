using System.Net;

namespace Ralbenex.Notaires.RealSsl
{
    /// <summary>
    /// Answer of a REST call: the HTTP status and the JSON body as received.
    /// </summary>
    public class EnvelopRetourRest
    {
        public HttpStatusCode StatusCode { get; set; }

        public string FluxJson { get; set; }
    }
}
