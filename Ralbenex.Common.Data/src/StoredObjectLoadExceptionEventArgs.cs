/*
 * Event data carrying an exception raised during loading; the parameterless constructor leaves
 * Exception null.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.Common;

namespace Ralbenex.Common.Data
{
    public class StoredObjectLoadExceptionEventArgs : EventArgs
    {
        private Exception _exception;

        public StoredObjectLoadExceptionEventArgs(Exception exception)
        { _exception = exception; }

        public StoredObjectLoadExceptionEventArgs()
        { }

        public Exception Exception
        { get { return _exception; } }
    }
}
