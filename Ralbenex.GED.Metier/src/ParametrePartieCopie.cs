using System;

namespace Ralbenex.GED.Metier
{ 
    /// <summary>
    /// Classe ParametrePartieCopie.
    /// </summary>
    [Serializable]
    public class ParametrePartieCopie : ParametrePartieCopie_base
    {
        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public ParametrePartieCopie() : base() { }

        #endregion
    }
}
