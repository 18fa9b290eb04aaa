namespace VelveRel.Inot.Configuration
{
    /// <summary>
    /// A BO family of BOProperties.BO: gives the entity letter stored in objBOEntId.
    /// </summary>
    public interface IBOPropertiesInot
    {
        string EntityCode { get; }
    }
}
