using System;

namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    ///     Type de destinataire
    /// </summary>
    public enum MapiRecipType
    {
        /// <summary>
        /// Numbering starts at From = 0, so a default MapiRecipType is From, not To.
        /// </summary>
        From = 0,
        To = 1,
        CC = 2,
        BCC = 3,
    }
}
