/*
 * Result type holding a legal-entity person alongside the error and origin fields it inherits.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier
{
    public class RetourFichierImmobilierMorale : RetourFichierImmobilierPersonne
    {

        /// <summary>
        /// La personne morale
        /// </summary>
        public PersonneMoraleType Personne { get; set; }
    }
}
