using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace ZalsaRen.Common.IO
{
    /// <summary>
    /// File name helpers.
    /// </summary>
    public static class Files
    {
        /// <summary>
        /// Adds the trailing directory separator a folder path lacks; an empty path stays empty.
        /// </summary>
        /// <summary>True when the lock file in folder is held open by another run.</summary>
        public static bool IsFileLocked(string folder, string fileName)
        {
            string path = Path.Combine(folder ?? string.Empty, fileName);
            if (!File.Exists(path))
                return false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>Creates and holds the lock file in folder, shared with nobody, until UnLockFile.</summary>
        public static FileStream LockFile(string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            return new FileStream(Path.Combine(folder, fileName), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
        }

        /// <summary>Releases a lock file taken by LockFile; null is ignored.</summary>
        public static void UnLockFile(FileStream lockFile)
        {
            if (lockFile != null)
                lockFile.Dispose();
        }

        public static string AddBS(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;
            char last = path[path.Length - 1];
            if (last == '\\' || last == '/')
                return path;
            return path + (path.IndexOf('/') >= 0 && path.IndexOf('\\') < 0 ? "/" : "\\");
        }

        /// <summary>
        /// Writes a flux (text, UTF-8) to the file and returns its path.
        /// </summary>
        public static string SaveFlux(string flux, string fileName)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            File.WriteAllText(fileName, flux ?? string.Empty, Encoding.UTF8);
            return fileName;
        }

        /// <summary>
        /// Writes an HTML flux to a new .mht file of the folder and returns its path.
        /// </summary>
        public static string SaveFluxHtmlAsMht(string fluxHtml, string directory)
        {
            return SaveFlux(fluxHtml, Path.Combine(directory, Path.ChangeExtension(Path.GetRandomFileName(), "mht")));
        }

        /// <summary>
        /// Deletes the files of the folder that match the pattern; a missing folder is left alone.
        /// </summary>
        public static void DeleteFilesInDirectory(string directory, string searchPattern)
        {
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
                return;
            foreach (string file in Directory.GetFiles(directory, searchPattern))
                File.Delete(file);
        }

        public static void DeleteAllFilesInDirectory(string directory)
        {
            DeleteFilesInDirectory(directory, "*");
        }

        /// <summary>
        /// Writes the bytes to the file and returns its path.
        /// </summary>
        public static string StreamFileToFile(byte[] bytes, string fileName)
        {
            File.WriteAllBytes(fileName, bytes ?? new byte[0]);
            return fileName;
        }

        /// <summary>
        /// The bytes of the file, which is deleted afterwards when asked.
        /// </summary>
        public static byte[] StreamFile(string fileName, bool deleteOriginalFile)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            if (deleteOriginalFile)
                File.Delete(fileName);
            return bytes;
        }
    }
}

