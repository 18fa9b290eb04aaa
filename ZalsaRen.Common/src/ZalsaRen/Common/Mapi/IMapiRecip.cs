using System;

namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    ///     Destinataire d'un message
    /// </summary>
    public interface IMapiRecip
    {
        /// <summary>
        ///     Nom
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Adresse
        /// </summary>
        string Address { get; set; }

        /// <summary>
        ///     Type de destinataire
        /// </summary>
        MapiRecipType Type { get; set; }
    }
}
