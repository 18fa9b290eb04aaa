/*
 * Local enum of four HTTP verbs; Post is 0, the default value.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum HttpMethod
    {
        Post,
        Get,
        Put,
        Delete
    }
}
