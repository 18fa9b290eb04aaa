namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    ///     Pièce jointe d'un message
    /// </summary>
    public interface IMapiAttachement
    {
        /// <summary>
        ///     Nom de la pièce jointe
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Chemin de la pièce jointe
        /// </summary>
        string Path { get; set; }

        /// <summary>
        ///     Préparation de la pièce jointe
        /// </summary>
        void Prepare();

        /// <summary>
        ///     Extraction de la pièce jointe dans un répertoire
        /// </summary>
        bool ExtractTo(string path, string prefixeFileName);
    }
}
