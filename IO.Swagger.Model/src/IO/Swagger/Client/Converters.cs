namespace IO.Swagger.Client
{
    /// <summary>Date-only (yyyy-MM-dd) converter of the generated models.</summary>
    public class OpenAPIDateConverter : VelveRel.Base.Rest.OpenAPIDateConverter
    { }

    /// <summary>Date-only (yyyy-MM-dd) converter of the older generated models.</summary>
    public class SwaggerDateConverter : VelveRel.Base.Rest.OpenAPIDateConverter
    { }

    /// <summary>A file sent in a multipart request.</summary>
    public class FileParameter : VelveRel.Base.Rest.FileParameter
    {
        public FileParameter(string name, string contentType, byte[] content)
            : base(name, contentType, content)
        { }
    }
}
