/*
 * Numbers schema versions 0 to 5, Unknown being zero; no XML or Description attributes apply.
 */
using System;

namespace Ralbenex.WinNotaires.AAE.Enumerations
{
    [Serializable]
    public enum SchemaVersionEcaase
    {
        Unknown = 0,
        v1_0 = 1,
        v1_0_5 = 2,
        v1_0_5_Micen35 = 3,
        v1_0_5_Micen36 = 4,
        v4_0_Micen4 = 5
    }
}
