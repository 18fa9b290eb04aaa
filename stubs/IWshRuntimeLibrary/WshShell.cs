// Stand-in for the COM library IWshRuntimeLibrary (Windows Script Host), which no registry serves and which
// does not exist outside Windows: only the shortcut members that DesktopHelper calls. A shortcut is kept as a
// small text file (one "Name=value" line per property) instead of the binary Shell Link format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        /// <summary>Opens the shortcut at this path, with its saved properties when the file exists.</summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
            if (!File.Exists(fullName))
                return;
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(fullName, Encoding.UTF8))
            {
                int pos = line.IndexOf('=');
                if (pos > 0)
                    values[line.Substring(0, pos)] = line.Substring(pos + 1);
            }
            string value;
            TargetPath = values.TryGetValue("TargetPath", out value) ? value : string.Empty;
            Arguments = values.TryGetValue("Arguments", out value) ? value : string.Empty;
            Description = values.TryGetValue("Description", out value) ? value : string.Empty;
            WorkingDirectory = values.TryGetValue("WorkingDirectory", out value) ? value : string.Empty;
        }

        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            File.WriteAllLines(FullName, new[]
            {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "Description=" + Description,
                "WorkingDirectory=" + WorkingDirectory
            }, Encoding.UTF8);
        }
    }
}
