using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Quote part associés case CA résultat
    /// </summary>
    public interface IQuotePartAssociesCaseCA : IResultat<decimal>
    {
        /// <summary>
        /// Constituée de
        /// </summary>
        void Valider(List<string> erreurs);
    }
}
