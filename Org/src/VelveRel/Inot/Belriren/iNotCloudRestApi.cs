/*
 * Obtains and renews OAuth access tokens for a REST client and reads claims from the resulting
 * JWTs. One instance keeps the current access token, its local expiry and the refresh token.
 * Before each request, every token method rewrites _baseURLRESTAPI and Authenticator, so whichever
 * call ran last leaves its values on the instance. Tokens come from the authentication server,
 * either through a redirect caught by LocalServerCodeReceiver or through a refresh call, or from
 * the per-context SSO endpoint selected through Config. EnsureRefreshToken reuses the stored token
 * until it nearly expires and otherwise renews it through the authentication server.
 */
using Microsoft.Extensions.Logging;
using RestSharp.Authenticators;
using RestSharp.Authenticators.OAuth2;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using VelveRel.Base.Rest;
using Google.Apis.Auth.OAuth2;
using Microsoft.IdentityModel.JsonWebTokens;
using System.Linq;
using System.Net.Http;
using Microsoft.IdentityModel.Tokens;

namespace VelveRel.Inot.Belriren
{
    /// <summary>
    /// Per-context settings: Context is the key under which the list constructor stores each entry,
    /// and the other values feed the SSO URLs and Basic credentials.
    /// </summary>
    public class InotCloudConfiguration
    {
        public string Context { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string SsoUrl { get; set; }
    }

    public class iNotCloudRestApi : RestHelper
    {
        /// <summary>
        /// Le dictionnaire des configuration des extranet
        /// </summary>
        Dictionary<string, InotCloudConfiguration> Contexts;

        public const string DEFAULT_AUTH_SERVER = "https://belriren.notasolutions.fr/Auth/";

        public string Context { get; set; } = "PROD";

        /// <summary>
        /// Configuration de Belriren
        /// </summary>
        private InotCloudConfiguration Config => Contexts[Context];

        public string OAuthRefreshToken { get; set; }

        private string AuthServer = DEFAULT_AUTH_SERVER;

        private string _state = string.Empty;

        private const string _Authorize = "Authorize";

        private const string _token = "Token";


        private CancellationTokenSource _cancellationTokenSource;
        private string _accessToken;
        /// <summary>
        /// MinValue means no token yet, so IsOk is false and the first EnsureRefreshToken call
        /// always renews.
        /// </summary>
        private DateTime _expireToken = DateTime.MinValue;
        

        /// <summary>
        /// Only this constructor fills Contexts, which Config and the SSO methods read; AuthServer
        /// keeps its default here.
        /// </summary>
        public iNotCloudRestApi(ILoggerFactory factory, List<InotCloudConfiguration> contexts, string defaultContext) : base(factory, DEFAULT_AUTH_SERVER)
        {
            Context = defaultContext;
            // ToDictionary throws ArgumentException when two entries share a Context and
            // ArgumentNullException when one has a null Context.
            Contexts = contexts.ToDictionary(k => k.Context);
        }

        /// <summary>
        /// Contexts stays unset here, so this form suits only the authentication-server methods
        /// that never read Config.
        /// </summary>
        public iNotCloudRestApi(ILoggerFactory factory, string authServer = DEFAULT_AUTH_SERVER, string context = "PROD") : base(factory, authServer)
        {
            AuthServer = authServer;
            Context = context;
        }


        /// <summary>
        /// Construction de l'url de base pour acceder au SSO Belriren (authentification tertiaire)
        /// </summary>
        /// <param name="state"></param>
        /// <param name="redirectUrl"></param>
        /// <returns></returns>
        public string GetRedirectUrlForGrant(string state, string redirectUrl)
        {
            // Values are interpolated without URL-encoding, so callers must pass state and
            // redirectUrl already encoded, and SsoUrl must end where the Authorize path can be
            // appended.
            return $"{Config.SsoUrl}Authorize?response_type=code&client_id={Config.ClientId}&state={state}&redirect_uri={redirectUrl}";
        }

        /// <summary>
        /// Construction de l'url de base pour obtenir un jeton jwt pour accéder au service
        /// </summary>
        /// <param name="authUrl"></param>
        /// <param name="state"></param>
        /// <param name="redirectUrl"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetRedirectUrlForMicroservice(string authUrl, string state, string redirectUrl, string context)
        {
            // Nothing is encoded here either, and authUrl must not already hold a query string,
            // since a second ? would be appended.
            return $"{authUrl}?context={context}&state={state}&redirect_uri={redirectUrl}";
        }

