using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Quote part associés case C résultat
    /// </summary>
    public interface IQuotePartAssociesCaseC : IResultat<decimal>
    {
        /// <summary>
        /// Constituée de
        /// </summary>
        void Valider(List<string> erreurs);
    }
}