namespace ZalsaRen.Common
{
    /// <summary>
    /// String helpers of the deed texts.
    /// </summary>
    public static class strings
    {
        /// <summary>The text with every occurrence of one string replaced by another (an empty search changes nothing).</summary>
        public static string StrTran(string text, string search, string replacement)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(search))
                return text ?? string.Empty;
            return text.Replace(search, replacement ?? string.Empty);
        }

        /// <summary>
        /// A telephone number as the 2005 flux takes it: its ten digits ("+33 1 23 45 67 89" gives "0123456789"); a
        /// longer number keeps its first ten digits.
        /// </summary>
        public static string VerifPhone10(string phone)
        {
            string digits = new string((phone ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digits.Length == 11 && digits.StartsWith("33"))
                digits = "0" + digits.Substring(2);
            return digits.Length > 10 ? digits.Substring(0, 10) : digits;
        }

        /// <summary>The text with the HTML special characters escaped.</summary>
        public static string HtmlEncode(string text)
        {
            return System.Net.WebUtility.HtmlEncode(text ?? string.Empty);
        }

        /// <summary>The text with the characters a file name can't hold replaced by '_'.</summary>
        public static string ToValidFileName(this string text)
        {
            foreach (char c in System.IO.Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }))
                text = (text ?? string.Empty).Replace(c, '_');
            return text;
        }

        /// <summary>The base64 form of the UTF-8 bytes of the text (null gives empty).</summary>
        public static string EncodeBase64(string text)
        {
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        /// <summary>FoxPro AT(): the 1-based position of the n-th occurrence of search in text, 0 when absent.</summary>
        public static int At(string search, string text, int occurrence)
        {
            if (string.IsNullOrEmpty(search) || text == null || occurrence < 1)
                return 0;
            int pos = -1;
            for (int i = 0; i < occurrence; i++)
            {
                pos = text.IndexOf(search, pos + 1, System.StringComparison.Ordinal);
                if (pos < 0)
                    return 0;
            }
            return pos + 1;
        }

        /// <summary>
        /// The UTF-8 text that the base64 string holds; null when it is not base64.
        /// </summary>
        public static string DecodeBase64(string base64)
        {
            try
            {
                return System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(base64 ?? string.Empty));
            }
            catch (System.FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Equal strings once trimmed, case ignored; null counts as empty.
        /// </summary>
        public static bool CaseInsensitiveComparer(string a, string b)
        {
            return string.Equals((a ?? string.Empty).Trim(), (b ?? string.Empty).Trim(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// First letter upper case, the rest as is.
        /// </summary>
        public static string Capitalize(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;
            return char.ToUpper(s[0]) + s.Substring(1);
        }

        /// <summary>
        /// Each word (after a space, a hyphen or an apostrophe) starts upper case, the rest lower case.
        /// </summary>
        /// <summary>
        /// A file size in bytes as a reader-friendly text: "512 octets", "1,5 Ko", "2,3 Mo".
        /// </summary>
        public static string GetTailleLibelleConvivial(long taille)
        {
            if (taille < 1024)
                return taille + " octets";
            if (taille < 1024 * 1024)
                return (taille / 1024m).ToString("0.#", CultureInfo.GetCultureInfo("fr-FR")) + " Ko";
            return (taille / (1024m * 1024m)).ToString("0.#", CultureInfo.GetCultureInfo("fr-FR")) + " Mo";
        }

        public static string Proper(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;
            StringBuilder sb = new StringBuilder(s.Length);
            bool start = true;
            foreach (char c in s)
            {
                sb.Append(start ? char.ToUpper(c) : char.ToLower(c));
                start = c == ' ' || c == '-' || c == '\'';
            }
            return sb.ToString();
        }

        /// <summary>
        /// The FoxPro literal of a boolean.
        /// </summary>
        public static string BoolToString(bool value)
        {
            return value ? ".T." : ".F.";
        }
    }
}

namespace ZalsaRen.Common.Xml
{
    /// <summary>
    /// XML (de)serialisation of an object with XmlSerializer.
    /// </summary>
    public static class XmlSerialization
    {
        /// <summary>
        /// The same XML with every namespace taken off: elements and attributes keep their local names, the xmlns
        /// declarations go.
        /// </summary>
        public static string RemoveNamespaces(this string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return xml;
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(xml);
            foreach (System.Xml.Linq.XElement element in root.DescendantsAndSelf())
            {
                element.Name = element.Name.LocalName;
                var attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration)
                    .Select(a => new System.Xml.Linq.XAttribute(a.Name.LocalName, a.Value)).ToList();
                element.ReplaceAttributes(attributes);
            }
            return root.ToString();
        }

        public static string ToXmlString(this object value)
        {
            return ToXmlString(value, Encoding.UTF8);
        }

        /// <summary>
        /// The same XML with its root element renamed from the XML root name of one type to that of another, so that
        /// it deserialises as the other type (e.g. a DepotActeVente read back as an ActeVente). Another root is left as is.
        /// </summary>
        public static string ChangeType(this string xml, Type from, Type to)
        {
            if (string.IsNullOrEmpty(xml))
                return xml;
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(xml);
            if (root.Name.LocalName == XmlRootName(from))
                root.Name = root.Name.Namespace + XmlRootName(to);
            return root.ToString();
        }

        private static string XmlRootName(Type type)
        {
            var rootAttribute = (XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(XmlRootAttribute));
            if (rootAttribute != null && !string.IsNullOrEmpty(rootAttribute.ElementName))
                return rootAttribute.ElementName;
            var typeAttribute = (XmlTypeAttribute)Attribute.GetCustomAttribute(type, typeof(XmlTypeAttribute));
            return typeAttribute != null && !string.IsNullOrEmpty(typeAttribute.TypeName) ? typeAttribute.TypeName : type.Name;
        }

        public static string ToXmlString(object value, Encoding encoding)
        {
            if (value == null)
                return null;
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = encoding, Indent = true }))
                    serializer.Serialize(writer, value);
                return encoding.GetString(ms.ToArray()).TrimStart('\uFEFF');
            }
        }

        /// <summary>
        /// With ignoreErrors, a null or unreadable text gives the type's default instead of an exception.
        /// </summary>
        public static T LoadFromString<T>(string content, bool ignoreErrors)
        {
            try
            {
                if (string.IsNullOrEmpty(content))
                    return default(T);
                // The document's own root element is taken, whatever name the type gives its root
                // (an exchange file may rename it).
                string root;
                using (XmlReader xr = XmlReader.Create(new StringReader(content)))
                {
                    xr.MoveToContent();
                    root = xr.LocalName;
                }
                XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(root));
                using (StringReader reader = new StringReader(content))
                    return (T)serializer.Deserialize(reader);
            }
            catch (XmlException)
            {
                if (!ignoreErrors) throw;
                return default(T);
            }
            catch (InvalidOperationException)
            {
                if (!ignoreErrors) throw;
                return default(T);
            }
        }

        public static T LoadFromString<T>(this string content)
        {
            return LoadFromString<T>(content, false);
        }

        /// <summary>
        /// The object held in an XML file; with ignoreErrors a missing or unreadable file gives the type's default.
        /// </summary>
        public static T LoadFromFile<T>(string fileName, bool ignoreErrors)
        {
            if (!File.Exists(fileName))
            {
                if (!ignoreErrors) throw new FileNotFoundException(fileName);
                return default(T);
            }
            return LoadFromString<T>(File.ReadAllText(fileName), ignoreErrors);
        }
    }

}

