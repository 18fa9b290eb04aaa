using System.ComponentModel;

namespace Ralbenex.WinNotaires.Business
{
    #region Énumérations

    /// <summary>
    /// Énumération contenant les différents types de variable formaire.
    /// </summary>
    public enum TypeVariableFormulaire
    {
        /// <summary>
        /// Acquéreurs.
        /// </summary>
        [Description("Acquéreurs")]
        Acquereurs,
        /// <summary>
        /// Vendeurs.
        /// </summary>
        [Description("Vendeurs")]
        Vendeurs,
        /// <summary>
        /// Donateurs.
        /// </summary>
        [Description("Donateurs")]
        Donateurs,
        /// <summary>
        /// Donataires.
        /// </summary>
        [Description("Donataires")]
        Donataires,
        /// <summary>
        /// Biens.
        /// </summary>
        [Description("Biens")]
        Biens,
        /// <summary>
        /// Sociétés.
        /// </summary>
        [Description("Sociétés")]
        Societes,
    }

    #endregion
}
