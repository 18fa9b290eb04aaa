/*
 * Carries a reply's type, its message, the folder number and the parent id as event data; the
 * constructor sets all four, and the private setters keep them read-only outside the class.
 */
using System;
using ZalsaRen.Common.Mapi;

namespace Ralbenex.WinNotaires.Mail
{
    public class MapiMessageReplyEventArgs : EventArgs
    {
        public MapiMessageReplyEventArgs(MapiMessageReplyType type, IMapiMessage message,decimal dossierID,decimal parentID)
        {
            this.ResponseType = type;
            this.message = message;
            this.numeroDossier = dossierID;
            this.idParent = parentID;
        }

        public decimal numeroDossier { get; private set; }
        public decimal idParent { get; private set; }
        public IMapiMessage message { get; private set; }
        public MapiMessageReplyType ResponseType { get; private set; }
    }
}
