/*
 * Reads and writes keys of a single INI file by scanning its lines in the system default encoding,
 * with no cache: each ReadString call reads the file again and each Write rewrites it whole. The
 * constructor fixes the path once through Resolve, and both methods work on that path. The static
 * ReadString only builds a throwaway reader for a single lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalsaRen.Common.IO
{
    /// <summary>
    /// Reads and writes the keys of an INI file ([SECTION] then key=value lines), as the profile
    /// API does: section and key names ignore case, a missing key gives the default. A bare file
    /// name (win.ini) is taken from the Windows folder (WINDIR), else from the current folder.
    /// </summary>
    public class IniReader
    {
        private readonly string _file;

        public IniReader(string file)
        {
            _file = Resolve(file);
        }

        private static string Resolve(string file)
        {
            // A name with any folder part, rooted or holding / or \, is kept as given; only a bare
            // name is placed. With WINDIR unset, "app.ini" becomes its full path under the current
            // folder.
            if (string.IsNullOrEmpty(file) || Path.IsPathRooted(file) || file.IndexOfAny(new[] { '/', '\\' }) >= 0)
                return file;
            string windir = Environment.GetEnvironmentVariable("WINDIR");
            return string.IsNullOrEmpty(windir) ? Path.GetFullPath(file) : Path.Combine(windir, file);
        }

        public static string ReadString(string section, string key, string defaultValue, string file)
        {
            return new IniReader(file).ReadString(section, key, defaultValue);
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            if (string.IsNullOrEmpty(_file) || !File.Exists(_file))
                return defaultValue;
            bool inSection = false;
            // The first matching key wins. If the section header appears twice, both blocks are
            // searched, because inSection is reset at every header.
            foreach (string raw in File.ReadAllLines(_file, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    inSection = line.TrimEnd(']').Substring(1).Trim().Equals(section, StringComparison.OrdinalIgnoreCase);
                else if (inSection)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim().Equals(key.Trim(), StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return defaultValue;
        }

        public bool Write(string section, string key, string value)
        {
            try
            {
                List<string> lines = File.Exists(_file) ? new List<string>(File.ReadAllLines(_file, Encoding.Default)) : new List<string>();
                // end starts past the last line, so a key for the last section is appended at the
                // file's end; otherwise it stops at the next header. With "[A]", "x=1", "[B]",
                // "y=2", Write("A","z","3") sets sectionLine 0 and end 2, giving "[A]", "x=1",
                // "z=3", "[B]", "y=2".
                int sectionLine = -1, end = lines.Count;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("["))
                    {
                        // Only the first occurrence of the section is updated; stopping at the
                        // next header keeps the new key inside that section.
                        if (sectionLine >= 0) { end = i; break; }
                        if (line.TrimEnd(']').Substring(1).Trim().Equals(section, StringComparison.OrdinalIgnoreCase))
                            sectionLine = i;
                    }
                    else if (sectionLine >= 0)
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0 && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        {
                            // The whole line is replaced, so spacing around '=' and any text after
                            // the old value are lost, and the key takes the case passed in rather
                            // than the case in the file.
                            lines[i] = key + "=" + value;
                            File.WriteAllLines(_file, lines.ToArray(), Encoding.Default);
                            return true;
                        }
                    }
                }
                // A missing section is appended at the end of the file, with the key right below
                // its header.
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
                File.WriteAllLines(_file, lines.ToArray(), Encoding.Default);
                return true;
            }
            catch (IOException)
            {
                // IO failures and access denials are the only exceptions turned into false; any
                // other exception reaches the caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
