using System.IO;
using System.Linq;
using System.Text;

namespace BRINETRO.Interop.Domain.LraInterfaces
{
    public static class FileHelper
    {
        /// <summary>A file name with every character that a file name can't hold replaced by '_'.</summary>
        public static string GetSafeFilename(string filename)
        {
            if (filename == null)
                return null;
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string(filename.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>Reads a text file that another process may hold open for writing.</summary>
        public static string ReadAllText(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
