/*
 * Event arguments carrying one string, set by the constructor and changeable later through String.
 */
using System;

namespace Ralbenex.Common.Events
{
    public class StringEventArgs : EventArgs
    {
        private string _string;

        public StringEventArgs(string str)
        {
            String = str;
        }

        public string String
        {
            get { return _string; }
            set { _string = value; }
        }
    }
}
