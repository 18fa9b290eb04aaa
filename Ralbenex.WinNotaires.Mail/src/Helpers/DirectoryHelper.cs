/*
 * Maps a folder id and a message id to a storage directory under the data root, creating it when
 * missing, and names the stored .msg and .txt files inside it, so asking for either file path also
 * creates the directory; deletion removes a directory with all its contents.
 */
using System;
using System.IO;
using Ralbenex.WinNotaires.Mail.Data;
using ZalsaRen.Common.Mapi;

namespace Ralbenex.WinNotaires.Mail.Helpers
{
    public static class DirectoryHelper
    {
        public static string GetRepertoireStokagePieceJointe(decimal idDossier,decimal idMessage)
        {
            // Indexes 1 and 2 take idDossier and idMessage, so 12 and 345 give root\Mails\12\345\
            // with a trailing separator.
            string path = Path.Combine(WinnotDB.RepertoireDesDonnees, String.Format("Mails\\{1}\\{2}\\", WinnotDB.RepertoireDesDonnees,idDossier,idMessage));
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            return path;
        }

        public static void SupprimerRepertoireStokagePieceJointe(string repertoire)
        {
            Directory.Delete(repertoire, true);
        }

        public static string GetMessageOriginalMsgPath(decimal idDossier, decimal idMessage)
        {
            string path = GetRepertoireStokagePieceJointe(idDossier, idMessage);
            return Path.Combine(path, String.Format("WE-{0}-{1}-D.msg", idDossier,idMessage));
        }

        public static string GetMessageCorpsTxtPath(decimal idDossier, decimal idMessage)
        {
            string path = GetRepertoireStokagePieceJointe(idDossier, idMessage);
            return Path.Combine(path, String.Format("WE-{0}-{1}-D.txt", idDossier, idMessage));
        }
        
    }
}
