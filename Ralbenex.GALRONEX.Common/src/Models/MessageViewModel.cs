namespace Ralbenex.GALRONEX.Common.Models
{
    /// <summary>
    /// A message for the user (title, text and the buttons offered), handed to the host by
    /// ProjetSignature.OnMessageView; the host shows it.
    /// </summary>
    public class MessageViewModel : ViewModelBase
    {
        public enum ActionBoutons { Ok, OK = Ok, Fermer, Valider }

        public string Titre { get; set; }
        public string Message { get; set; }
        public ActionBoutons Boutons { get; set; } = ActionBoutons.Ok;
    }
}
