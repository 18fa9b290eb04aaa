// Stand-in for the licence SOAP service (namespace http://licences.ralbenex-informatique.fr) that SecuNav's
// Service proxy calls, which can't be had. It listens on 127.0.0.1 (default http://127.0.0.1:8121/, the default of
// the Ralbenex_Common_SecuNav_fr_ralbenex_informatique_licences_Service setting) and refuses every operation
// (licence download and synchronisation, sites, credits) with a SOAP fault: it issues no licence.
//   mono LicenceService.exe [--url http://127.0.0.1:8121/]
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;

namespace LicenceService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int i = Array.IndexOf(args, "--url");
            string url = i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:8121/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Service des licences (stand-in, refuse tout) sur " + url);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Refuser(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            }
        }

        // The operation is the last part of the SOAPAction header ("http://licences.ralbenex-informatique.fr/SynchroniserLicences").
        private static void Refuser(HttpListenerContext context)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            using (StreamReader reader = new StreamReader(context.Request.InputStream)) reader.ReadToEnd();
            Console.WriteLine("Refusé : " + (operation.Length > 0 ? operation : context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath));
            string fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape("Licence refusée : le service des licences n'est pas disponible (" + operation + ").") + "</faultstring>"
                + "</soap:Fault></soap:Body></soap:Envelope>";
            byte[] body = Encoding.UTF8.GetBytes(fault);
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
