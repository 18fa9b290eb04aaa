/*
 * Hands out document content through a delegate given at construction. Each GetStream call runs
 * the delegate again and returns what it gives, and Identifiant is always null.
 */
using System;
using System.IO;
using Ralbenex.Connecteur.Plugin.Core;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    public class DocumentStream : IBaseObject, IDocumentStream
    {
        public DocumentStream(Func<Stream> getStream)
        {
            GetStreamFunc = getStream;
        }

        public string Identifiant
        {
            get { return null; }
        }

        private Func<Stream> GetStreamFunc { get; set; }

        public Stream GetStream()
        {
            return GetStreamFunc();
        }
    }
}
