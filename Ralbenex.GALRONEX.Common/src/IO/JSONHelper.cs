using Newtonsoft.Json;

namespace Ralbenex.GALRONEX.Common.IO
{
    /// <summary>JSON text of the files the tool keeps (indented, to be read by a person).</summary>
    public static class JSONHelper
    {
        public static string BeautifulySerializeObjectToJSON<T>(T objet) => JsonConvert.SerializeObject(objet, Formatting.Indented);
    }
}
