// Stand-in for the OpenTrust SPI SDK (com.opentrust.spi.sdk): the smart card and its middleware can't be had.
// The "card in the reader" is a PKCS#12 file named by the environment variable OPENTRUST_CARD (its PIN in
// OPENTRUST_PIN, empty by default); the card's data objects (GRAPHSIG, SCEAU, CACHET) are files of that name
// beside it. Signing and verifying are real XML signatures made with the framework's SignedXml.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace com.opentrust.spi.sdk
{
    public static class OtSpiApi
    {
        public const string CardVariable = "OPENTRUST_CARD";
        public const string PinVariable = "OPENTRUST_PIN";
        static X509Certificate2 _loggedIn;

        /// <summary>Starts the SDK; fails when no reader (no card variable) is set.</summary>
        public static void initialize()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(CardVariable)))
                throw new OTException("Aucun lecteur de carte n'est disponible");
        }

        /// <summary>Returns the signing certificate of the card in the reader; the PIN is checked at the first use.</summary>
        public static OtCertificate getSignerCertificate(string profileId)
        {
            string path = Environment.GetEnvironmentVariable(CardVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new OTObjectNotFoundException("Aucune carte dans le lecteur");
            if (_loggedIn == null)
            {
                try
                {
                    _loggedIn = new X509Certificate2(File.ReadAllBytes(path), Environment.GetEnvironmentVariable(PinVariable) ?? string.Empty, X509KeyStorageFlags.Exportable);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new OTException("Code PIN incorrect", ex);
                }
            }
            return new OtCertificate(_loggedIn, new OtToken(Path.GetDirectoryName(Path.GetFullPath(path))));
        }

        public static void logoutAllTokens()
        {
            _loggedIn = null;
        }

        /// <summary>Copies a NUL-terminated buffer allocated by the SDK.</summary>
        public static unsafe byte[] copyBytePtrToByteArray(byte* p)
        {
            if (p == null) return null;
            int n = 0;
            while (p[n] != 0) n++;
            byte[] result = new byte[n];
            Marshal.Copy((IntPtr)p, result, 0, n);
            return result;
        }

        public static unsafe void free(byte* p)
        {
            if (p != null) Marshal.FreeHGlobal((IntPtr)p);
        }

        internal static unsafe byte* alloc(byte[] data)
        {
            IntPtr p = Marshal.AllocHGlobal(data.Length + 1);
            Marshal.Copy(data, 0, p, data.Length);
            ((byte*)p)[data.Length] = 0;
            return (byte*)p;
        }
    }

    public class OtCertificate
    {
        readonly OtToken _token;
        internal X509Certificate2 Certificate { get; }

        internal OtCertificate(X509Certificate2 certificate, OtToken token)
        {
            Certificate = certificate;
            _token = token;
        }

        public OtToken getToken() { return _token; }
        public OtCertificateInfo getCertificateInfo() { return new OtCertificateInfo(Certificate); }
        public byte[] getEncoded() { return Certificate.RawData; }
    }

    public class OtCertificateInfo
    {
        readonly X509Certificate2 _certificate;
        internal OtCertificateInfo(X509Certificate2 certificate) { _certificate = certificate; }
        public string getSubjectDN() { return _certificate.Subject; }
    }

    public class OtToken
    {
        readonly string _folder;
        internal OtToken(string folder) { _folder = folder; }

        /// <summary>Reads a data object of the card; a missing one raises OTObjectNotFoundException.</summary>
        public byte[] getDataOnToken(string label, bool isPrivate)
        {
            string path = Path.Combine(_folder, label);
            if (!File.Exists(path)) throw new OTObjectNotFoundException("Objet introuvable sur la carte : " + label);
            return File.ReadAllBytes(path);
        }
    }

    public class OTException : Exception
    {
        public OTException(string message) : base(message) { }
        public OTException(string message, Exception inner) : base(message, inner) { }
    }

    public class OTObjectNotFoundException : OTException
    {
        public OTObjectNotFoundException(string message) : base(message) { }
    }

    public static class OTExceptions
    {
        /// <summary>Runs an SDK sequence; a failure of the underlying crypto comes out as an OTException.</summary>
        public static void TryCatchOTExceptions(Action action)
        {
            try
            {
                action();
            }
            catch (OTException)
            {
                throw;
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                throw new OTException(ex.Message, ex);
            }
            catch (System.Xml.XmlException ex)
            {
                throw new OTException(ex.Message, ex);
            }
        }
    }

    public static class OtTypes
    {
        public enum SigAttachType
        {
            SigAttachTypeEnveloped,
            SigAttachTypeEmbedded
        }
    }
}
