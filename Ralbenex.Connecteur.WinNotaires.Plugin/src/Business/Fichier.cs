using Ralbenex.Connecteur.Plugin.Core;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IFichier : le classement d'un fichier dans une bibliothèque de la GED Online,
    /// avec les index de l'entité à laquelle il se rattache.
    /// </summary>
    public class Fichier : IBaseObject, IFichier
    {
        public string Identifiant { get; private set; }

        public static void AjouterFichierAuDossier(IDossier dossier, string titreDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
        {
            GedOnlineHelper.InsertDocumentToDossier(dossier, titreDocument, codeBibliotheque, nbPagesDocument, cheminFichier);
        }

        public static void AjouterFichierALacte(IDossier dossier, IActe acte, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
        {
            GedOnlineHelper.InsertDocumentToActe(dossier, acte, libelleDocument, codeBibliotheque, nbPagesDocument, cheminFichier);
        }

        public static void AjouterFichierAuClient(IClient client, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
        {
            GedOnlineHelper.InsertDocumentToClient(client, libelleDocument, codeBibliotheque, nbPagesDocument, cheminFichier);
        }

        public static void AjouterFichierImmeuble(IImmeuble immeuble, string libelleDocument, string codeBibliotheque, int nbPagesDocument, string cheminFichier)
        {
            GedOnlineHelper.InsertDocumentToImmeuble(immeuble, libelleDocument, codeBibliotheque, nbPagesDocument, cheminFichier);
        }

        /// <summary>
        /// An AAE deed's file goes to the one AAE library (BibliothequesGedOnline.BibliothequePourAAE),
        /// with the deed's indexes and no case file.
        /// </summary>
        public static void AjouterFichierAAE(IActe acte, string libelleDocument, string cheminFichier)
        {
            GedOnlineHelper.InsertDocumentToActe(null, acte, libelleDocument, GedOnlineHelper.BIBLITHEQUE_COMPLEMENT_DOSSIER, 0, cheminFichier);
        }
    }
}
