using System;
using System.Security.Cryptography;
using System.Text;

namespace BRINETRO.Interop.Domain.Configuration
{
    /// <summary>
    /// The settings of one office's connection to its software (LRA): address, user, password
    /// (kept encrypted for the current user), OAuth tokens and licence.
    /// </summary>
    public class LocalConfiguration
    {
        /// <summary>Server, folder or environment of the office software, as each connector reads it.</summary>
        public string LraUrl { get; set; }

        public string LraUserName { get; set; }

        /// <summary>The password encrypted for the current user (DPAPI), in base 64.</summary>
        public string LraEncryptedPassword { get; set; }

        /// <summary>The password in clear; setting it stores it encrypted.</summary>
        public string LraPassword
        {
            get => GetLraPassword();
            set => LraEncryptedPassword = string.IsNullOrEmpty(value) ? value
                : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        public string GetLraPassword()
        {
            if (string.IsNullOrEmpty(LraEncryptedPassword))
                return LraEncryptedPassword;
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(LraEncryptedPassword), null, DataProtectionScope.CurrentUser));
        }

        public string OauthAccessToken { get; set; }

        public string OauthRefreshToken { get; set; }

        public DateTime? OauthExpire { get; set; }

        public Licence Licence { get; set; }
    }

    /// <summary>The office's licence as the host reads it.</summary>
    public class Licence
    {
        /// <summary>Address of the Belriren authentication server.</summary>
        public string BelrirenServer { get; set; }
    }
}
