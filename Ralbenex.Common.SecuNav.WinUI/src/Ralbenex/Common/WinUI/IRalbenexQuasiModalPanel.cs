using System.Drawing;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// Intel:Interface de gestion des panel quasimodaux
    /// </summary>
    internal interface IRalbenexQuasiModalPanel
    {
        /// <summary>
        /// Image de fond
        /// </summary>
        Image BackImage { get; }
    }
}
