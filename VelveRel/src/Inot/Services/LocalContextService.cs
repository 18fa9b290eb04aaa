/*
 * Reads local client settings: a user context deserialized from Context.xml in the configured
 * local directory, and a server URL from the current user's registry. A missing source yields null
 * instead of an exception.
 */
namespace VelveRel.Inot.Services
{
    using Configuration;
    using Microsoft.Extensions.Logging;
    using Microsoft.Win32;
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    public class LocalContextService
    {

        /// <summary>
        /// Returns null when the file is absent. Any read or deserialization error is swallowed and
        /// also yields null, so callers cannot tell a bad file from a missing one.
        /// </summary>
        public static UserContextInfo GetLocalUserContext()
        {
            var contextFile = Path.Combine(InotApiConfiguration.LocalConfigurationDirectoryPath, "Context.xml");
            if (!File.Exists(contextFile))
                return null;

            UserContextInfo result = null;
            XmlReader reader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UserContextInfo));
                // DTDs are rejected and no external resources are resolved while reading.
                reader = new XmlTextReader(contextFile) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                result = serializer.Deserialize(reader) as UserContextInfo;
            }
            catch
            {
            }
            finally
            {
                // Closes the reader whether deserialization succeeded or failed.
                if (reader != null)
                    reader.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string off Windows NT, null when the registry key is absent, and
        /// otherwise the stored value or an empty string when the value is missing.
        /// </summary>
        public static string LoadServerUrlFromRegistry()
        {

            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return string.Empty;

            RegistryKey rk = Registry.CurrentUser.OpenSubKey(Path.Combine("Software", "CyteNor"));
            if (rk == null)
                return null;
            return (string)rk.GetValue("BaseUrlInotActe", string.Empty);
        }
    }
}
