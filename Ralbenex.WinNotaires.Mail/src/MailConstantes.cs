namespace Ralbenex.WinNotaires.Mail
{
    /// <summary>
    /// Constantes des données de mail 
    /// </summary>
    public static class MailConstantes
    {
       
        /// <summary>
        /// Pattern référence 
        /// </summary>
        public const string PatternReference = "CR-{2} WE-{0}-{1}-D";

        /// <summary>
        /// Pattern référence pour sauvegarde
        /// </summary>
        public const string PatternReferenceForSave = "WE-{0}-{1}-D.msg";

        /// <summary>
        /// Pattern référence pour sauvegarde texte
        /// </summary>
        public const string PatternReferenceForSaveTxt = "WE-{0}-{1}-D.txt";
		
        /// <summary>
        /// Message d'information après sélection de dossier pour rappeler à
        /// l'utilisateur de l'importance des références pour le traitement.
        /// </summary>
        public static readonly string InformationSelectionDossierMessage = "\r\n\r\n"
          + "Pour toute correspondance par mail concernant ce dossier (hors "
          + "réponse au présent message), merci de rappeler dans le corps du "
          + "message les références suivantes : CR-{2} WE-{0}-{1}-D";
    }
}
