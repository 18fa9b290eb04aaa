using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Modele.Validation
{
    /// <summary>
    /// Dual interface with fixed DispIds, so COM clients can use it through early or late binding;
    /// changing the ids or the order breaks clients that are already compiled.
    /// </summary>
    [ComVisible(true)]
    [Guid("AD2ABD3F-FDEF-40CC-9EC8-7611E2F09E4C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ServiceContract]
    public interface IValidationResult
    {
        /// <summary>
        /// Le résultat de la validation d'une règle
        /// </summary>
        [DispId(1)]
        bool IsValid { get; }

        /// <summary>
        /// Code d'erreur associé
        /// </summary>
        [DispId(2)]
        Erreurs CodeErreur { set; get; }

        /// <summary>
        /// Remarque associée
        /// </summary>
        [DispId(3)]
        string Remark { set; get; }
    }
}
