using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Quote part associés case A résultat
    /// </summary>
    public interface IQuotePartAssociesCaseA : IResultat<decimal>
    {
        /// <summary>
        /// Constituée de
        /// </summary>
        void Valider(List<string> erreurs);
    }
}
