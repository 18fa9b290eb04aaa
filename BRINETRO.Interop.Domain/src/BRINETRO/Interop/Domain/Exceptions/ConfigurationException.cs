using System;

namespace BRINETRO.Interop.Domain.Exceptions
{
    /// <summary>Thrown when the connector can't reach its back end with the configuration it has.</summary>
    public class ConfigurationException : Exception
    {
        public ConfigurationException()
        { }

        public ConfigurationException(string message)
            : base(message)
        { }
    }

    /// <summary>Thrown when an upload failed, or can't be found on the back end after it.</summary>
    public class UploadFailedException : Exception
    {
        public UploadFailedException()
            : base("L'upload a échoué")
        { }

        public UploadFailedException(string message)
            : base(message)
        { }
    }
}
