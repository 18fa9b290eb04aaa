using System.IO;

namespace Ralbenex.Common.Tools.IO
{
    /// <summary>Folder helpers (written for 048: TopadReferenciel creates its download folder).</summary>
    public static class Directories
    {
        /// <summary>Creates the folder when it does not exist; an I/O failure is thrown only when asked.</summary>
        public static void CreateDirectoryIfNotExist(string path, bool throwOnError)
        {
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch (IOException) when (!throwOnError)
            {
            }
        }
    }
}
