using System;

namespace Ralbenex.GED.Metier
{ 
    /// <summary>
    /// Classe TypeBibliotheque.
    /// </summary>
    [Serializable]
    public class TypeBibliotheque : TypeBibliotheque_base
    {
        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public TypeBibliotheque() : base() { }

        #endregion
    }
}
