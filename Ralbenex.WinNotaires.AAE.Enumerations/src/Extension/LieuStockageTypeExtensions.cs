using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using v3OSF = Ralbenex.AASE.Interfaces.Enumerations;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class LieuStockageTypeExtensions
    {
        /// <summary>
        /// Maps the storage place to the value the newer interface expects, where Cave becomes
        /// Archive. Any value outside the two defined members throws.
        /// </summary>
        public static LieuStockage ToOSFValueV4(this LieuStockageType winnotValue)
        {
            switch (winnotValue)
            {
                case LieuStockageType.Cave:
                    return LieuStockage.Archive;
                case LieuStockageType.Coffre:
                    return LieuStockage.Coffre;
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
        /// <summary>
        /// Maps the storage place to the older interface, keeping the same names. Any other value
        /// throws, as in ToOSFValueV4.
        /// </summary>
        public static v3OSF.LieuStockage ToOSFValueV3(this LieuStockageType winnotValue)
        {
            switch (winnotValue)
            {
                case LieuStockageType.Cave:
                    return v3OSF.LieuStockage.Cave;
                case LieuStockageType.Coffre:
                    return v3OSF.LieuStockage.Coffre;
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
    }
}
