// A stand-in helper for the PDFNet SDK: finds TrueType files for PDFsharp (fc-match, or a font file given by path).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Fonts;

namespace pdftron
{
    internal class FontFiles : IFontResolver
    {
        internal const string FilePrefix = "file:";
        private static readonly object _lock = new object();
        private static bool _installed;
        private static readonly Dictionary<string, string> _paths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal static void Install()
        {
            lock (_lock)
            {
                if (_installed) return;
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontFiles();
                _installed = true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string path = familyName.StartsWith(FilePrefix) ? familyName.Substring(FilePrefix.Length) : Match(familyName, isBold, isItalic);
            if (path == null) return null;
            lock (_lock) _paths[path] = path;
            return new FontResolverInfo(path);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);

        /// <summary>The TrueType file fontconfig offers for a family (Arial gives a metric-compatible face, or the default one).</summary>
        private static string Match(string family, bool bold, bool italic)
        {
            string pattern = family + (bold ? ":bold" : "") + (italic ? ":italic" : "") + ":fontformat=TrueType";
            try
            {
                var psi = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern + "\"") { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
                using (var p = Process.Start(psi))
                {
                    string file = p.StandardOutput.ReadToEnd().Trim();
                    p.WaitForExit();
                    if (File.Exists(file)) return file;
                }
            }
            catch (Exception) { }
            foreach (var dir in new[] { "/usr/share/fonts", @"C:\Windows\Fonts" })
                if (Directory.Exists(dir))
                    foreach (var f in Directory.GetFiles(dir, "*.ttf", SearchOption.AllDirectories))
                        return f;
            return null;
        }
    }
}
