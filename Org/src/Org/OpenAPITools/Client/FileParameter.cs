using System.IO;

namespace Org.OpenAPITools.Client
{
    /// <summary>
    /// A file sent as a multipart part: its name, content type and content.
    /// </summary>
    public class FileParameter
    {
        public string Name { get; set; }
        public string ContentType { get; set; }
        public Stream Content { get; set; }
    }
}