        public async Task<string> NewTokenFromMicroService()
        {
            // Points the helper at the authentication server and drops any credentials, because
            // this flow sends none.
            _baseURLRESTAPI = AuthServer;
            // on fait appel au serveur d'authentification belriren
            // à aucun moment, l'application n'a connaissance des identifiants de l'utilisateur.
            Authenticator = null;

            _cancellationTokenSource = new CancellationTokenSource();
            LocalServerCodeReceiver receiver = new LocalServerCodeReceiver();

            // on génère un state
            _state = Guid.NewGuid().ToString("N");

            // et on attend la réponse de l'utilisateur valide sur une redirection locale
            Google.Apis.Auth.OAuth2.OauthTokenResponse result = await receiver.ReceiveCodeAsync(GetRedirectUrlForMicroservice(AuthServer, _state, receiver.RedirectUri, Context), _cancellationTokenSource.Token);
            // An empty Error means success, so the tokens are stored and a header authenticator
            // built from the access token replaces the null one. Otherwise the error description
            // is raised as OperationCanceledException.
            if (string.IsNullOrEmpty(result.Error))
            {
                OAuthRefreshToken = result.refresh_token;
                _accessToken = result.access_token;
                // Expiry is local time: expires_in 3600 read at 10:00:00 gives 11:00:00.
                _expireToken = DateTime.Now.AddSeconds(result.expires_in);
                Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(_accessToken);

                return result.access_token;
            }
            else
            {
                throw new OperationCanceledException(result.ErrorDescription);
            }

        }

        /// <summary>
        /// Exchanges an authorization code at the SSO Token endpoint, sending the client id and
        /// secret as HTTP Basic credentials and client_id again among the parameters.
        /// </summary>
        public async Task<OAuthResponse> GetAccessTokenFromAuthorizationCode(string code, string redirect_uri)
        {
            _baseURLRESTAPI = Config.SsoUrl;
            Authenticator = new HttpBasicAuthenticator(Config.ClientId, Config.ClientSecret);

            var parameters = new Dictionary<string, string>();
            parameters.Add("client_id", Config.ClientId);
            parameters.Add("grant_type", "authorization_code");
            parameters.Add("code", code);
            parameters.Add("redirect_uri", redirect_uri);

            var response = await Post<OAuthResponse>(_token, null, null, parameters, CancellationToken.None);
            // A null response leaves the stored tokens and the Basic authenticator in place and
            // returns null instead of throwing.
            if(response != null)
            {
                OAuthRefreshToken = response.refresh_token;
                _accessToken = response.access_token;
                _expireToken = DateTime.Now.AddSeconds(response.expires_in);
                Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(_accessToken);

                return response;
            }

            return null;
        }

        /// <summary>
        /// True only with a non-empty token whose expiry is still ahead; unlike EnsureRefreshToken
        /// it has no one-second margin and never renews.
        /// </summary>
        public bool IsOk()
        {
            return !string.IsNullOrEmpty(_accessToken) && _expireToken > DateTime.Now;
        }


        /// <summary>
        /// Test et refresh le Token si nécessaire
        /// </summary>
        /// <returns></returns>
        public async Task<string> EnsureRefreshToken()
        {
            // 1 - token not expired
            if (_expireToken > DateTime.Now.AddSeconds(1))
            {
                // A token with under a second left is renewed rather than returned: with expiry
                // 10:00:00.8 and now 10:00:00, the check fails and a refresh follows.
                return _accessToken;
            }
            else
            {

                // 2 - token expired, we request a new token pair
                var newToken = await RefreshTokenFromMicroservice();
                // The renewed values replace all three stored token fields here, because
                // RefreshTokenFromMicroservice itself stores nothing.
                if (newToken != null)
                {
                    _accessToken = newToken.access_token;
                    _expireToken = DateTime.Now.AddSeconds(newToken.expires_in);
                    OAuthRefreshToken = newToken.refresh_token;

                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(_accessToken);

                    return _accessToken;
                }
                else
                {
                    // Credentials are cleared before throwing, so this instance holds no
                    // authenticator afterwards.
                    Authenticator = null;
                    throw new UnauthorizedAccessException("Accès refusé");
                }

            }
        }

