// A stand-in for the licence classes of Aspose.Words and Aspose.Pdf. No licence can be had for the stand-in, so
// SetLicense always refuses: with no file it says so, and a file found is not a licence the stand-in can accept.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Aspose.Licensing
{
    internal static class LicenceFile
    {
        internal static void Refuse(string licenseName, string product)
        {
            string[] folders = { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory,
                Path.GetDirectoryName(typeof(LicenceFile).Assembly.Location),
                Assembly.GetEntryAssembly() == null ? null : Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) };
            string found = File.Exists(licenseName) ? licenseName
                : folders.Where(f => f != null).Select(f => Path.Combine(f, licenseName)).FirstOrDefault(File.Exists);
            if (found == null)
                throw new FileNotFoundException("Cannot find license '" + licenseName + "' for " + product + ".", licenseName);
            throw new InvalidOperationException("The license '" + found + "' is not accepted: " + product + " is replaced by a stand-in that has no licence.");
        }
    }
}

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName) => Aspose.Licensing.LicenceFile.Refuse(licenseName, "Aspose.Words");
    }
}

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName) => Aspose.Licensing.LicenceFile.Refuse(licenseName, "Aspose.Pdf");
    }
}
