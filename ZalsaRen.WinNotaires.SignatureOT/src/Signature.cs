/*
 * Static entry point through which the application reaches a signature service. A static
 * constructor initialises the signing library once, decides whether the process runs in a remote
 * terminal session and builds the remoting address. Every public method then asks
 * GetSignatureService for an ISignatureServiceOT, throws SignatureServiceUnavailable when
 * initialisation failed or the service reports no connection, and otherwise forwards its arguments
 * and result unchanged. The service comes from an in-process SignatureServiceFactoryOT, or from a
 * remoting proxy whose calls run in the process listening at _signatureServiceUrl.
 */
using System;
using System.Net;
using System.Runtime.Remoting;

using Ralbenex.Common.LogWinnot;
using Ralbenex.Notaires.OpenTrust;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    /// <summary>
    /// Facade de signature
    /// </summary>
    public class Signature
    {
        /// <summary>
        /// Decides between remoting and in-process use. It is true when ParametresIni.IsCitrix is
        /// set; otherwise terminal-session detection decides, unless IsCitrixForceNon is set, in
        /// which case it stays false.
        /// </summary>
        static readonly bool _isCitrix = false;
        /// <summary>
        /// The constructor always replaces this initial value with one built from the resolved
        /// host, keeping port 9090. It is only read when _isCitrix is true.
        /// </summary>
        static readonly string _signatureServiceUrl = "tcp://localHost:9090/SignatureServiceOT.rem";
        /// <summary>
        /// Result of initialising the signing library; when false, every public method throws
        /// SignatureServiceUnavailable before calling the service.
        /// </summary>
        static readonly bool _isOTInitiliazed;

        /// <summary>
        /// Runs once before the first use of Signature; an exception thrown here makes every later
        /// use of the class fail with TypeInitializationException.
        /// </summary>
        static Signature()
        {
            _isOTInitiliazed = OpenTrustManager.Initialiser(true);
            _isCitrix = ParametresIni.IsCitrix;
            if (!_isCitrix && !ParametresIni.IsCitrixForceNon)
                _isCitrix = TerminalServerHelper.IsTerminalServerSession();

            string webpassProxyIPAddress = "localhost";
            string proxyPlanete = ParametresIni.ProxyPlanete;
            if (_isCitrix)
                webpassProxyIPAddress = TerminalServerHelper.GetClientIPAddress();
            else
            {
                string[] urlArgs = proxyPlanete.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (urlArgs.Length == 2)
                    webpassProxyIPAddress = urlArgs[0];
            }
            IPAddress ip;
            bool ipParseResult  = IPAddress.TryParse(webpassProxyIPAddress, out ip);
            if (!ipParseResult)
                webpassProxyIPAddress = "127.0.0.1";

            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2} = {3}", "ZalsaRen.WinNotaires.SignatureOT", "GetSignatureService", "webpassProxyIPAddress", webpassProxyIPAddress));
            _signatureServiceUrl = string.Format("tcp://{0}:9090/SignatureServiceOT.rem", webpassProxyIPAddress);
        }
        /// <summary>
        /// Obtient le service de signature
        /// </summary>
        /// <returns></returns>
        static ISignatureServiceOT GetSignatureService()
        {
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2} = {3}", "ZalsaRen.WinNotaires.SignatureOT", "GetSignatureService", "_isCitrix", _isCitrix));
            
            ISignatureServiceFactoryOT factory;
            
            // A new factory or proxy is made on every call; in process, the factory's static field
            // still hands back the same TrustySignServiceOT each time.
            if (!_isCitrix) // Service de signature local
            {        
                factory = new SignatureServiceFactoryOT();
            }
            else    // Service de signature Citrix : Remoting
            {
                // RemotingServices.Connect only builds a proxy without contacting the server, so
                // an unreachable address surfaces at the factory.GetSignatureService call below.
                factory = (ISignatureServiceFactoryOT)RemotingServices.Connect(typeof(ISignatureServiceFactoryOT), _signatureServiceUrl);
            }
            
            return factory.GetSignatureService();
        }
        #region Public Methods

        /// <summary>
        /// AddSignature
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string AddSignatureCollaborateur(
            string xmlStream
            , string nodeId
            , string identifiant
            , string ville
            , string codePostal
            )
        {
            // Defaults forceLogin to 0, which TrustySignServiceOT treats as false since only the
            // value 1 forces a login.
            return AddSignatureCollaborateur(xmlStream, nodeId, identifiant, ville, codePostal, 0);
        }
        /// <summary>
        /// AddSignature
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string AddSignatureCollaborateur(
            string xmlStream
            , string nodeId
            , string identifiant
            , string ville
            , string codePostal
            , int forceLogin
            )
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2} = {3}", "ZalsaRen.WinNotaires.SignatureOT", "AddSignatureCollaborateur", "_isOTInitiliazed", _isOTInitiliazed));
            // IsConnected is queried here for the log and again in the check below, so the
            // connection state is read twice, each time as a remote call when _isCitrix.
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2}.{3} = {4}", "ZalsaRen.WinNotaires.SignatureOT", "AddSignatureCollaborateur", "signatureService", "IsConnected()", signatureService.IsConnected()));
            // When initialisation failed, the || stops before querying the connection, and the
            // exception is logged before being thrown to the caller.
            if (!_isOTInitiliazed || !signatureService.IsConnected())
            {
                ApplicationException ex = new ApplicationException(SignatureServiceUnavailable);
                Log.ExceptionLogger.Info(string.Format("{0}.{1} : {2}", "ZalsaRen.WinNotaires.SignatureOT", "AddSignatureCollaborateur", SignatureServiceUnavailable), ex);
                throw ex;
            }
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2}", "ZalsaRen.WinNotaires.SignatureOT", "AddSignatureCollaborateur", "SignatureService actif et initialisé"));
            return signatureService.AddSignatureCollaborateur(xmlStream, nodeId, identifiant, ville, codePostal, forceLogin);
        }
        /// <summary>
        /// Dépose la balise de signature dans le teléacte
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public static string AddBaliseSignatureNotaire(string xmlStream, string nodeId, string identifiant, int forceLogin, string ville, string codePostal)
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            // The parameter order differs from AddSignatureCollaborateur, with forceLogin before
            // ville and codePostal, and it is passed through in that same order.
            return signatureService.AddBaliseSignatureNotaire(xmlStream, nodeId, identifiant, forceLogin, ville, codePostal);
        }

        /// <summary>
        /// Vérifie après authentification si le DN du certificat correspond a un notaire
        /// </summary>
        /// <returns></returns>
        public static bool IsNotaire()
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            return signatureService.IsNotaire();
        }
        /// <summary>
        /// Récupere le DN de la carte  sur un poste Citrix par exemple (Requis pour l'indication de signature dans le télvérseur DI
        /// </summary>
        /// <returns></returns>
        public static string GetDNFromCertificate()
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            return signatureService.GetDNFromCertificate();
        }
        /// <summary>
        /// Récupere les indications de signature à partir du DN de la carte
        /// </summary>
        /// <returns></returns>
        public static string GetIndicationsSignature(string nomPrenom)
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);
            
            // The TrustySignServiceOT implementation builds this text from the certificate DN and
            // the current date.
            return signatureService.GetIndicationsSignature(nomPrenom);
        }
        /// <summary>
        /// Vérifie l'intégrité des données signées
        /// </summary>
        public static void CheckSignature(string fluxXmlChunk)
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2} = {3}", "ZalsaRen.WinNotaires.SignatureOT", "CheckSignature", "_isOTInitiliazed", _isOTInitiliazed));
            Log.GlobalLogger.Info(string.Format("{0}.{1} : {2}.{3} = {4}", "ZalsaRen.WinNotaires.SignatureOT", "CheckSignature", "signatureService", "IsConnected()", signatureService.IsConnected()));
            if (!_isOTInitiliazed || !signatureService.IsConnected())
            {
                ApplicationException ex = new ApplicationException(SignatureServiceUnavailable);
                Log.ExceptionLogger.Info(string.Format("{0}.{1} : {2}", "ZalsaRen.WinNotaires.SignatureOT", "CheckSignature", SignatureServiceUnavailable), ex);
                throw ex;
            }

            // Returns nothing: a failed integrity check reaches the caller only as an exception
            // thrown by the service.
            signatureService.CheckSignature(fluxXmlChunk);
        }

        /// <summary>
        /// Vérifie après authentification si le certificat est qualifié et correspond a un notaire
        /// </summary>
        /// <returns></returns>
        public static bool IsCertificatQualifieNotaire()
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            // The TrustySignServiceOT implementation returns true only when the certificate is
            // both qualified and recognised as a notary's.
            return signatureService.IsCertificatQualifieNotaire();
        }

        /// <summary>
        /// Vérifie après authentification si le certificat est un certificat qualifié
        /// </summary>
        /// <returns></returns>
        public static bool IsCertificatSignatureQualifie()
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            return signatureService.IsCertificatSignatureQualifie();
        }

        public static bool GetGifImage(ref Byte[] imageSceau, ref Byte[] imageSignature)
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            // The arrays are passed by ref so the service can replace them; in TrustySignServiceOT
            // an image that is absent leaves the caller's array as it was.
            return signatureService.GetGifImage(ref imageSceau, ref imageSignature);
        }

        /// <summary>
        /// Libère la carte kübler kp200 avant de procéder a une authentification SSL avec un client distant
        /// </summary>
        public static void ReleaseSession()
        {
            ISignatureServiceOT signatureService = GetSignatureService();
            if (!_isOTInitiliazed || !signatureService.IsConnected())
                throw new ApplicationException(SignatureServiceUnavailable);

            // In TrustySignServiceOT, IsConnected reflects the Internet state of the machine
            // running it, so the release is refused when that machine reports no connection.
            signatureService.ReleaseSession();
        }

        #endregion
        #region Public Constants

        /// <summary>
        /// Format string whose {0} receives the failure detail through string.Format.
        /// </summary>
        public const string SigningProcessFailed =
            "La signature du flux a échoué.\r\n{0}";

        public const string IntegrityCheckFailed =
            "L'intégrité du flux a été compromise.";

        public const string SignatureServiceUnavailable =
            "Le service de signature est indisponible.";
        #endregion
    }

    /// <summary>
    /// Contract shared by the in-process factory and the remoting proxy, so GetSignatureService
    /// handles both the same way.
    /// </summary>
    public interface ISignatureServiceFactoryOT
    {
        ISignatureServiceOT GetSignatureService();
    }
}
