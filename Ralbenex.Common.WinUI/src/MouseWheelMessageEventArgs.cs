/*
 * Event data that wraps a single Windows Forms message for the handlers to read.
 */
using System;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    public class MouseWheelMessageEventArgs : EventArgs
    {
        private Message _message;

        public MouseWheelMessageEventArgs(Message m)
        {
            this._message = m;
        }

        public Message Message
        {
            get { return _message; }
            // Message is a struct, so setting this replaces the stored copy.
            set { _message = value; }
        }
    }
}