        /// <summary>
        /// Sends the stored refresh token and Context to RefreshToken on AuthServer through Get
        /// with no authenticator, then returns the parsed response or null without touching the
        /// stored tokens.
        /// </summary>
        public async Task<OAuthResponse> RefreshTokenFromMicroservice()
        {
            Authenticator = null;

            _baseURLRESTAPI = AuthServer;

            var parameters = new Dictionary<string, string>();
            parameters.Add("refresh_token", OAuthRefreshToken);
            parameters.Add("context", Context.ToString());

            var response = await Get<OAuthResponse>("RefreshToken", parameters);
            if (response != null)
            {
                return response;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the aud claim as the tenant, or null when the claim is absent or the token
        /// cannot be read; errors are logged and swallowed.
        /// </summary>
        public string TenantFromToken(string token)
        {
            try
            {
                var jwtHandler = new JsonWebTokenHandler();
                // Keeps claim types as written in the token, so lookups by the raw names aud and
                // INOTACTE match.
                jwtHandler.MapInboundClaims = false;
                var myjwt = jwtHandler.ReadJsonWebToken(token);
                // ToDictionary throws when a claim type repeats, for example an aud array that
                // yields one claim per value, and the catch below turns that into null.
                var stringClaimValue = myjwt.Claims.ToDictionary(c => c.Type, c => c.Value);
                if(!stringClaimValue.TryGetValue("aud", out var inotacte))
                {
                    LogMgr.LogError("Impossible de lire le claim aud (tenant) dans le jeton");
                    return null;
                }

                return inotacte;
            }
            catch (Exception Ex)
            {
                LogMgr.LogError(Ex, "Erreur lecture jwtoken, mais une erreur est survenue lors de la lecture du tenant du jwtoken");
                return null;
            }
        }

        /// <summary>
        /// Reads the token like TenantFromToken but for the INOTACTE claim: a missing claim gives
        /// null, while a read failure gives the fallback INS.
        /// </summary>
        public string InitialesFromToken(string token)
        {
            try
            {
                // initiale de l'utilisateur
                var jwtHandler = new JsonWebTokenHandler();
                jwtHandler.MapInboundClaims = false;
                var myjwt = jwtHandler.ReadJsonWebToken(token);
                var stringClaimValue = myjwt.Claims.ToDictionary(c => c.Type, c => c.Value);
                if (!stringClaimValue.TryGetValue("INOTACTE", out var inotacte))
                {
                    LogMgr.LogError("Impossible de lire le claim INOTACTE dans le jeton");
                    return null;
                }

                return inotacte;
            }
            catch (Exception Ex)
            {
                LogMgr.LogError(Ex, "Erreur lecture jwtoken, mais une erreur est survenue lors de la lecture des initiales du jwtoken");
                return "INS";
            }
        }

        /// <summary>
        /// Performs a refresh-token grant at the SSO Token endpoint with Basic client credentials.
        /// On success it stores the new tokens and authenticator as the code exchange does; on null
        /// it keeps the old ones.
        /// </summary>
        public async Task<OAuthResponse> RefreshTokenFromBelriren()
        {
            _baseURLRESTAPI = Config.SsoUrl;

            Authenticator = new HttpBasicAuthenticator(Config.ClientId, Config.ClientSecret);

            var parameters = new Dictionary<string, string>();
            parameters.Add("client_id", Config.ClientId);
            parameters.Add("grant_type", "refresh_token");
            parameters.Add("refresh_token", OAuthRefreshToken);

            var response = await Post<OAuthResponse>(_token, null, null, parameters, CancellationToken.None);
            if (response != null)
            {
                OAuthRefreshToken = response.refresh_token;
                _accessToken = response.access_token;
                _expireToken = DateTime.Now.AddSeconds(response.expires_in);
                Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(_accessToken);

                return response;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Performs a client-credentials grant for one tenant, passed in the tenantid header. Only
        /// the access token and authenticator are updated, so the expiry and refresh token keep
        /// their earlier values.
        /// </summary>
        public async Task<OAuthResponse> AuthenticateTenant(string company)
        {
            _baseURLRESTAPI = Config.SsoUrl;
            Authenticator = new HttpBasicAuthenticator(Config.ClientId, Config.ClientSecret);

            var parameters = new Dictionary<string, string>
            {
                { "grant_type", "client_credentials" },
                { "scope", "actes.client:read" }
            };
            Headers.Add("tenantid", company);

            var response = await Post<OAuthResponse>(_token, null, null, parameters, CancellationToken.None);
            if (response != null)
            {
                _accessToken = response.access_token;
                Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(_accessToken);

                return response;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Property names match the snake_case fields of an OAuth 2.0 token response; expires_in is a
    /// count of seconds added to DateTime.Now to get the expiry.
    /// </summary>
    public class OAuthResponse
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
        public string refresh_token { get; set; }
    }
}
