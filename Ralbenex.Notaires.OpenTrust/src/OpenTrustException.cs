using System;

namespace Ralbenex.Notaires.OpenTrust
{
    /// <summary>
    /// Failure of a card or signature operation, reported in French to the user.
    /// </summary>
    public class OpenTrustException : Exception
    {
        public OpenTrustException(string message) : base(message) { }
        public OpenTrustException(string message, Exception inner) : base(message, inner) { }
    }
}
