using System.IO;

namespace BRINETRO.Interop.DemoConnector.Properties
{
    /// <summary>
    /// The demo data bundled in the assembly (the files of Resources/): the case files, persons
    /// and companies as XML, and the sample documents that the downloads return.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] dossiers => Read("dossiers.xml");

        internal static byte[] personnesPhysiques => Read("personnesPhysiques.xml");

        internal static byte[] personnesMorales => Read("personnesMorales.xml");

        internal static byte[] demo_acte => Read("demo_acte.pdf");

        internal static byte[] inscription_prise_ET_radiée => Read("inscription_prise_ET_radiée.pdf");

        private static byte[] Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("BRINETRO.Interop.DemoConnector.Resources." + name))
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
