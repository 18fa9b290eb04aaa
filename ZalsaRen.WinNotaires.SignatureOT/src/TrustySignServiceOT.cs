/*
 * Performs the ISignatureServiceOT operations by delegating to the certificate, signature, session
 * and image helpers of the signing library. Both signing methods sign through SignatureHelper and
 * then re-verify the produced XML with VerifySignatures, throwing an ApplicationException rather
 * than returning output that fails verification. IsConnected only reports whether wininet sees an
 * Internet connection. Deriving from MarshalByRefObject lets a remoting client call an instance
 * living in another process.
 */
using System;
using System.Collections.Generic;

using Ralbenex.Common.LogWinnot;
using Ralbenex.Notaires.OpenTrust;
using Ralbenex.Notaires.OpenTrust.Helpers;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    /// <summary>
    /// Service de signature TrustySign
    /// </summary>
    internal class TrustySignServiceOT : MarshalByRefObject, ISignatureServiceOT
    {
        #region ISignatureService Member

        /// <summary>
        /// Holds the last message set through setErrorString; IsConnectedToInternet stores
        /// InternetConnectionUnavailable here when no connection is found.
        /// </summary>
        private string _strLastError = "";

        private const string InternetConnectionUnavailable =
        "Votre ordinateur ne semble pas être connecté à l'Intranet Notaires.\r\nVeuillez-vous connecter et recommencer l'opération.";

        private const string SigningProcessBusy =
            "Une opération de signature est déjà en cours.";

        private const string SigningProcessFailed =
            "L'opération de signature n'a pas aboutie, veuillez vérifier votre connection internet" +
            " et recommencer.\r\n";

        private const string XmlStreamIsEmpty =
            "Le flux à signer est vide.\r\nOpération annulée.";

        private const string TrustysignUnavaillable =
            "Impossible de trouver les fichiers nécessaires à la signature de votre document.\r\nOpération annulée.";

        [System.Security.SuppressUnmanagedCodeSecurity]
        public bool IsConnectedToInternet()
        {
            int Desc = 0;
            // Desc receives the connection flags but only the boolean result is used; the second
            // argument is reserved and passed as 0.
            bool Result = win32.InternetGetConnectedState(ref Desc, 0);
            if (!Result)
            {
                this.setErrorString(InternetConnectionUnavailable);
            }
            return Result;
        }
        void ISignatureServiceOT.ReleaseSession()
        {
            SessionHelper.ReleaseSession();
        }
        bool ISignatureServiceOT.IsConnected()
        {
            return IsConnectedToInternet();
        }
        bool ISignatureServiceOT.IsNotaire()
        {
            return CertificateHelper.IsNotaire();
        }
        string ISignatureServiceOT.GetDNFromCertificate()
        {
            return CertificateHelper.GetDNFromCertificate();
        }
        string ISignatureServiceOT.AddSignatureCollaborateur(string xmlStream, string nodeId, string identifiant, string ville, string codePostal, int forceLogin)
        {
            // forceLogin is reduced to a boolean where only 1 means true, so 0, 2 or -1 all mean
            // false.
            string signature = SignatureHelper.SignDocumentTeleacteCollaborateur(xmlStream, identifiant, nodeId, ville, codePostal, forceLogin == 1);
            // The signed output is verified before being returned; a failure is logged and thrown
            // instead of being handed back.
            bool isSignatureOk = SignatureHelper.VerifySignatures(signature);
            Log.GlobalLogger.Info(string.Format("{0}.{1} : SignatureOk = {2}", this.GetType().Namespace, "AddSignatureCollaborateur", isSignatureOk));
            if (!isSignatureOk)
            {
                ApplicationException ex = new ApplicationException("L'intégrité du flux a été compromise.");
                Log.ExceptionLogger.Info(string.Format("{0}.{1} : {2}", this.GetType().Namespace, "AddSignatureCollaborateur", "L'intégrité du flux a été compromise."), ex);
                throw ex;
            }
            return signature;
        }
        string ISignatureServiceOT.AddBaliseSignatureNotaire(string xmlStream, string nodeId, string identifiant, int forceLogin, string ville, string codePostal)
        {
            string signature = SignatureHelper.SignDocumentTeleacteNotaire(xmlStream, identifiant, nodeId, ville, codePostal, forceLogin == 1) ;
            // Both casings of the UTF-8 XML declaration are removed and leading line breaks are
            // trimmed, so a result that starts with the declaration and "\r\n" becomes text
            // starting at its first element; verification then runs on this stripped text.
            signature = signature.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", string.Empty);
            signature = signature.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", string.Empty);
            signature = signature.TrimStart('\r', '\n');
            
            if (!SignatureHelper.VerifySignatures(signature))
                throw new ApplicationException("L'intégrité du flux a été compromise.");
            
            return signature;
        }

        string ISignatureServiceOT.GetIndicationsSignature(string nomPrenom)
        {
            string dn = CertificateHelper.GetDNFromCertificate();
             // ToShortDateString follows the current culture, so the date format in the returned
             // text varies with regional settings.
             string date = DateTime.Now.ToShortDateString();

             return string.Format("Signé avec la carte dont le DN est \" {1} \" en date du {2}", nomPrenom, dn,date);
        }

        void ISignatureServiceOT.CheckSignature(string fluxXmlChunk)
        {
            // Returns normally when verification succeeds; otherwise the failure is logged and
            // thrown, which cancels the send for the caller.
            bool isSignatureOk = SignatureHelper.VerifySignatures(fluxXmlChunk);
            Log.GlobalLogger.Info(string.Format("{0}.{1} : SignatureHelper.VerifySignatures = {2}", this.GetType().Namespace, "CheckSignature", isSignatureOk));
            if (!isSignatureOk)
            {
                string strMessage = "L'intégrité des données signées a été compromise. L'opération d'envoi est annulée.";
                ApplicationException ex = new ApplicationException(strMessage);
                Log.ExceptionLogger.Info(string.Format("{0}.{1} : {2}", this.GetType().Namespace, "CheckSignature", strMessage), ex);
                throw ex;
            }
        }

        bool ISignatureServiceOT.IsCertificatQualifieNotaire()
        {
            // IsNotaire is only asked when the certificate is qualified, because && stops at a
            // false first operand.
            bool iscertificatQualifie = CertificateHelper.IsCertificatSignatureQualifie();
            iscertificatQualifie = iscertificatQualifie && CertificateHelper.IsNotaire();

            return iscertificatQualifie;
        }

        bool ISignatureServiceOT.IsCertificatSignatureQualifie()
        {
            return CertificateHelper.IsCertificatSignatureQualifie();
        }

        bool ISignatureServiceOT.GetGifImage(ref byte[] imageSceau, ref byte[] imageSignature)
        {
            List<Exception> listeExceptions = new List<Exception>();
            // Errors while reading the images are collected in listeExceptions instead of being
            // thrown, and an empty dictionary, whatever its cause, gives false.
            Dictionary<string, byte[]> images = ImageHelper.RecupererImages(listeExceptions);

            // S'il y'a un exception ou pas d'image ==> return False
            if (images.Count == 0)
                return false;
            else
            {
                // Only the keys SCEAU and GRAPHSIG are used and other entries are ignored; a
                // missing key leaves that ref argument unchanged while the method still returns
                // true, so a dictionary holding only SCEAU sets imageSceau alone.
                foreach (KeyValuePair<string, byte[]> kvp in images)
                {
                    if (kvp.Key == "SCEAU") // Correspond au nomde l'image dans le geturil
                        imageSceau = kvp.Value;
                    if (kvp.Key == "GRAPHSIG") // Correspond au nomde l'image dans le geturil
                        imageSignature = kvp.Value;
                }

                return true;
            }
        }

        #endregion
        #region méthodes privées
        private void setErrorString(string ErrorString)
        {
            _strLastError = ErrorString;
        }
        #endregion
    }

    /// <summary>
    /// Declares the wininet call used by IsConnectedToInternet; Win32Helper declares the same
    /// import on its own.
    /// </summary>
    public class win32
    {
        // Déclare the API function.
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        internal static extern bool InternetGetConnectedState(ref int Description, int ReservedValue);
    }
}
