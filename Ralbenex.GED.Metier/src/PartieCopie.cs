using System;

namespace Ralbenex.GED.Metier
{ 
    /// <summary>
    /// Classe PartieCopie.
    /// </summary>
    [Serializable]
    public class PartieCopie : PartieCopie_base
    {
        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public PartieCopie() : base() { }

        #endregion
    }
}
