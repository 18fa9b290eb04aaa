namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Enum des type de pages complémentaires 2048 immsd
    /// </summary>
    public enum Pages2048IMMSD
    {
        /// <summary>
        /// PVI groupe
        /// </summary>
        PVI = 1,

        /// <summary>
        /// TFCTC 
        /// </summary>
        TFCFC = 2,

        /// <summary>
        /// IS non résident
        /// </summary>
        IS_NON_RESIDENT = 3,

        /// <summary>
        /// TCTNRC
        /// </summary>
        TCTNRC = 4,
    }
}
