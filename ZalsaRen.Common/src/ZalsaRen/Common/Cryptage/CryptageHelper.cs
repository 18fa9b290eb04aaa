using System;
using System.Security.Cryptography;
using System.Text;

namespace ZalsaRen.Common.Cryptage
{
    public class CryptageHelper
    {
        public static string ObtenirTimeStampCrypte()
        {
            return Crypter(ObtenirTimeStamp());
        }

        public static string ObtenirTimeStamp()
        {
            int timestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            return timestamp.ToString();
        }

        public static string CrypterAvecTimeStamp(string chaineACrypter, string separateur)
        {
            return Crypter(ObtenirTimeStamp() + separateur + chaineACrypter);
        }

        public static string Crypter(string chaineACrypter)
        {
            //Référence à la fonction de hachage
            var objSHA256 = new SHA256CryptoServiceProvider();
            //Clé de cryptage (réglage CleCryptage de l'application) en tableau de byte
            var keys = System.Text.Encoding.UTF8.GetBytes(System.Configuration.ConfigurationManager.AppSettings["CleCryptage"]);

            //La clé de cryptage doit avoir 24 octets. Ici 
            //on prend les 24 premiers octets du hash obtenu à l'aide du SHA256.
            var secure = new byte[24];
            Array.Copy(objSHA256.ComputeHash(keys), secure, 24);

            var valeurEncodee = Encoding.UTF8.GetBytes(chaineACrypter);
            var mtdsak = new TripleDESCryptoServiceProvider
            {
                Mode = CipherMode.ECB,
                Key = secure,
                Padding = PaddingMode.Zeros
            };

            var ct = mtdsak.CreateEncryptor();
            var resultat = ct.TransformFinalBlock(valeurEncodee, 0, valeurEncodee.Length);

            return Convert.ToBase64String(resultat);
        }
    }
}
