using System;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Lancée quand un enregistrement existe deux fois en base
    /// L'enregistrement n'est pas créé
    /// </summary>
    public class RecordAlreadyExistsException : Exception
    {
        /// <summary>
        /// The database error that reported the duplicate key is kept as InnerException.
        /// </summary>
        public RecordAlreadyExistsException(Exception innerException)
            : base("L'enregistrement  est déjà présent en base (impossible de créer 2 enregistrements avec la même clé)",innerException)
        {
        }
    }
}
