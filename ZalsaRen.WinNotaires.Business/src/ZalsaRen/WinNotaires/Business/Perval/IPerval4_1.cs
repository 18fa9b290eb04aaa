namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Called to move Perval data from 4.0 to 4.1.
    /// </summary>
    public interface IPerval4_1
    {
        /// <summary>
        /// Processus de mise à jour 4.0 vers 4.1
        /// </summary>
        void Maj4_1();
    }
}
