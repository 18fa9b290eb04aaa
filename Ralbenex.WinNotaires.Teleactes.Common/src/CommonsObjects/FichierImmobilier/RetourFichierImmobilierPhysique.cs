/*
 * Result type holding a natural person alongside the error and origin fields it inherits.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier
{
    public class RetourFichierImmobilierPhysique : RetourFichierImmobilierPersonne
    {
        /// <summary>
        /// La personne physique
        /// </summary>
        public PersonnePhysiqueType Personne { get; set; }
    }
}
