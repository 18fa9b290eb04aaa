using System;

namespace Ralbenex.Common
{
    /// <summary>
    /// Erreur métier : son message est destiné à l'utilisateur.
    /// </summary>
    [Serializable]
    public class ExceptionMetier : Exception
    {
        public ExceptionMetier(string message)
            : base(message)
        {
        }

        public ExceptionMetier(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