namespace ZalsaRen.WinNotaires.Business
{
    using ZalsaRen.Common.Xml;

    public static class GapStringExtensions
    {
        public static T LoadFromString<T>(this string content, bool ignoreErrors)
        {
            return XmlSerialization.LoadFromString<T>(content, ignoreErrors);
        }

        public static T GetCorrespondingEnumFromDescription<T>(this string description)
        {
            return EnumTools.GetCorrespondingEnumFromDescription<T>(description);
        }
    }

}

namespace ZalsaRen.Common
{
    /// <summary>
    /// Copies the public read-write properties of one object onto another.
    /// </summary>
    public static class CloneTools
    {
        public static void CopyPropertiesOf(object target, object source)
        {
            if (target == null || source == null)
                return;
            foreach (PropertyInfo p in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo t = target.GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (t == null || !t.CanWrite || t.GetSetMethod() == null || t.GetIndexParameters().Length > 0 || !t.PropertyType.IsAssignableFrom(p.PropertyType))
                    continue;
                try
                {
                    t.SetValue(target, p.GetValue(source, null), null);
                }
                catch (TargetInvocationException)
                {
                }
            }
        }
    
        /// <summary>
        /// Deep copy of a serializable object (binary serialization).
        /// </summary>
        public static object CreateClone(object source)
        {
            if (source == null)
                return null;
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }
    }
}

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Office data helpers.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Bas-Rhin (67), Haut-Rhin (68) and Moselle (57) keep the local land law.
        /// </summary>
        public static bool IsAlsaceMoselle(string departement)
        {
            string d = (departement ?? string.Empty).Trim();
            return d == "57" || d == "67" || d == "68";
        }

        /// <summary>
        /// The folder of a file (and of one of its deeds when actnum is not 0) under the office's
        /// files folder, created when missing.
        /// </summary>
        public static string GetPathAndCreateItIfNotExists(decimal dosnum, decimal actnum)
        {
            string path = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDossiers ?? string.Empty,
                dosnum.ToString("0", CultureInfo.InvariantCulture));
            if (actnum != 0)
                path = Path.Combine(path, actnum.ToString("0", CultureInfo.InvariantCulture));
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>
    /// Time of a server. The network time query (NetRemoteTOD) is a Windows call; here every
    /// host, the local one included, answers with this machine's clock.
    /// </summary>
    public static class SystemClock
    {
        public static DateTime GetRemoteTime(string host)
        {
            return DateTime.UtcNow;
        }
    }

    /// <summary>
    /// Network share names.
    /// </summary>
    public static class NetworkShareInfoCollection
    {
        /// <summary>
        /// The UNC form of a path: a UNC path stays as it is; a local path has no share behind it
        /// on this machine and stays as well.
        /// </summary>
        public static string PathToUnc(string path)
        {
            return path;
        }
    }

    /// <summary>
    /// Reads the office resource file (an XML file named name.xml in folder) whose elements hold
    /// values under a key attribute: &lt;res key="K"&gt;value&lt;/res&gt;.
    /// </summary>
    public static class ResReader
    {
        public static XmlNodeList ReadResourceValues(string folder, string name, string key)
        {
            string file = Path.Combine(folder ?? string.Empty, name + ".xml");
            if (!File.Exists(file))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectNodes("//*[@key='" + key.Replace("'", "") + "']");
        }

        public static string ReadResourceValue(string folder, string name, string key)
        {
            XmlNodeList nodes = ReadResourceValues(folder, name, key);
            return nodes != null && nodes.Count > 0 ? nodes[0].InnerText : string.Empty;
        }
    }
}

