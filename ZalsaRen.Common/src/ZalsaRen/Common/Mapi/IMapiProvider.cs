using System;
using System.Collections.Generic;

namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    ///     Fournisseur d'accès au service de courrier
    /// </summary>
    public interface IMapiProvider : IDisposable
    {
        /// <summary>
        ///     Connexion au service de courrier depuis une fenêtre
        /// </summary>
        bool Logon(IntPtr hwnd);

        /// <summary>
        ///     Connexion au service de courrier
        /// </summary>
        bool Logon();

        /// <summary>
        ///     Déconnexion du service de courrier
        /// </summary>
        void Logoff();

        /// <summary>
        ///     Lecture dans la bal inbox des messages
        /// </summary>
        List<IMapiMessage> ReadInbox(bool defaultFolder, string filter);

        /// <summary>
        ///     Sélection d'un destinataire dans le carnet d'adresses
        /// </summary>
        IMapiRecip BrowseAddressBook(string label);

        /// <summary>
        ///     Création d'un message d'envoi
        /// </summary>
        IMapiMessage CreateMessage();

        /// <summary>
        ///     Création d'un destinataire
        /// </summary>
        IMapiRecip CreateRecip();

        /// <summary>
        ///     Crée un attachement de message
        /// </summary>
        IMapiAttachement CreateAttachement();
    }
}
