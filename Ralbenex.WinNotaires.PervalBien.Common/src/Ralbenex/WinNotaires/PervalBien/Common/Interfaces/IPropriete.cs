namespace Ralbenex.WinNotaires.PervalBien.Common.Interfaces
{
    #region Usings

    using ZalsaRen.WinNotaires.Common;

    #endregion

    /// <summary>
    /// Le type de prop
    /// </summary>
    public interface IPropriete
    {
        #region Public Properties

        /// <summary>
        /// Obtient ou dfinit le TypePropriete 4_1
        /// </summary>
        EnumTypePropriete4_1 TypePropriete4_1 { get; set; }

        /// <summary>
        /// Obtient ou dfinit le dnominateur du TypePropriete 
        /// </summary>
        string DenominateurTypePropriete { get; set; }

        /// <summary>
        /// Obtient ou dfinit le numrateur du TypePropriete 
        /// </summary>
        string NumerateurTypePropriete { get; set; }

        #endregion
    }
}
