namespace VelveRel.Inot.DataMapping.Sql
{
    /// <summary>
    /// How AutoMapperHelper converts a column value to and from a property (see GetValueFor and GetDbValueFor).
    /// </summary>
    public enum MapperHelperEnum
    {
        None,
        Boolean,
        UInteger,
        Integer,
        Money,
        Date,
        DateNaissance,
        User,
        SystemStatus,
        IntTraduction,
        AccessKey,
        ExtendedBo,
        ExtendedArrayBo,
        ZipCity,
        Count
    }
}
