using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Plus Value globale résultat
    /// </summary>
    public interface IPviGlobale : IResultat<decimal>
    {
        /// <summary>
        /// Constituée de
        /// </summary>
        void Valider(List<string> erreurs);
    }
}
