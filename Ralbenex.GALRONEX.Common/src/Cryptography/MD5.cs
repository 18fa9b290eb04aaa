using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Ralbenex.GALRONEX.Common.Cryptography
{
    /// <summary>
    /// Classe pour le calcule du Md5
    /// </summary>
    public static class MD5
    {
        /// <summary>
        /// Calcule le md5 d'un fichier
        /// </summary>
        /// <param name="filePath">Chemin absolu du fichier pour lequel on calcule le md5</param>
        /// <returns>MD5 en hexadécimal</returns>
        public static string HashFile(string filePath)
        {
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return HashFile(stream);
            }
        }

        /// <summary>
        /// Calcule le md5 d'un stream
        /// </summary>
        /// <param name="stream">Stream du fichier pour lequel on calcule le md5</param>
        /// <returns>MD5 en hexadécimal</returns>
        public static string HashFile(FileStream stream)
        {
            var sb = new StringBuilder();
            // Rewinds the stream before and after hashing, so the caller's position is lost but
            // the stream is ready to read again. Null gives an empty string. The output is lower
            // case hex.
            if (stream != null)
            {
                //On remet à 0 la position du stream
                stream.Seek(0, SeekOrigin.Begin);
                //Crypto md5
                var md5 = System.Security.Cryptography.MD5.Create();
                //Calcul du md5 du stream
                Byte[] hash = md5.ComputeHash(stream);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                //On remet à 0 la position du stream
                stream.Seek(0, SeekOrigin.Begin);
            }
            return sb.ToString();

        }

        /// <summary>
        /// Calcul le hash d'une chaine
        /// </summary>
        ///<remarks>
        /// http://msdn.microsoft.com/fr-fr/library/s02tk69a%28v=vs.110%29.aspx
        /// </remarks>
        /// <param name="input">chaîne dont on calcule le hash</param>
        /// <returns>MD5 en hexadécimal majuscule</returns>
        public static string CalculateMD5Hash(string input)
        {
            // Calcul le MD5 hash à partir de la chaîne.
            var md5 = System.Security.Cryptography.MD5.Create();
            // Encoded as ASCII, so non-ASCII characters become '?' and different accented strings
            // can produce the same hash. The output is upper case hex, unlike HashFile.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // On créé le string (on boucle à travers les byte[] pour le mettre en suite hexadécimale)
            var sb = new StringBuilder();
            for (var i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
