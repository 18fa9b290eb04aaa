namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// DTO décrivant l'objet permettant de déposer une note sur l'espace collaboratif
    /// </summary>
    public class PostNoteClientDTO
    {
        /// <summary>
        /// Chrono MICEN de l'acte
        /// </summary>
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Flux de la note en base 64 non zippé
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// Libellé de la note
        /// </summary>
        public string Libelle { get; set; }
    }
}
