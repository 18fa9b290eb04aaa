using System.Collections.Generic;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Calcul de résultats pour la déclaration 2048
    /// </summary>
    public interface ICalculs2048
    {
        /// <summary>
        /// Liste des erreurs sur arguments
        /// </summary>
        List<string> Erreurs { get; }

        /// <summary>
        /// Arguments fournis pour les calculs
        /// </summary>
        Arguments2048 Arguments { get; set; }

        /// <summary>
        /// Résultats des calculs
        /// </summary>
        Resultats2048 Resultats { get; }

        /// <summary>
        /// Lance les calculs pour les constantes fournies -- Calculs totalement liés aux constantes
        /// </summary>
        void Calculer(IConstantes2048 constantes);
    }
}
