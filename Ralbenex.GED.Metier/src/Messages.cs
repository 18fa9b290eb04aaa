/*
 * Holds the constant texts and the disk threshold used by the business layer. Callers either throw
 * them as exception messages or format them first.
 */
using System;
namespace Ralbenex.GED.Metier
{
    public sealed class Messages
    {
        /// <summary>
        /// The nested struct only groups constants, which are read as Messages.GEDManager.Name.
        /// </summary>
        public struct GEDManager
        {
            public const string ExceptionSurvenueDansLaMethode = "Une exception est survenue dans la méthode {0}.";
            public const string ErreurAucuneBibliothequeEnBase = "Aucune bibliothèque n'est paramétrée dans la base de données. La recherche ne pourra pas aboutir.";
            public const string ExceptionReferenceBibliotheque = "Tous les index doivent référencer la même bibliothèque.";
            public const string ErreurReccuperationIformations = "Un problème est apparu lors de la récupération des informations liées au document.";
            public const string ErreurIdentificationBibliotheque = "La bibliotheque ne peut être identifiée.";
            /// <summary>
            /// The embedded \r\n splits this message over two lines when it is displayed.
            /// </summary>
            public const string ErreurIdentificationChampIndex = "Le champ d'index ne peut être identifié avec certitude à partir des éléments fournis.\r\nVeuillez renseigner au moins la propriété IdChamp.";
            public const string ErreurSuppressionDocument = "Une erreur est survenue lors de la suppression des informations du document en base de données.";
            public const string ErreurDocumentInconnu = "Le document est inconnu.";
            public const string ErreurIdentifiantClientOrigineVide = "L'identifiant client d'origine pour le remplacement ne peut être vide.";
            public const string ErreurBibliothequeNull = "La bibliothèque ne peut pas être null.";
        }

        public const string ErreurChaineRechercheInvalide = "La chaîne de recherche n'est pas valide.";

        /// <summary>
        /// Counted in bytes. ExportManager requires this much free space to remain after the files
        /// are copied, not just room for the files themselves.
        /// </summary>
        public const Int32 EspaceDisqueMinimumRequis = 10000;
        public const string CheminRepertoireNonValide = "Le chemin du répertoire n'est pas valide.";
        public const string EspaceDisqueFaible = "L'espace disque requis pour la copie des fichiers est trop faible.";
        
        /// <summary>
        /// The caller must supply {0}, the document, before showing this text.
        /// </summary>
        public const string DocumentDateSignatureNulle = "Le document {0} ne possède pas de date de signature.";
        
        /// <summary>
        /// {0} is the file and {1} is the target directory, in that order.
        /// </summary>
        public const string ErreurCopieFichier = "Impossible de copier le fichier {0} dans le répertoire {1}.";
    }
}
