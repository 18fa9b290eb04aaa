using System;

namespace ZalsaRen.Common.Mapi
{
    /// <summary>
    ///     Message du service de courrier
    /// </summary>
    public interface IMapiMessage
    {
        /// <summary>
        ///     Résumé
        /// </summary>
        string Summary { get; }

        /// <summary>
        ///     Date
        /// </summary>
        DateTime Date { get; }

        /// <summary>
        ///     Objet
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        ///     Non lu
        /// </summary>
        bool UnRead { get; }

        /// <summary>
        ///     Texte
        /// </summary>
        string Text { get; set; }

        /// <summary>
        ///     Corps HTML
        /// </summary>
        string HTMLBody { get; set; }

        /// <summary>
        ///     Indique si le message est au format HTML
        /// </summary>
        bool IsHtml { get; set; }

        /// <summary>
        ///     Indique si le message a des pièces jointes
        /// </summary>
        bool HasAttachments { get; }

        /// <summary>
        ///     Nom affiché de l'expéditeur
        /// </summary>
        string SenderDisplayName { get; }

        /// <summary>
        ///     Expéditeur
        /// </summary>
        IMapiRecip From { get; }

        /// <summary>
        ///     Pièces jointes
        /// </summary>
        MailAttachments Attachments { get; }

        /// <summary>
        ///     Destinataires
        /// </summary>
        MailRecips To { get; }

        /// <summary>
        ///     Destinataires en copie
        /// </summary>
        MailRecips CC { get; }

        /// <summary>
        ///     Destinataires en copie cachée
        /// </summary>
        MailRecips BCC { get; }

        /// <summary>
        ///     Envoi du message
        /// </summary>
        bool Send(bool showMapiDialog);

        /// <summary>
        ///     Suppression du message
        /// </summary>
        bool Delete();

        /// <summary>
        ///     Chemin de sauvegarde
        /// </summary>
        string PathToSave { get; set; }

        /// <summary>
        ///     Sauvegarde du message
        /// </summary>
        bool Save();
    }
}
