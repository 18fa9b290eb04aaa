using System;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    /// <summary>
    /// A renewable request, tracked through parent, child and initial request numbers.
    /// </summary>
    public interface IProrogeable : ITeleactable, ICodeSagesContainer,ICloneable<IProrogeable>
    {
        decimal NumeroMere { get; set; }

        decimal NumeroFille { get; set; }

        decimal NumeroDemandeInitiale { get; set; }

        DateTime DateRenouvellement { get; set; }

        /// <summary>
        /// Renvoi true si la demande est à renouveller, c'est à dire si la date de renouvellement est inférieure à la date courante
        /// </summary>
        bool IsARenouveler { get; }
    }
}
