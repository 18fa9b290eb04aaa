namespace Google.Apis.Auth.OAuth2
{
    /// <summary>
    /// What the authentication service hands back on the local redirect: the token pair and its lifetime, or an
    /// error and its description.
    /// </summary>
    public class OauthTokenResponse
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string state { get; set; }
        public string Error { get; set; }
        public string ErrorDescription { get; set; }
    }
}
