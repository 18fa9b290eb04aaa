namespace Ralbenex.WinNotaires.Teleactes.Business.Virement
{
    /// <summary>
    /// Container de virement
    /// </summary>
    public interface IVirementContainer
    {
        /// <summary>
        /// Peut-on effectuer un virement ?
        /// </summary>
        bool CanPerformVirement();

        /// <summary>
        /// Peut-on annuler un virement ?
        /// </summary>
        bool CanCancelVirement();

        /// <summary>
        /// Y a-t-il un virement ?
        /// </summary>
        bool HasVirement();

        /// <summary>
        /// Peut-on importer l'attestation acceptée ?
        /// </summary>
        bool CanImportAO();

        /// <summary>
        /// Le numéro du virement
        /// </summary>
        decimal NumeroVirement { get; set; }

        /// <summary>
        /// Le virement
        /// </summary>
        VirementControleur Virement { get; }

        /// <summary>
        /// Met à jour le virement
        /// </summary>
        /// <param name="virement"></param>
        bool UpdateVirementState(VirementControleur virement);

        /// <summary>
        /// Préparer un nouveau virement
        /// </summary>
        /// <param name="virement"></param>
        void PrepareNewVirement(VirementControleur virement);
    }
}
