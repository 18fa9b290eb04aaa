using System;
using System.Security.Cryptography;
using System.Text;

namespace Ralbenex.Common.Text
{
	/// <summary>
	/// Chiffrement symétrique AES-256 (CBC, PKCS7) de chaînes, restituées en Base64.
	/// La clé AES est le SHA-256 de la clé donnée et le vecteur d'initialisation son MD5 :
	/// un même texte chiffré avec une même clé donne donc toujours le même résultat (les clés quotidiennes en dépendent).
	/// </summary>
	public static class CryptoUtil
	{
		public static string CrypteSymetrique(string texte, byte[] cle)
		{
			using (SymmetricAlgorithm aes = CreerAlgorithme(cle))
			using (ICryptoTransform transform = aes.CreateEncryptor())
			{
				byte[] clair = Encoding.UTF8.GetBytes(texte);
				return Convert.ToBase64String(transform.TransformFinalBlock(clair, 0, clair.Length));
			}
		}

		public static string DecrytpeSymetrique(string texteCrypte, byte[] cle)
		{
			using (SymmetricAlgorithm aes = CreerAlgorithme(cle))
			using (ICryptoTransform transform = aes.CreateDecryptor())
			{
				byte[] crypte = Convert.FromBase64String(texteCrypte);
				return Encoding.UTF8.GetString(transform.TransformFinalBlock(crypte, 0, crypte.Length));
			}
		}

		private static SymmetricAlgorithm CreerAlgorithme(byte[] cle)
		{
			if (cle == null)
				throw new ArgumentNullException("cle");
			SymmetricAlgorithm aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(cle);
			using (MD5 md5 = MD5.Create())
				aes.IV = md5.ComputeHash(cle);
			return aes;
		}
	}
}
