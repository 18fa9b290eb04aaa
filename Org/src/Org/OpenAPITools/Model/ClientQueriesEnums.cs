namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// The kind of a client: natural person or company.
    /// </summary>
    public enum ClientQueriesEnumsTypeClient
    {
        Physique = 1,
        Moral = 2
    }

    /// <summary>
    /// The kind of a phone number.
    /// </summary>
    public enum ClientQueriesContactEnumsTypeTelephone
    {
        Fixe = 1,
        Mobile = 2,
        Fax = 3
    }
}
