using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class SchemaVersionEcaaseExtensions
    {
        /// <summary>
        /// Maps the schema version to the value the newer interface expects. All 1.0.x versions
        /// become V1_0_5_Micen36. Unknown and any other value become V4_0_Micen4, so this method
        /// never throws.
        /// </summary>
        public static SchemaEcaase ToOSFValueV4(this SchemaVersionEcaase winnotValue)
        {
            switch (winnotValue)
            {
                case SchemaVersionEcaase.Unknown:
                    return SchemaEcaase.V4_0_Micen4;
                case SchemaVersionEcaase.v1_0:
                case SchemaVersionEcaase.v1_0_5:
                case SchemaVersionEcaase.v1_0_5_Micen35:
                case SchemaVersionEcaase.v1_0_5_Micen36:
                    return SchemaEcaase.V1_0_5_Micen36;
                case SchemaVersionEcaase.v4_0_Micen4:
                    return SchemaEcaase.V4_0_Micen4;
                default:
                    return SchemaEcaase.V4_0_Micen4;
            }
        }
    }
}
