using Newtonsoft.Json.Converters;

namespace VelveRel.Base.Rest
{
    /// <summary>Reads and writes a date-only value (yyyy-MM-dd) of the REST models.</summary>
    public class OpenAPIDateConverter : IsoDateTimeConverter
    {
        public OpenAPIDateConverter()
        {
            DateTimeFormat = "yyyy-MM-dd";
        }
    }

    /// <summary>A file sent in a multipart request: its name, content type and bytes.</summary>
    public class FileParameter
    {
        public string Name { get; set; }
        public string ContentType { get; set; }
        public byte[] Content { get; set; }

        public FileParameter(string name, string contentType, byte[] content)
        {
            Name = name;
            ContentType = contentType;
            Content = content;
        }
    }
}
