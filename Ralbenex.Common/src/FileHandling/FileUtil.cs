using System.IO;

namespace Ralbenex.Common.FileHandling
{
	/// <summary>
	/// Utilitaires de fichiers
	/// </summary>
	public static class FileUtil
	{
		/// <summary>
		/// Nom suivant d'un fichier : "nom.ext" donne "nom (1).ext", "nom (1).ext" donne "nom (2).ext"
		/// </summary>
		public static string IncrementFileName(string path)
		{
			string dossier = Path.GetDirectoryName(path);
			string nom = Path.GetFileNameWithoutExtension(path);
			string extension = Path.GetExtension(path);
			int numero = 1;
			int ouvrante = nom.LastIndexOf(" (");
			int valeur;
			if (ouvrante >= 0 && nom.EndsWith(")") && int.TryParse(nom.Substring(ouvrante + 2, nom.Length - ouvrante - 3), out valeur))
			{
				numero = valeur + 1;
				nom = nom.Substring(0, ouvrante);
			}
			return Path.Combine(dossier ?? string.Empty, nom + " (" + numero + ")" + extension);
		}
	}
}
