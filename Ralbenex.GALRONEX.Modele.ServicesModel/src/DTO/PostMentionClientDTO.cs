namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTO
{
    /// <summary>
    /// DTO décrivant l'objet permettant de déposer une mention sur l'espace collaboratif
    /// </summary>
    public class PostMentionClientDTO
    {
        /// <summary>
        /// Chrono MICEN de l'acte
        /// </summary>
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Flux de la mention en base 64 non zippé
        /// </summary>
        public string Flux { get; set; }

        /// <summary>
        /// Index de la mention
        /// </summary>
        public string Index { get; set; }
    }

}
