using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Plus Value globale nette résultat
    /// </summary>
    public interface IPviGlobaleNette : IResultat<decimal>
    {
        /// <summary>
        /// Constituée de
        /// </summary>
        void Valider(List<string> erreurs);
    }
}
