using System;
using System.IO;
using System.Linq;

namespace VelveRel.Inot.Tools
{
    public static class FileUtilities
    {
        /// <summary>
        /// Built once per process: platform-invalid file and path characters plus punctuation
        /// reserved here.
        /// </summary>
        static char[] forbiddenChars;
        private const char substitue = ' ';

        static FileUtilities()
        {
            forbiddenChars = new char[] { '+', '{', '}', '(', ')', '[', ']', '*', '\'', ',', '-', '&', '\\' };
            forbiddenChars = Path.GetInvalidFileNameChars().Union(Path.GetInvalidPathChars()).Union(forbiddenChars).ToArray();
        }


        /// <summary>
        /// Returns a string with special characters replaced by a space.
        /// </summary>
        /// <param name="filename">called filename for callers convenience, but can be anything !</param>
        /// <returns></returns>
        public static string GetSafeFilename(string filename)
        {
            if (string.IsNullOrEmpty(filename)) return string.Empty;

            foreach (char chara in forbiddenChars) filename = filename.Replace(chara, substitue);
            return filename.Trim();
        }
    }
}
