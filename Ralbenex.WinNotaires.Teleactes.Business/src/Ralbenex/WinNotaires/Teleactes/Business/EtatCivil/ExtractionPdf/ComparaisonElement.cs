using System.Collections.ObjectModel;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// classe représentant un champ trouvé dans le flux de base et sa valeur
    /// </summary>
    public class ComparaisonElement
    {
        /// <summary>
        /// This describes one compared field: its value from the base data, its value from the
        /// response, and the client and database column where a manual update would be written.
        /// </summary>
        public string Groupe { get; set; }
        public string Champ { get; set; }
        public string ValeurBase { get; set; }

        public string ValeurReponse { get; set; }

        public bool Identique { get; set; }

        public bool MajManuelle { get; set; }

        public decimal NumeroClientWinnot { get; set; }

        public string NomChampBddWinnot { get; set; }

        public bool InversionClient { get; set; }
    }

    /// <summary>
    /// Plain collection with no behaviour of its own, used to list the compared fields.
    /// </summary>
    public class CollectionComparaisonElement : Collection<ComparaisonElement>
    {
    }
}
