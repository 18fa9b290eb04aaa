using System.Collections.Generic;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Interface d'un résultat
    /// </summary>
    public interface IResultat<T>
    {
        /// <summary>
        /// Le résultat en lui même
        /// </summary>
        T Valeur { get; }

        /// <summary>
        /// Le résultat est-il valide ?
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Les erreurs rencontrées
        /// </summary>
        List<string> Erreurs { get; }

        /// <summary>
        /// Les arguments sont-ils valides ?
        /// </summary>
        bool IsArgumentsValid { get; }

        /// <summary>
        /// Lancer le calcul
        /// </summary>
        void Compute();
    }
}