namespace ZalsaRen.Common
{
    /// <summary>
    /// General helpers.
    /// </summary>
    public static class Fonctions
    {
        /// <summary>
        /// True when the value equals one of the items.
        /// </summary>
        public static bool InList(object value, object[] items)
        {
            return items != null && items.Any(i => object.Equals(i, value));
        }

        /// <summary>
        /// Two values can be compared when both are set or both are null.
        /// </summary>
        public static bool AreComparable(object first, object second)
        {
            return (first == null) == (second == null);
        }

        /// <summary>
        /// Collapses the doubled spaces of a text into one.
        /// </summary>
        public static string EnleverDoublons(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return System.Text.RegularExpressions.Regex.Replace(text, " {2,}", " ");
        }

        /// <summary>
        /// Opens a document with its program: Word documents in Word (the running instance, else a
        /// new one), the others with the program the system associates with the extension.
        /// </summary>
        public static void OpenDocument(string fileName, string extension)
        {
            switch ((extension ?? string.Empty).Trim('.').ToLowerInvariant())
            {
                case "doc":
                case "docx":
                case "rtf":
                case "dot":
                case "dotx":
                    Office.WordApplication application = Office.WordApplication.GetApplication();
                    if (application == null)
                        throw new System.ApplicationException("Word n'est pas disponible : impossible d'ouvrir " + fileName);
                    if (application.OpenDocument(fileName, false, true, true) == null)
                        throw new System.ApplicationException("Word n'a pas pu ouvrir " + fileName);
                    break;
                default:
                    System.Diagnostics.Process.Start(fileName);
                    break;
            }
        }
    }
}
