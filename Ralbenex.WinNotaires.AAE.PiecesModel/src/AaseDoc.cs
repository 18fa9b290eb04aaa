/*
 * Holds a document's title and number, fixed at construction, and the Micen pieces appended to it
 * afterwards.
 */
namespace Ralbenex.WinNotaires.AAE.PiecesModel
{
    public class AaseDoc
    {
        public string Titre { get; private set; }

        public decimal Numero { get; private set; }

        public MicenPieces MicenPieces { get; private set; } = new MicenPieces();
        private AaseDoc()
        { }

        public AaseDoc(string titre, decimal numero)
        {
            this.Titre = titre;
            this.Numero = numero;
        }

        public void AjouterMicenPiece(MicenPiece micenPiece)
        {
            // Appends with no null or duplicate check; the list exists from construction.
            this.MicenPieces.Add(micenPiece);
        }
    }
}
