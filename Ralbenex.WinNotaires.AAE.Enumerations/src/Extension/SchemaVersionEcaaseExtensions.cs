using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class SchemaVersionEcaaseExtensions
    {
        /// <summary>
        /// Maps the schema version to the value the newer interface expects. All 1.0.x versions
        /// become EcaaseV1. Unknown and any other value become EcaaseV4, so this method
        /// never throws.
        /// </summary>
        public static SchemaEcaase ToOSFValueV4(this SchemaVersionEcaase winnotValue)
        {
            switch (winnotValue)
            {
                case SchemaVersionEcaase.Unknown:
                    return SchemaEcaase.EcaaseV4;
                case SchemaVersionEcaase.v1_0:
                case SchemaVersionEcaase.v1_0_5:
                case SchemaVersionEcaase.v1_0_5_Micen35:
                case SchemaVersionEcaase.v1_0_5_Micen36:
                    return SchemaEcaase.EcaaseV1;
                case SchemaVersionEcaase.v4_0_Micen4:
                    return SchemaEcaase.EcaaseV4;
                default:
                    return SchemaEcaase.EcaaseV4;
            }
        }
    }
}
