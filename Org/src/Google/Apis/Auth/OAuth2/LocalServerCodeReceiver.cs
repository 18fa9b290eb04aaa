/*
 * Catches the authorization redirect on a loopback port and turns its query string into an
 * OauthTokenResponse. The constructor asks the OS for a free port by binding to port 0, and
 * RedirectUri is built from that port. ReceiveCodeAsync starts an HttpListener on that address,
 * opens the browser at the given URL, answers the first request with a short HTML page and returns
 * the parsed tokens or error.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Google.Apis.Auth.OAuth2
{
    /// <summary>
    /// Receives the answer of the authentication service on a loopback address: it opens the user's browser
    /// at the authorization URL (whose redirect_uri is RedirectUri) and waits for the redirect, whose query
    /// holds the tokens (access_token, refresh_token, expires_in) or an error (error, error_description).
    /// </summary>
    public class LocalServerCodeReceiver
    {
        private const string CallbackPath = "/authorize/";
        private readonly int _port;

        public LocalServerCodeReceiver()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped right after so that
            // HttpListener can bind the same port later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
        }

        /// <summary>The loopback address the authentication service redirects to.</summary>
        public string RedirectUri => $"http://127.0.0.1:{_port}{CallbackPath}";

        public async Task<OauthTokenResponse> ReceiveCodeAsync(string url, CancellationToken taskCancellationToken)
        {
            using (var listener = new HttpListener())
            {
                // The prefix must end with "/", which CallbackPath does.
                listener.Prefixes.Add(RedirectUri);
                listener.Start();
                OpenBrowser(url);
                // Stopping the listener on cancellation makes the pending GetContextAsync throw,
                // and the filtered catch below turns that into OperationCanceledException;
                // failures without a cancellation request propagate unchanged.
                using (taskCancellationToken.Register(() => listener.Stop()))
                {
                    HttpListenerContext context;
                    try
                    {
                        // Only the first request is read; the method returns after answering it.
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (taskCancellationToken.IsCancellationRequested)
                    {
                        throw new OperationCanceledException(taskCancellationToken);
                    }
                    var query = context.Request.QueryString;
                    // A missing or non-numeric expires_in becomes 0; for example "3600" gives 3600
                    // and absent gives 0.
                    var response = new OauthTokenResponse
                    {
                        access_token = query["access_token"],
                        refresh_token = query["refresh_token"],
                        expires_in = int.TryParse(query["expires_in"], out var seconds) ? seconds : 0,
                        state = query["state"],
                        Error = query["error"],
                        ErrorDescription = query["error_description"]
                    };
                    // When the answer has neither an error nor an access token, an error is
                    // synthesized so that callers need only check Error.
                    if (string.IsNullOrEmpty(response.Error) && string.IsNullOrEmpty(response.access_token))
                    {
                        response.Error = "invalid_response";
                        response.ErrorDescription = "no token in the answer";
                    }
                    // ErrorDescription comes from the query string, so it is HTML-encoded before
                    // it is put into the page.
                    var page = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(response.Error)
                        ? "<html><body>Authentification terminée, vous pouvez fermer cette page.</body></html>"
                        : "<html><body>Authentification refusée : " + WebUtility.HtmlEncode(response.ErrorDescription) + "</body></html>");
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                    return response;
                }
            }
        }

        private static void OpenBrowser(string url)
        {
            try
            {
                // the desktop's browser: the URL itself on Windows, xdg-open elsewhere
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                else
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
            }
            catch (Exception)
            {
                // If no browser can be started, the URL is printed so the user can open it by
                // hand; ReceiveCodeAsync still waits for the redirect.
                Console.WriteLine("Ouvrez cette adresse dans un navigateur : " + url);
            }
        }
    }
}
