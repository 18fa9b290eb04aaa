using System;
using System.Linq;

namespace Ralbenex.GALRONEX.Common.SacreUserParser
{
    /// <summary>
    /// The holder of a REAL key as its certificate's subject DN names it: CN is the holder's name, SN the key number,
    /// which starts with the office's 5-digit CRPCEN.
    /// </summary>
    public class SacreUserNumber
    {
        public string Nom { get; private set; }
        public string Numero { get; private set; }
        public string OrganisationUnit { get; private set; }
        /// <summary>A notary's key: the eighth character of its number is 0 (the rule CertificateHelper.IsNotaire applies to a card id).</summary>
        public bool IsNotaire => Numero != null && Numero.Length > 8 && Numero[7] == '0';
        public string Crpcen => Numero != null && Numero.Length >= 5 ? Numero.Substring(0, 5) : Numero;

        /// <summary>Reads "CN=..., OU=..., SN=..." (the order and the spaces do not matter; a null DN gives empty values).</summary>
        public static SacreUserNumber ParseDN(string dn)
        {
            var user = new SacreUserNumber();
            foreach (string part in (dn ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim().ToUpperInvariant();
                string value = part.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "CN": user.Nom = value; break;
                    case "OU": user.OrganisationUnit = value; break;
                    case "SN":
                    case "SERIALNUMBER": user.Numero = value; break;
                }
            }
            return user;
        }

        /// <summary>The département of an office from its CRPCEN: the first two digits, three overseas (97x).</summary>
        public static string GetDepartementFromCrpcen(string crpcen)
        {
            string code = (crpcen ?? string.Empty).Trim();
            int longueur = code.StartsWith("97") ? 3 : 2;
            return code.Length >= longueur ? code.Substring(0, longueur) : null;
        }

        public static string ToDN(string cn, string ou, string sn)
            => string.Join(", ", new[] { "CN=" + cn, "OU=" + ou, "SN=" + sn }.Where(p => !p.EndsWith("=")));
    }
}
