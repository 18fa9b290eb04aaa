/*
 * Writes a MemoryStream's bytes to a file, first creating the folder through FileUtil and
 * replacing any existing file. The buffer is sized from the whole length but Read starts at the
 * current position, so the stream must be at 0 before the call.
 */
using Ralbenex.GALRONEX.Common.IO;
using System.IO;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class MemoryStreamExtensions
    {
        public static void ToFile(this MemoryStream ms, string path)
        {
            FileUtil.TryToCreateFileDirectory(path);

            using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                byte[] bytes = new byte[ms.Length];
                ms.Read(bytes, 0, (int)ms.Length);
                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
        }
    }
}
