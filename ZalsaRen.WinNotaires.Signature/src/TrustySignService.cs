/*
 * Wraps a native smart-card signing DLL behind two interfaces and keeps one native session handle
 * per instance. CreateSession opens that session lazily, and ReleaseSession, Dispose or the
 * finalizer close it. A static busy flag stops two signings from running at once. Native calls
 * return 0 on success; on a nonzero code, UpdateLastError copies the library's message into
 * _strLastError, which callers read through GetLastErrorString. Results come back as handles that
 * are sized with GetResultMaxSize, read with GetItemResult and freed with ReleaseResult. Signing
 * checks that the document can be signed, counts its signatures, signs it, and accepts the output
 * only when the count grew. AT, StrExtract and Stuff slice the XML by text position for
 * per-element signing and for the integrity check.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security;
using System.Runtime.InteropServices;
using System.Text;
using Ralbenex.Common.LogWinnot;

namespace ZalsaRen.WinNotaires.Signature
{
    /// <summary>
    /// <para>Wrapper autour des fonctions propriétaires de signature électronique TrustySign.</para>
    /// </summary>
    internal class TrustySignService : MarshalByRefObject, ITrustySignService, IDisposable, ISignatureService
    {
        #region --- ISignatureService ---

        /// <summary>
        /// Returns the native module's version as an ANSI string read from the pointer the DLL
        /// returns; unlike the installation check, nothing here catches a failure to load the DLL,
        /// so that exception reaches the caller.
        /// </summary>
        string ISignatureService.Version()
        {
            return Marshal.PtrToStringAnsi(win32.GetModuleVersion());
        }

        /// <summary>
        /// Reads the signing certificate's policy bits through the current session, which is opened
        /// first if none exists. The raw flag word is cast even after a nonzero return, so on
        /// failure the caller gets whatever is left in pOidFlags, which starts at 0 (none), and the
        /// native message is in the last-error string.
        /// </summary>
        public OIDinfoCert CertificateOIDType()
        {
            ((ITrustySignService)this).CreateSession(/*nGlobal.Session.hCard,*/ 0);

            OIDinfoCert oid = OIDinfoCert.none;

            ((ITrustySignService)this).CreateSession(/*nGlobal.Session.hCard,*/ 0); // (ex (ByRef) : 1)

            uint pOidFlags = 0;

            //retour de notre fonction
            uint nRet = win32.TS_GetSignatureCertificateInfo(hSession, ref pOidFlags);

            // A nonzero native code only records the message; no exception is thrown and execution
            // continues.
            if (nRet != 0)
                UpdateLastError();

            // Bits without a named member stay in the value; a word of 48 reads as both the class
            // 1 and class 2 flags.
            oid = (OIDinfoCert)pOidFlags;

            return oid;
        }

        /// <summary>
        /// Asks for the certificate policies with a null certificate type and returns the first
        /// result item decoded as UTF-8; an empty string means the native call failed and its
        /// message is in the last-error string.
        /// </summary>
        string ISignatureService.GetCertificatesOID()
        {
            string strResultat = string.Empty;
            ((ITrustySignService)this).CreateSession(/*nGlobal.Session.hCard,*/ 0);

            uint hResult = 0;
            uint nRet = win32.TS_GetCertificatePolicies(
                                    hSession,
                                    null,
                                    ref hResult
                                    );

            if (nRet != 0)
                UpdateLastError();
            else
            {
                // Only item 0 is read, even if the result handle holds more items.
                strResultat = ((ITrustySignService)this).GetItemResultAsString(hResult, 0);
            }


            // The result handle is freed whether or not reading succeeded, as long as the native
            // call produced one; a handle still at 0 is never passed to the release call.
            if (hResult != 0)
                ((ITrustySignService)this).ReleaseResult(hResult);

            return strResultat;
        }

        /// <summary>
        /// Follows the same flow as the policy query but for certificate extensions. Any exception,
        /// including one from opening the session, is rethrown as an ApplicationException, and the
        /// finally block frees the result handle on every path.
        /// </summary>
        string ISignatureService.GetCertificatesOIDExtensions()
        {
            string strResultat = string.Empty;

            uint hResult = 0;
            try
            {
                ((ITrustySignService)this).CreateSession(0);

                uint nRet = win32.TS_GetCertificateExtensions(
                                        hSession,
                                        null,
                                        ref hResult
                                        );

                if (nRet != 0)
                    UpdateLastError();
                else
                    strResultat = ((ITrustySignService)this).GetItemResultAsString(hResult, 0);
            }
            catch (Exception ex)
            {
                // The message is whatever _strLastError holds at this point; the original
                // exception is kept as the inner exception.
                throw new ApplicationException(((ISignatureService)this).GetLastErrorString(), ex);
            }
            finally
            {
                if (hResult != 0)
                    ((ITrustySignService)this).ReleaseResult(hResult);
            }
            return strResultat;
        }

        /// <summary>
        /// Bit flags for the certificate policies reported by the native library. Each member is a
        /// single bit (16, 32, 64, 128), so several can be set at once, and 0 means none.
        /// </summary>
        [Flags]
        public enum OIDinfoCert : uint
        {
            none = 0,
            REAL_Classe1_OR_Signature = 16,
            REAL_Classe2_OR_Signature = 32,
            Politique_de_certification_REAL_déposé_PSCE = 64,
            Politique_de_certification_REAL_non_PSCE = 128
        }

        /// <summary>
        /// Values run from 0 to 2 in declaration order; GetSmartcardImage passes these labels to
        /// the token as literal strings.
        /// </summary>
        public enum SmartcardImages : int
        {
            GRAPHSIG,
            SCEAU,
            CACHET
        }

        /// <summary>
        /// Returns the images stored in the smart card cze2
        /// </summary>
        /// <param name="imageSceau">bytes for the seal</param>
        /// <param name="imageSignature">bytes for the signature</param>
        public void GetSmartcardImage(ref byte[] imageSceau, ref byte[] imageSignature)
        {
            // One handle variable serves both reads; each native call overwrites it with the
            // handle for its own label.
            uint hResult = 0;
            try
            {
                ((ITrustySignService)this).CreateSession(/*nGlobal.Session.hCard,*/ 0);
                // Login runs at most once per session: after a success, the cached flag skips the
                // native call until the session is released. A failed login throws, and the catch
                // below wraps it with the last native message.
                if (!TS_Login()) throw new Exception("Login failed");
                // The seal is read before the signature image. If a read fails, the matching array
                // keeps the value passed in and the native message is recorded; no exception is
                // raised for it.
                GetImageResult("SCEAU", ref imageSceau, ref hResult);
                GetImageResult("GRAPHSIG", ref imageSignature, ref hResult);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(((ISignatureService)this).GetLastErrorString(), ex);
            }
        }
        /// <summary>
        /// Reads one labelled data object from the token through the current session and copies
        /// result item 0 into image; the label is marshalled as an ANSI string with the stdcall
        /// convention.
        /// </summary>
        private void GetImageResult(string typeImage, ref byte[] image, ref uint hResult)
        {
            uint nRet = win32.TS_GetDataOnToken(hSession, typeImage, ref hResult);
            if (nRet != 0)
                UpdateLastError();
            else
                image = ((ITrustySignService)this).GetItemResult(hResult,/* index*/ 0);
        }

        /// <summary>
        /// Returns true at once when this session has already logged in; otherwise calls the native
        /// login and logs its return code. Only a success sets the cached flag; a failure records
        /// the native message and returns false.
        /// </summary>
        private bool TS_Login()
        {
            if (_logInAtLeastOnce) return true;

            uint nRet = win32.TS_Login(hSession);
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.TS_Login : TS_Login error = " + nRet);
            if (nRet != 0)
                UpdateLastError();
            else
            {
                _logInAtLeastOnce = true;
                return true;
            }
            return false;
        }

        #region SignDocumentWithPolicy
        
        [SuppressUnmanagedCodeSecurity]
        bool ISignatureService.SignDocumentWithPolicy(ref string Flux, bool Xades, string identifiant, bool forceLogin, string ville, string codePostal)
        {
            bool bResult = false;

            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : _isSigning = " + _isSigning);

            // The busy flag is static and shared by every instance; a call made while another
            // signing is in progress returns false at once, without setting an error message.
            if (!_isSigning)
            {
                try
                {
                    _isSigning = true;

                    // Rejects an empty document, a missing network connection or a missing native
                    // DLL, each with its own user message, before any session or signature work
                    // starts.
                    bool bCheckSignable = CheckSignable(Flux);

                    Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : bCheckSignable = " + bCheckSignable);

                    // This return still passes through the outer finally block, which clears the
                    // busy flag.
                    if (!bCheckSignable)
                        return false;

                    // Null becomes an empty string because the identifier is always converted to
                    // bytes for the signature-info call below, and Encoding.GetBytes throws on
                    // null.
                    if (string.IsNullOrEmpty(identifiant))
                        identifiant = string.Empty;

                    // This is the baseline count of existing signatures; success later means the
                    // returned document holds more than this. A native failure here counts as 0.
                    uint nbrSignature = ((ITrustySignService)this).GetSignatureCount(Flux);
                    uint hResult = 0;

                    Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : nbrSignature = " + nbrSignature);

                    try
                    {
                        // Préparation des arguments de la fonction TS_XML_SignWithPolicy
                        byte[] data = Encoding.UTF8.GetBytes(Flux);
                        // The size passed to the native code is the UTF-8 byte count, not the
                        // string length; "é" is one char but two bytes.
                        uint dataSize = (uint)data.Length;

                        // The signature policy is selected by this fixed file name, passed to the
                        // native call as an ANSI string.
                        string szPolicySignName = "policySigREAL_XADESTSIGN_TEACTE_REAL.xml";

                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : CreateSession()");
                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : forceLogin = " + forceLogin);
                        ((ITrustySignService)this).CreateSession(forceLogin);

                        // A forced session first releases the old one, which clears the cached
                        // login flag, so this call reaches the native login again.
                        if (forceLogin)
                        {
                            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : TS_Login()");
                            TS_Login();
                        }

                        // Set Info
                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : win32.TS_XML_SetSigInfo()");
                        // Sets the signature identifier and the operation label for the following
                        // XAdES signing. Both strings go across as UTF-8 bytes, and the operation
                        // type is TS_XADES_OPERATION, which is 2.
                        win32.TS_XML_SetSigInfo(
                            (uint)win32.TSXMLOperation.TS_XADES_OPERATION,
                            Encoding.UTF8.GetBytes(identifiant),
                            Encoding.UTF8.GetBytes(win32.TSXMLLabelOperation.TS_SIG_OPERATION)
                            );

                        // Set SignaturePlace
                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : win32.TS_XML_SetSignaturePlace()");
                        // The country is fixed and the city and postal code come from the caller;
                        // like the previous call, this one takes no session handle.
                        win32.TS_XML_SetSignaturePlace("FRANCE", ville, codePostal);

                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : win32.TS_XML_SignWithPolicy()");
                        // The trailing 0 goes to the native parameter named bIsAskLogin; on
                        // success, item 0 of hResult is read as the signed document.
                        uint nErrCode = win32.TS_XML_SignWithPolicy(hSession, data, dataSize, szPolicySignName, 0,  ref hResult);

                        Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : TS_XML_SignWithPolicy error = " + nErrCode);
                        if (nErrCode != 0)
                        {
                            UpdateLastError();
                        }
                        else
                        {
                            string strResult = ((ITrustySignService)this).GetItemResultAsString(hResult, 0);

                            uint signatureCount = ((ITrustySignService)this).GetSignatureCount(strResult);
                            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : signatureCount = " + signatureCount);
                            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : nbrSignature = " + nbrSignature);

                            // The signed output replaces Flux only when it contains more
                            // signatures than the input. A call that adds none leaves Flux
                            // unchanged and returns false without setting an error message.
                            if (signatureCount > nbrSignature)
                            {
                                bResult = true;
                                Flux = strResult;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (_isSigning)
                            setErrorString(SigningProcessBusy);
                        else
                            setErrorString(SigningProcessFailed);
                        // The exception is logged with the current message and rethrown wrapped;
                        // the outer finally block still clears the busy flag.
                        ApplicationException apEx = new ApplicationException(((ISignatureService)this).GetLastErrorString(), ex);
                        Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : " + ((ISignatureService)this).GetLastErrorString(), apEx);
                        throw apEx;
                    }

                    // This line is reached only when no exception was thrown, and frees the native
                    // result after its text has been copied into strResult. The session stays
                    // open, so a later call with forceLogin false reuses it and its login.
                    if (hResult != 0)
                        ((ITrustySignService)this).ReleaseResult(hResult);
                }
                finally
                {
                    // Cleared on every exit, including the early return and the rethrow, so one
                    // failed signing does not block later calls.
                    _isSigning = false;
                }
            }

            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.SignDocumentWithPolicy : bResult = " + bResult);
            return bResult;
        }
        
        #endregion

        /// <summary>
        /// Uses the Windows wininet connectivity query. The connection-type flags written into
        /// wDescription are ignored and only the boolean counts. A false result also stores the
        /// "not connected" message as the last error.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        public bool IsConnectedToInternet()
        {
            int wDescription = 0;
            bool bConnection = win32.InternetGetConnectedState(ref wDescription, 0);
            if (!bConnection)
                setErrorString(InternetConnectionUnavailable);
            return bConnection;
        }

        bool ISignatureService.IsConnected()
        {
            return IsConnectedToInternet();
        }

        bool ISignatureService.IsTrustySignInstalled()
        {
            return ((ITrustySignService)this).IsTrustySignInstalled();
        }

        bool ISignatureService.ReleaseSession()
        {
            return ((ITrustySignService)this).ReleaseSession();
        }

        /// <summary>
        /// Decides from the card identifier found in parentheses within the certificate DN: the
        /// identifier must have at least 9 characters, and its character at index 7 must be the
        /// digit 0. "ABC12340X" has '0' at index 7, so it gives true; "ABC12345X" has '5', so it
        /// gives false.
        /// </summary>
        bool ISignatureService.IsNotaire()
        {
            bool isNotaire = false;

            string cCardDN = ((ITrustySignService)this).GetCardDN();
            // Missing or unmatched parentheses give an empty string, and the result stays false.
            string sIdCarte = StrExtract(cCardDN, "(", ")");

            if (!string.IsNullOrEmpty(sIdCarte))
            {
                // Length 8 is excluded, so an 8-character identifier never counts even though
                // index 7 exists.
                if (sIdCarte.Length > 8)
                {
                    string sSeptiemeCaractere = sIdCarte.Substring(7, 1);
                    if (IsDigit(sSeptiemeCaractere))
                    {
                        if (Convert.ToInt32(sSeptiemeCaractere) == 0)
                        {
                            isNotaire = true;
                        }
                    }
                }
            }

            return isNotaire;
        }

        /// <summary>
        /// Returns the text between the first "(" and the next ")" in the card DN; each call reads
        /// the DN from the card again.
        /// </summary>
        string ISignatureService.IdCarte()
        {
            string cCardDN = ((ITrustySignService)this).GetCardDN();
            return StrExtract(cCardDN, "(", ")");
        }

        string ISignatureService.GetDN()
        {
            return ((ITrustySignService)this).GetCardDN();
        }

        uint ISignatureService.GetSignatureCount(string Flux)
        {
            return ((ITrustySignService)this).GetSignatureCount(Flux);
        }

        /// <summary>
        /// This three-argument form forces a new session (forceLogin 1), so the session is released
        /// again once signing ends.
        /// </summary>
        public bool SignDocument(ref string Flux, bool Xades, string identifiant)
        {
            return SignDocument(ref Flux, Xades, identifiant, 1);
        }
        public bool SignDocument(ref string Flux, bool Xades, string identifiant, int forceLogin)
        {
            return ((ISignatureService)this).SignDocument(ref Flux, Xades, identifiant, forceLogin);
        }

        /// <summary>
        /// Signs each document in place with forceLogin 0, so once a session exists they all share
        /// it and its login. A failed element keeps its original text and the loop moves on. The
        /// result is true only when every element was signed, and true for an empty array.
        /// </summary>
        bool ISignatureService.SignDocuments(ref string[] Flux, bool Xades, string identifiant)
        {
            int fluxSigne = 0;

            for (int i = 0; i < Flux.Length; i++)
            {
                string tmp = Flux[i];
                if (!((ISignatureService)this).SignDocument(ref tmp, Xades, identifiant, 0))
                    continue;
                else
                    Flux[i] = tmp;

                fluxSigne++;
            }

            return fluxSigne == Flux.Length;
        }

        /// <summary>
        /// Signs the nth element named sNodeName as a separate XAdES document and splices the
        /// signed text back in place. It then recurses to the next occurrence, appending that
        /// occurrence's number to the signature ID. If this call's signing fails, it returns false
        /// and leaves sFlux as it received it.
        /// </summary>
        bool ISignatureService.AddSignatureBaliseNotaire(ref string sFlux, string sNodeName, string sID, int nOccurence, int forceLogin)
        {
            // 0 is treated as the first occurrence; occurrences are 1-based.
            if (nOccurence == 0)
                nOccurence = 1;

            sNodeName = sNodeName.Trim();

            bool bResult = false;
            Debug.WriteLine(" - Ajout de la signature '" + sID + "' à la balise '" + sNodeName + "'");

            String tmpXmlRes = sFlux;
            int nStartBalise = AT("<" + sNodeName, tmpXmlRes, nOccurence);
            // Adding the name length plus 3 moves from the start of "</name>" to just past its
            // '>'. For "acte", "</acte>" is 7 characters, so a closing tag at 120 gives an end of
            // 127.
            int nEndBalise = AT("</" + sNodeName + ">", tmpXmlRes, nOccurence) + sNodeName.Length + 3;

            if (nStartBalise >= 0 && nEndBalise > 0)
            {

                // attention!! il faut fournir des flux bien formés : (commencer par <?xml version="1.0" encoding="utf-8"?> )
                string fluxBaliseSignee = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + tmpXmlRes.Substring(nStartBalise, nEndBalise - nStartBalise);

                bool userCanceled = false;
                // The loop makes a single attempt: a false result from SignDocument is taken as a
                // user cancellation and ends the loop.
                while (!bResult && !userCanceled)
                {
                    // Signs as XAdES with sID as the signature prefix. forceLogin is passed
                    // through, and a value of 1 makes SignDocument release the session afterwards.
                    bResult = ((ISignatureService)this).SignDocument(ref fluxBaliseSignee, true, sID, forceLogin);
                    if (!bResult)
                        userCanceled = true;
                }

                if (userCanceled)
                {
                    Debug.WriteLine("   opération annulée par l'utilisateur");
                    return false;
                }
                else
                    Debug.WriteLine((bResult) ? ("   opération reussie") : ("   echec"));

                //retire l'entête afin de pouvoir l'insérer au milieu d'un flux
                fluxBaliseSignee = fluxBaliseSignee.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                // Both spellings of the encoding name are removed, whichever case the native
                // output used, so the signed fragment can sit inside the larger document.
                fluxBaliseSignee = fluxBaliseSignee.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");

                // The bounds are found again in the document, which has not changed yet; Stuff
                // then swaps the original element text for the signed fragment.
                nStartBalise = AT("<" + sNodeName, tmpXmlRes, nOccurence);
                nEndBalise = AT("</" + sNodeName + ">", tmpXmlRes, nOccurence) + sNodeName.Length + 3;
                tmpXmlRes = Stuff(tmpXmlRes, nStartBalise, nEndBalise - nStartBalise, fluxBaliseSignee);

                //retire l'entête après le stuff afin d'être sur du retrait (premier flux XMLized en automatique)
                tmpXmlRes = tmpXmlRes.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                // Also removes any declaration elsewhere in the whole document, including one at
                // its start.
                tmpXmlRes = tmpXmlRes.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");

                // The caller's document is updated before recursing, so if a later occurrence
                // fails, the elements already signed stay in sFlux.
                sFlux = tmpXmlRes;

                //rappel récursif
                if (AT("<" + sNodeName, tmpXmlRes, nOccurence + 1) > 0)
                {
                    // IDs get the occurrence number appended. Starting from "sig" at occurrence 1,
                    // the next call gets "sig2"; at occurrence 2 the trailing "2" is cut off and
                    // "sig3" is built, and so on.
                    if (nOccurence > 1)
                        sID = sID.Substring(0, sID.Length - nOccurence.ToString().Trim().Length);

                    // The recursive result replaces this call's result, so the method reports the
                    // outcome of the last occurrence reached.
                    bResult = ((ISignatureService)this).AddSignatureBaliseNotaire(ref sFlux, sNodeName, sID + (nOccurence + 1).ToString().Trim(), nOccurence + 1, forceLogin);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Returns the last message set by a failure, either a fixed user message or the native
        /// library's text; it is not cleared on success.
        /// </summary>
        string ISignatureService.GetLastErrorString()
        {
            return _strLastError;
        }

        /// <summary>Vérifie l'intégrité d'un XML en recherchant les signatures et en contrôlant chacune d'elles.</summary>
        /// <param name="sXML">Le XML a vérifier.</param>
        /// <returns>VRAI s'il satisfait le test sinon FAUX.</returns>
        bool ISignatureService.CheckIntegrity(string sXML)
        {
            // A document with no signatures counts as intact.
            bool bResult = true;
            string sSignatures;
            uint nSignatures = ((ITrustySignService)this).GetSignatureCount(sXML);
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.CheckIntegrity : nSignatures = " + nSignatures);

            if (nSignatures != 0)
            {
                // The native library returns comma-separated IDs. An empty string here splits into
                // one empty entry, which is skipped, so the result stays true.
                sSignatures = ((ITrustySignService)this).GetSignatureID(sXML);
                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.CheckIntegrity : sSignatures = " + sSignatures);

                // la valeur 'dn' n'est pas utile ici, c'est la valeur retournée par CheckSignatureBalise qui nous intéresse (Vrai/Faux)
                string dn;

                char[] sep = { ',' };
                string[] tabSignatures = sSignatures.Split(sep);

                if (tabSignatures.Length > 0)
                {
                    for (int i = 0; i < tabSignatures.Length; i++)
                    {
                        String currentSignature = tabSignatures[i];
                        if (!String.IsNullOrEmpty(currentSignature))
                        {
                            // An ID equal to "sigFlux" is not checked.
                            if (currentSignature != "sigFlux")
                            {
                                try
                                {
                                    // The first occurrence of the ID text anywhere in the document
                                    // marks the start; the closing-tag search runs from there.
                                    int nStartBalise = AT(currentSignature, sXML, 1);

                                    // attention, le nEndBalise est le startup de la signature incluse. crucial pour le calcul en aval du nStartBalise !
                                    int nEndBalise = 16 + AT("</dsig:Signature>", sXML.Substring(nStartBalise), 1) + nStartBalise;

                                    // "</dsig:Signature>" is 17 characters, so the start of that
                                    // tag plus 16 is the index of its closing '>'. The first "</"
                                    // after that names the element taken to enclose the signature:
                                    // "...</dsig:Signature></acte>" gives "acte".
                                    string sUneBaliseSuivanteInconnue = StrExtract(sXML.Substring(nEndBalise), "</", ">", 1);
                                    // LastIndexOf finds that element's last opening tag before the
                                    // signature end; the +1 makes the slice begin just after its
                                    // '<'.
                                    int nStartBaliseMalFormee = sXML.Substring(0, nEndBalise).LastIndexOf("<" + sUneBaliseSuivanteInconnue) + 1;

                                    // The slice ends at nEndBalise plus the name length plus 3,
                                    // which is just past "</name>" when that closing tag follows
                                    // the signature's '>' directly.
                                    string sBaliseXML = sXML.Substring(nStartBaliseMalFormee, (nEndBalise + sUneBaliseSuivanteInconnue.Length + 3) - nStartBaliseMalFormee);

                                    dn = "";
                                    Debug.WriteLine("   - vérification signature : " + currentSignature);

                                    // An ID fails when DN extraction on its element returns
                                    // nothing. Each result is ANDed in, so one failure marks the
                                    // whole document incorrect.
                                    bool signatureOK = CheckSignatureBalise(sBaliseXML, sUneBaliseSuivanteInconnue, currentSignature, 1, dn);

                                    Debug.WriteLine((signatureOK) ? (dn) : ("intégrité référentielle incorrecte !"));
                                    bResult &= signatureOK;
                                }
                                catch (Exception ex)
                                {
                                    // A slicing or native exception counts as a failed signature
                                    // and does not stop the check of the remaining IDs.
                                    Log.ExceptionLogger.Info("ZalsaRen.WinNotaires.Signature.CheckIntegrity : exception error", ex);
                                    bResult = false;
                                }
                            }
                            else
                                Debug.WriteLine(" pas de verif de sigFlux");
                        }
                    }
                }
                else
                    bResult = false;
            }


            Debug.WriteLine("Vérification d'intégrité terminée, le flux est : " + ((bResult) ? ("CORRECT") : ("INCORRECT")));
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.CheckIntegrity : Le flux est : " + ((bResult) ? ("CORRECT") : ("INCORRECT")));
            return bResult;
        }

        /// <summary>
        /// Signs Flux with the prefix-based signing call. It uses the same busy guard and checks as
        /// the policy variant, but an empty identifier means no prefix at all and Xades is passed
        /// as 1 or 0. forceLogin 1 opens a fresh session before signing and releases it after.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        bool ISignatureService.SignDocument(ref string Flux, bool Xades, string identifiant, int forceLogin)
        {
            bool bResult = false;

            if (!_isSigning)
            {
                try
                {
                    _isSigning = true;

                    if (!CheckSignable(Flux))
                        return false;

                    if (string.IsNullOrEmpty(identifiant))
                        identifiant = null;

                    uint nbrSignature = ((ITrustySignService)this).GetSignatureCount(Flux);
                    uint hResult = 0;

                    try
                    {
                        // Préparation des arguments de la fonction TS_XMLSign
                        char[] wSigPrefix = string.IsNullOrEmpty(identifiant) ? null : (identifiant + "\0").ToCharArray();
                        // The prefix built above ends in a NUL for the native side, or is null
                        // when no identifier was given; the document goes over as UTF-8 bytes with
                        // their byte count.
                        byte[] data = Encoding.UTF8.GetBytes(Flux);
                        uint dataSize = (uint)data.Length;

                        ((ITrustySignService)this).CreateSession(forceLogin);

                        // forceLogin is also handed to the native call directly, as 1 or 0.
                        uint nErrCode = win32.TS_XMLSign(hSession, 0, wSigPrefix, data, dataSize, (uint)(Xades ? 1 : 0), (uint)forceLogin, ref hResult);
                        if (nErrCode != 0)
                            UpdateLastError();
                        else
                        {
                            string strResult = ((ITrustySignService)this).GetItemResultAsString(hResult, 0);
                            if (((ITrustySignService)this).GetSignatureCount(strResult) > nbrSignature)
                            {
                                bResult = true;
                                Flux = strResult;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (_isSigning)
                            setErrorString(SigningProcessBusy);
                        else
                            setErrorString(SigningProcessFailed);
                        throw new ApplicationException(((ISignatureService)this).GetLastErrorString(), ex);
                    }

                    if (hResult != 0)
                        ((ITrustySignService)this).ReleaseResult(hResult);

                    // Forced signing ends by closing the session, which also clears the login and
                    // busy flags; with 0, the session stays open for the next call.
                    if (forceLogin == 1)
                        ((ITrustySignService)this).ReleaseSession();
                }
                finally
                {
                    _isSigning = false;
                }
            }

            return bResult;
        }

        #endregion

        #region --- internals variables and code ---

        /// <summary>
        /// Holds the last message for callers: either one of the constants below, set through
        /// setErrorString, or text fetched by UpdateLastError from the native library.
        /// </summary>
        private string _strLastError = "";

        /// <summary>
        /// Native session handle; 0 means no session is open, and CreateSession treats 0 as a
        /// reason to open one.
        /// </summary>
        private uint _hInternalSession;

        /// <summary>
        /// True once TS_Login has succeeded on the current session; ReleaseSession resets it.
        /// </summary>
        private bool _logInAtLeastOnce;

        #region --- Constants used in this wrapper ---

        /// <summary>
        /// User-facing messages, stored in the last-error string by setErrorString.
        /// </summary>
        private const string InternetConnectionUnavailable
            = "Votre ordinateur ne semble pas être connecté à l'Intranet Notaires.\r\nVeuillez-vous connecter et recommencer l'opération.";

        private const string SigningProcessBusy
            = "Une opération de signature est déjà en cours.";

        private const string SigningProcessFailed
            = "L'opération de signature n'a pas aboutie, veuillez vérifier votre connection internet et recommencer.\r\n";

        private const string XmlStreamIsEmpty
            = "Le flux à signer est vide.\r\nOpération annulée.";

        private const string TrustysignUnavaillable
            = "Impossible de trouver les fichiers nécessaires à la signature de votre document.\r\nOpération annulée.";

        /// <summary>
        /// Static, so one signing at a time across every instance in the application domain;
        /// ReleaseSession on any instance clears it.
        /// </summary>
        private static bool _isSigning = false;

        #endregion

        #region --- Win32 External calls ---

        /// <summary>
        /// P/Invoke declarations for the native signing DLL, loaded through the Windows search
        /// path, plus the wininet connectivity query. Most functions return 0 on success and hand
        /// results back through handles that this class frees with TS_ReleaseResult.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        private class win32
        {
            /// <summary>
            /// Operation labels; only TS_SIG_OPERATION is sent, as UTF-8 bytes, by the policy
            /// signing path.
            /// </summary>
            internal struct TSXMLLabelOperation
            {
                internal const string TS_SIG_OPERATION = "SignatureOperation";
                internal const string TS_SIGAUTH_OPERATION = "AuthenticSignatureOperation";
                internal const string TS_SIGCHECK_OPERATION = "CheckOperation";
                internal const string TS_CIPH_OPERATION = "cipherOperation";
                internal const string TS_UNCIPH_OPERATION = "uncipherOperation";
            }
            /// <summary>
            /// Numbering starts at 1, so TS_XADES_OPERATION is 2 and TS_XMLCHECK_OPERATION is 3.
            /// </summary>
            internal enum TSXMLOperation : uint
            {
                TS_DSIG_OPERATION = 1,
                TS_XADES_OPERATION,
                TS_XMLCHECK_OPERATION
            }

            //DLL d'acces aux extension Trusty Sign, emplacement dans le path de Windows.
            [DllImport("TShl_CSN.dll")]
            internal extern static IntPtr GetModuleVersion();

            /// <summary>
            /// With CharSet.Ansi, char[] buffers are marshalled as ANSI bytes in both directions;
            /// dnSize comes back with the length GetCardDN uses to cut the string.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetDN(uint hSession, [MarshalAs(UnmanagedType.LPArray), In, Out] char[] dn, ref uint dnSize);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_CreateSession(ref uint hSession);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_ReleaseSession(uint hSession);

            /// <summary>
            /// sigPrefix may be null, which marshals as a null pointer.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XMLSign(
                uint hSession,
                uint hXml,
             [MarshalAs(UnmanagedType.LPArray), In, Out] char[] sigPrefix,
             [MarshalAs(UnmanagedType.LPArray), In, Out] byte[] sourceData,
                uint sourceDataSize,
                uint timeStamp,
                uint forceLogin,
                ref uint hResult);

            /// <summary>
            /// resultSize goes in as the buffer capacity and comes back as the size GetItemResult
            /// uses to trim its copy.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetItemResult(
                uint hResult,
                uint item,
                [MarshalAs(UnmanagedType.LPArray), In, Out] byte[] result,
                ref uint resultSize);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XMLVerify(
                uint hSession,
                uint hXml,
                uint pos,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] id,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] signedData,
                uint signedDataSize,
                ref uint hResult);

            /// <summary>
            /// nCount is the buffer capacity in characters; UpdateLastError passes 10000 with a
            /// buffer of the same size.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetLastErrorMessage(
                uint hSession,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] sMsg,
                uint nCount);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_ReleaseResult(
                uint hResult);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XMLGetSignatureID(
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] signedData,
                uint signedDataSize,
                ref uint hResult);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetResultMaxSize(
                uint hResult,
                ref uint maxsize);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetResultCount(
                uint hResult,
                ref uint ncount);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XMLExtractDN(
                uint hSession,
                uint hXml,
                uint pos,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] sid,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] signedData,
                uint signedDataSize,
                ref uint hResult);

            /// <summary>
            /// Takes UTF-8 bytes, while the signature-ID call takes the text as a char array.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XMLGetSignatureCount(
                [MarshalAs(UnmanagedType.LPArray), In, Out] byte[] signedData,
                uint signedDataSize,
                ref uint ncount);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint UnsignDocument(
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] dn,   //char* dn
                ref uint dnSize,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] sourceData,    //char* sourceData
                ref uint sourceDataSize,
                [MarshalAs(UnmanagedType.LPArray), In, Out] char[] signedData,     //char* signedData
                uint signedDataSize);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_GetSignatureCertificateInfo(
                uint hSession,
                ref uint infoCert);

            /// <summary>
            /// Uses the stdcall convention, like the policy, certificate and signature-info imports
            /// below, while the session and result imports use cdecl.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.StdCall)]
            internal extern static uint TS_GetDataOnToken(
                uint hSession,
                [In] string szLabel,
                [In, Out] ref uint hresult);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_Login(
                uint hSession);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Ansi, SetLastError = true,
                CallingConvention = CallingConvention.Cdecl)]
            internal extern static uint TS_XML_SignWithPolicy(
                uint hSession,
                [In] byte[] pDataIn,
                [In] uint nSizeDataIn,
                [In] string szPolicySignName,
                [In] uint bIsAskLogin,
                [In, Out] ref uint hResult);

            /// <summary>
            /// With byte[] arguments the bytes pass unchanged, so the strings arrive as UTF-8, and
            /// no terminator is added here.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Auto, SetLastError = true,
                CallingConvention = CallingConvention.StdCall)]
            internal extern static uint TS_XML_SetSigInfo(
                uint nType,
                [In] byte[] szIdSignature,
                [In] byte[] szTSXMLLabelOperation);

            /// <summary>
            /// With CharSet.Auto, these three strings marshal as UTF-16 on Windows.
            /// </summary>
            [DllImport("TShl_CSN.dll", CharSet = CharSet.Auto, SetLastError = true,
                CallingConvention = CallingConvention.StdCall)]
            internal extern static uint TS_XML_SetSignaturePlace(
                [In] string szCountryName,
                [In] string szCityName,
                [In] string szPostCode);

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Auto, SetLastError = true,
                CallingConvention = CallingConvention.StdCall)]
            internal extern static uint TS_GetCertificatePolicies(
                    uint hSession,
                    byte[] certificatType,
                    ref uint hresult
                    );

            [DllImport("TShl_CSN.dll", CharSet = CharSet.Auto, SetLastError = true,
                CallingConvention = CallingConvention.StdCall)]
            internal extern static uint TS_GetCertificateExtensions(
                    uint hSession,
                    byte[] certificateType,
                    ref uint hresult
                    );

            /// <summary>
            /// Windows connectivity query; Description receives connection-type flags, which
            /// IsConnectedToInternet ignores.
            /// </summary>
            [DllImport("wininet.dll")]
            internal extern static bool InternetGetConnectedState(ref int Description, int ReservedValue);

        }

        #endregion

        #endregion

        #region Outils

        #region --- internal signature ---

        /// <summary>
        /// Finds the nth element named sNodeName inside sXML and asks the native library for the DN
        /// of signatureID within that slice; the result is true when a DN comes back. When the
        /// element bounds are not found, including a start at index 0, the result is true without
        /// any native call. dn is a value parameter, so the caller's variable keeps its value.
        /// </summary>
        private bool CheckSignatureBalise(string sXML, string sNodeName, string signatureID, int nOccurence, string dn)
        {
            if (string.IsNullOrEmpty(dn))
                dn = "";

            bool bResult = true;

            int nStartBalise = AT("<" + sNodeName, sXML, nOccurence);
            int nEndBalise = AT("</" + sNodeName + ">", sXML, nOccurence) + sNodeName.Length + 3;

            if ((nEndBalise > 0) && (nStartBalise > 0) && (nStartBalise < nEndBalise))
            {
                string smallXMLFluxToCheck = sXML.Substring(nStartBalise, nEndBalise - nStartBalise);
                dn = ((ITrustySignService)this).XMLExtractDN(smallXMLFluxToCheck, signatureID);
                bResult = (dn.Length > 0);
            }

            return bResult;
        }

        #endregion

        /// <summary>Teste si on peut recevoir un flux XML pour la signature, si on est connecté à internet et si la Trustysign est bien installée.</summary>
        /// <param name="Flux">Le flux XML a tester.</param>
        /// <returns>VRAI si on peut continuer à signer, sinon FAUX.</returns>
        private bool CheckSignable(string Flux)
        {
            // Order matters for the message: the text of the first failing test is the one left in
            // the last-error string.
            if (string.IsNullOrEmpty(Flux))
            {
                setErrorString(XmlStreamIsEmpty);
                return false;
            }
            else if (!IsConnectedToInternet())
            {
                // IsConnectedToInternet already stored this message; it is set again here.
                setErrorString(InternetConnectionUnavailable);
                return false;
            }
            else if (!((ITrustySignService)this).IsTrustySignInstalled())
            {
                setErrorString(TrustysignUnavaillable);
                return false;
            }
            else
                return true;
        }

        #region --- Internal functions : Assessors and mutators ---

        /// <summary>
        /// Loads the native DLL through the version call. Any exception, such as the DLL not being
        /// found, or an empty version string means not installed.
        /// </summary>
        bool ITrustySignService.IsTrustySignInstalled()
        {
            bool bResult;
            try
            {
                // appel de GetModuleVersion pour tester si TrustySign est installé.
                string str;
                str = Marshal.PtrToStringAnsi(win32.GetModuleVersion());

                bResult = !string.IsNullOrEmpty(str);
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// retourne la carte en cours de lecture par l'application : dn de différentes branches suivant le style/code carte
        /// </summary>
        /// <returns>DN du certificat contenu dans la carte.</returns>

        [SuppressUnmanagedCodeSecurity]
        string ITrustySignService.GetCardDN()
        {
            ((ITrustySignService)this).CreateSession(/*nGlobal.Session.hCard,*/ 0);

            //variable locales
            string dn;
            // dnSize is passed by ref. After a successful call, the code treats it as the DN
            // length plus one trailing character, which Substring drops: a dnSize of 12 keeps the
            // first 11 characters. The session is reused through CreateSession(0).
            uint dnSize = 100000;
            char[] carDn = new char[10000];

            //retour de notre fonction
            uint nRet = win32.TS_GetDN(
                hSession,
                carDn,
                ref dnSize);
            if (nRet != 0)
            {
                UpdateLastError();
                dn = "";
            }
            else
            {
                dn = new String(carDn);
                dn = dn.Substring(0, (int)dnSize - 1);
                // Embedded NULs become spaces and the ends are trimmed, so padding left in the
                // buffer disappears.
                dn = dn.Replace('\0', ' ');
                dn = dn.Trim();
            }

            return dn;
        }

        /// <summary>
        /// Returns the number of items in a result handle; it is 0 both when the result is empty
        /// and when the native call fails, the failure being recorded as the last error.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        uint ITrustySignService.GetResultCount(uint hResult)
        {
            uint ncount = 0;
            uint nRet = win32.TS_GetResultCount(
                hResult,
                ref ncount);
            if (nRet != 0)
            {
                UpdateLastError();
                ncount = 0;
            }
            return ncount;
        }

        /// <summary>
        /// Returns the largest item size in the handle, which sizes the read buffer in
        /// GetItemResult; it is 0 on failure, which leads to a zero-length buffer.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        uint ITrustySignService.GetResultMaxSize(uint hResult)
        {
            uint maxsize = 0;
            uint nRet = win32.TS_GetResultMaxSize(
                hResult,
                ref maxsize);

            if (nRet != 0)
            {
                UpdateLastError();
                maxsize = 0;
            }

            return maxsize;
        }

        /// <summary>
        /// Frees a result handle once its items have been copied; a failure is recorded but not
        /// thrown.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        void ITrustySignService.ReleaseResult(uint hResult)
        {
            uint nRet = win32.TS_ReleaseResult(hResult);
            if (nRet != 0)
                UpdateLastError();
        }

        /// <summary>
        /// Reads in two steps: the maximum item size sizes the buffer, then the native call fills
        /// it and rewrites maxSize with the size it reports for this item. The returned array has
        /// exactly that length: with a maximum of 4096 and an item of 1200, a 1200-byte copy comes
        /// back. A failed read returns an empty array.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        byte[] ITrustySignService.GetItemResult(uint hResult, uint nIndexBase0)
        {
            uint maxSize = ((ITrustySignService)this).GetResultMaxSize(hResult);
            byte[] result = new byte[maxSize];
            uint nRet = win32.TS_GetItemResult(hResult, nIndexBase0, result, ref maxSize);
            if (nRet != 0)
            {
                UpdateLastError();
                return new byte[0];
            }
            else
            {
                byte[] resizedArray = new byte[maxSize];
                // Math.Min keeps the copy within the source buffer if the reported size is larger
                // than it; the extra bytes in that case stay 0.
                Array.Copy(result, resizedArray, Math.Min(result.Length, (int)maxSize));
                return resizedArray;
            }
        }

        [SuppressUnmanagedCodeSecurity]
        string ITrustySignService.GetItemResultAsString(uint hResult, uint nIndexBase0)
        {
            byte[] dd = ((ITrustySignService)this).GetItemResult(hResult, nIndexBase0);
            // Decodes UTF-8 and removes every NUL, so a terminator counted in the item size leaves
            // no trace in the string.
            return Encoding.UTF8.GetString(dd).Replace("\0", "");
        }

        /// <summary>
        /// Extracts the signer DN of one signature from an XML fragment, passed as a char array
        /// with its string length, using the current session handle without opening one. The
        /// session is released at the end of each call, so the next CreateSession(0) opens a new
        /// session and the cached login is cleared.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        string ITrustySignService.XMLExtractDN(string signedData, string signatureID)
        {
            string dn = "";
            uint pos = 0;
            uint hXml = 0;
            string id = "";
            uint hResult = 0;
            uint nSignedDataSize = (uint)signedData.Length;
            char[] cId = id.ToCharArray();
            char[] cSignedData = signedData.ToCharArray();
            uint nResult = win32.TS_XMLExtractDN(
                hSession,
                pos,
                hXml,
                cId,
                cSignedData,
                nSignedDataSize,
               ref hResult);

            if (nResult != 0)
            {
                UpdateLastError();
                dn = "";
            }
            else
            {
                dn = ((ITrustySignService)this).GetItemResultAsString(hResult, 0);
                ((ITrustySignService)this).ReleaseResult(hResult);
            }

            ((ITrustySignService)this).ReleaseSession();

            return dn;
        }

        /// <summary>
        /// Counts signatures by passing the document's UTF-8 bytes to the native counter, which
        /// needs no session. It returns 0 on failure, the same value as for an unsigned document;
        /// the last-error string tells the two apart.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        uint ITrustySignService.GetSignatureCount(string signedData)
        {
            uint nCount = 0;
            byte[] bSignedData = Encoding.UTF8.GetBytes(signedData);
            uint nSignedDataSize = (uint)bSignedData.Length;
            uint nRet = win32.TS_XMLGetSignatureCount(
                bSignedData,
                nSignedDataSize,
                ref nCount);

            if (nRet != 0)
            {
                UpdateLastError();
                nCount = 0;
            }

            return nCount;
        }

        /// <summary>
        /// Returns the IDs of all signatures, comma-separated in the order the native result lists
        /// them, or "" when the document has none or the ID call fails. Items "sigA" and "sigB"
        /// give "sigA,sigB".
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        string ITrustySignService.GetSignatureID(string signedData)
        {
            string strResult = "";
            uint nSignaturesNombre = ((ITrustySignService)this).GetSignatureCount(signedData);
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.GetSignatureID : nbrSignature = " + nSignaturesNombre);

            if (nSignaturesNombre != 0)
            {
                uint hResult = 0;
                // Unlike the counter, this call takes the text as a char array with its character
                // count.
                uint nBufferSize = (uint)signedData.Length;
                char[] cSignedData = signedData.ToCharArray();

                uint nErrCode = win32.TS_XMLGetSignatureID(cSignedData, nBufferSize, ref hResult);
                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.GetSignatureID : win32.TS_XMLGetSignatureID() nErrCode = " + nErrCode);
                if (nErrCode != 0)
                {
                    UpdateLastError();
                    return "";
                }

                uint nSignatures = ((ITrustySignService)this).GetResultCount(hResult);
                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.GetSignatureID : nSignatures = " + nSignatures);
                // Each item is appended with a trailing comma; the last comma is cut off after the
                // loop.
                for (int i = 0; i < nSignatures; i++)
                {
                    string signature = ((ITrustySignService)this).GetItemResultAsString(hResult, (uint)i);
                    strResult += signature + ",";
                }
                if (!String.IsNullOrEmpty(strResult))
                    strResult = strResult.Substring(0, strResult.Length - 1);

                ((ITrustySignService)this).ReleaseResult(hResult);
            }

            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.GetSignatureID : strResult = " + strResult);
            return strResult;
        }

        /// <summary>
        /// A ne pas vraiment utiliser, effet de bord lors du traitement des flux XML
        /// </summary>
        /// <param name="sourceData">flux source</param>
        /// <param name="signedData">flux signé</param>
        /// <returns>vrai ou faux</returns>

        [SuppressUnmanagedCodeSecurity]
        bool ITrustySignService.UnSignDocument(ref string dn, string sourceData, string signedData)
        {
            // A zero-length signed document returns false before any native call.
            if (signedData.Length == 0)
                return false;

            uint dnSize = 10000; char[] cDn = new char[10000];
            char[] cSourceData = new char[signedData.Length];
            uint nSourceDataSize = (uint)sourceData.Length;

            char[] cSignedData = signedData.ToCharArray();
            uint nSignedDataSize = (uint)signedData.Length;

            // This native function takes no session handle; only its return code decides the
            // result.
            uint nRet = win32.UnsignDocument(
                cDn,
                ref dnSize,
                cSourceData,
                ref nSourceDataSize,
                cSignedData,
                nSignedDataSize);

            if (nRet != 0)
            {
                UpdateLastError();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Read-only view of the stored handle, passed to the session-based native calls.
        /// </summary>
        private uint hSession
        {
            get { return _hInternalSession; }
        }

        /// <summary>
        /// With no argument, a new session is always forced.
        /// </summary>
        uint ITrustySignService.CreateSession()
        {
            return ((ITrustySignService)this).CreateSession(1);
        }


        /// <summary>
        /// Returns the session to use. With 0, the existing handle is reused; with 1, or when no
        /// session exists, the old one is released first, which resets the login and busy flags,
        /// and a new native session is created. A first call with 0 sees handle 0, switches to 1
        /// and opens a session; a second call with 0 returns the same handle.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        uint ITrustySignService.CreateSession(int forceLogin)
        {
            if (_hInternalSession == 0) forceLogin = 1;

            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.CreateSession : _hInternalSession = " + _hInternalSession);
            Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.CreateSession : forceLogin = " + forceLogin);
            if (forceLogin == 1)
            {
                ((ITrustySignService)this).ReleaseSession();

                uint hSession_in = 0;

                // appel normal avec Traitement des erreurs sinon XL d'erreur
                uint nRet = win32.TS_CreateSession(ref hSession_in);
                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.CreateSession : TS_CreateSession error = " + nRet);
                if (nRet != 0)
                    UpdateLastError();

                // The handle written by the native call is stored even when the call returned an
                // error, so it can be 0 after a failed creation.
                _hInternalSession = hSession_in;

                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.CreateSession : _hInternalSession = " + _hInternalSession);

                return hSession_in;
            }
            else
            {
                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.CreateSession : _hInternalSession = " + _hInternalSession);
                return _hInternalSession;
            }
        }


        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        uint ITrustySignService.CreateSession(bool forceLogin)
        {
            return ((ITrustySignService)this).CreateSession(forceLogin ? 1 : 0);
        }

        /// <summary>
        /// Closes the native session if one is open and clears the handle, the cached login flag
        /// and the static busy flag. Nothing happens when the handle is already 0, so repeated
        /// calls do no further work.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        bool ITrustySignService.ReleaseSession()
        {
            bool result = true;

            if (_hInternalSession != 0)
            {
                uint nRet = win32.TS_ReleaseSession(_hInternalSession);
                _logInAtLeastOnce = false;
                if (nRet == 0)
                {
                    result = false;
                }
                _isSigning = false;
                _hInternalSession = 0;
            }

            return result;
        }

        /// <summary>
        /// Stores a fixed message for GetLastErrorString without any native call.
        /// </summary>
        private void setErrorString(string ErrorString)
        {
            _strLastError = ErrorString;
        }

        [SuppressUnmanagedCodeSecurity]
        private void UpdateLastError()
        {
            // Native messages can only be fetched while a session handle exists; with none, the
            // previous message stays in place. Up to 10000 characters are read, NULs turn into
            // spaces and the text is trimmed; if the message call itself fails, a generic text is
            // stored instead.
            if (_hInternalSession != 0)
            {
                char[] charRet = new char[10000];
                uint nRet = win32.TS_GetLastErrorMessage(_hInternalSession, charRet, 10000);

                string sErrorMessage;
                if (nRet != 0)
                {
                    sErrorMessage = "Erreur inconnue.";
                }
                else
                {
                    sErrorMessage = new string(charRet).Replace('\0', ' ').Trim();
                    Trace.WriteLineIf(sErrorMessage.Length > 0, "ERREUR : " + sErrorMessage);
                }

                Log.GlobalLogger.Info("ZalsaRen.WinNotaires.Signature.TrustySignService.UpdateLastError : sErrorMessage = " + sErrorMessage);
                _strLastError = sErrorMessage;
            }
        }

        #endregion

        #region --- Méthodes gestions interne de la durée de vie de l'objet ---

        /// <summary>
        /// Releases the native session; calling it again, or the finalizer running later, does
        /// nothing more because the handle is then 0.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        public void Dispose()
        {
            ((ITrustySignService)this).ReleaseSession();
        }

        /// <summary>
        /// Performs the same release for an instance that was never disposed; it runs on the
        /// finalizer thread and also clears the static busy flag.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        ~TrustySignService()
        {
            ((ITrustySignService)this).ReleaseSession();
        }

        #endregion

        #region --- Méthodes utilitaire simulant les fonctions "stockées" dans les bibliotheques Notaires ---

        /// <summary>
        /// Replaces characters in the expression string.
        /// </summary>
        /// <param cString="cExpression">Original string.</param>
        /// <param Numeric="nStartReplacement">Starting position to begin replacement.</param>
        /// <param Numeric="nCharactersReplaced">Number of characters replaced.</param>
        /// <param String="cReplacement">Original string.</param>
        /// <returns>A string.</returns>
        private static string Stuff(string cExpression, int nStartReplacement, int nCharactersReplaced, string cReplacement)
        {
            // Removes nCharactersReplaced characters at the 0-based nStartReplacement and inserts
            // cReplacement there. Stuff("abcdef", 1, 2, "XY") removes "bc" and gives "aXYdef";
            // with a count of 0, it only inserts.
            StringBuilder sb = new StringBuilder(cExpression);
            if (nCharactersReplaced + nStartReplacement - 1 >= cExpression.Length)
                nCharactersReplaced = cExpression.Length - nStartReplacement + 1;
            if (nCharactersReplaced != 0)
            {
                sb.Remove(nStartReplacement, nCharactersReplaced);
            }
            sb.Insert(nStartReplacement, cReplacement);
            return sb.ToString();
        }

        private static string StrExtract(string cSearchExpression, string cBeginDelim, string cEndDelim)
        {
            string calc = cSearchExpression;
            string bDelim = cBeginDelim;
            string eDelim = cEndDelim;
            string rString = "";

            // Returns the text between the first cBeginDelim and the next cEndDelim after it,
            // skipping one character past the begin position, which fits the single-character
            // delimiters its callers pass. "CN=X (12345678A)" gives positions 5 and 15 and returns
            // "12345678A". If no end delimiter follows, it returns "". If the begin delimiter is
            // missing, the search starts at 0 and everything before the first end delimiter is
            // returned.
            int bPosition = calc.IndexOf(bDelim);
            int ePosition = calc.IndexOf(eDelim, (bPosition + 1));
            if (ePosition > bPosition)
                rString = cSearchExpression.Substring(bPosition + 1, ePosition - bPosition - 1);

            return rString;
        }

        private static string StrExtract(string cSearchExpression, string cBeginDelim, string cEndDelim, int nBeginOccurence)
        {
            // This occurrence form matches case-sensitively (nFlags 0).
            return StrExtract(cSearchExpression, cBeginDelim, cEndDelim, nBeginOccurence, 0);
        }

        private static string StrExtract(string cSearchExpression, string cBeginDelim, string cEndDelim, int nBeginOccurence, int /* nMatchCase 0 ou 1 */ nFlags)
        {
            string calc = cSearchExpression;
            string bDelim = cBeginDelim;
            string eDelim = cEndDelim;
            string rString = ""; // return vide si pas de elems

            if (1 == nFlags)
            {
                calc = calc.ToLower();
                bDelim = bDelim.ToLower();
                eDelim = eDelim.ToLower();
            }

            // bPosition is the index just past the nth begin delimiter (AT plus its length). In
            // "<a></b>" with "</" and ">", AT gives 3, so bPosition is 5 and ePosition is 6, which
            // returns "b". With nFlags 1, the search runs on lower-cased copies but the returned
            // text keeps its original case.
            int bPosition = (AT(bDelim, calc, nBeginOccurence) + 1 + bDelim.Length) - 1;
            int ePosition = calc.IndexOf(eDelim, (bPosition + 1));
            if (ePosition > bPosition)
            {
                rString = cSearchExpression.Substring(bPosition, ePosition - bPosition);
            }
            return rString;
        }

        /// <summary>
        /// Returns true when every character is a digit; an empty string also gives true because
        /// the loop never runs.
        /// </summary>
        private static bool IsDigit(string sReceive)
        {
            bool bResult = true;

            foreach (char c in sReceive)
            {
                if (!Char.IsDigit(c))
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>Permet d'obtenir la position (base 0) de la n-ième occurrence d'une chaîne, -1 si elle est absente.</summary>
        /// <param name="cSearchFor">La chaîne recherchée.</param>
        /// <param name="cSearchIn">La chaine contenant ce que vous cherchez.</param>
        /// <param name="nOccurence">Le nombre d'ocurence que l'on souhaite.</param>
        /// <returns>retourne la position sous forme d'integer.</returns>
        private static int AT(string cSearchFor, string cSearchIn, int nOccurence)
        {
            // Converts the 1-based result to 0-based, so "not found" (0) becomes -1. AT("b",
            // "abcb", 2) finds index 1, then 3, and returns 3; an nOccurence of 0 or less returns
            // -1.
            return __at(cSearchFor, cSearchIn, nOccurence, 1) - 1;
        }

        /// <summary>
        /// Internal function, returning the 1-based position of a searched subexpression in a string, 0 if not found.
        /// </summary>
        private static int __at(string cSearchFor, string cSearchIn, int nOccurence, int nMode)
        {
            // Mode 1 searches forward with IndexOf and restarts one past each hit, so overlapping
            // matches count ("aa" occurs twice in "aaa"); any other mode walks backward from the
            // end with LastIndexOf. Returns the 1-based position of the nth hit, or 0.
            int nPos = 0;
            int nInitPos = (nMode == 1 ? 0 : cSearchIn.Length);

            for (int nCount = 1; nCount <= nOccurence; nCount++)
            {
                nInitPos = (nMode == 1 ? cSearchIn.IndexOf(cSearchFor, nInitPos) : cSearchIn.LastIndexOf(cSearchFor, nInitPos));
                if (nInitPos < 0)
                {
                    break;
                }
                nPos++;
                if (nPos == nOccurence)
                {
                    return nInitPos + 1;
                }
                if (nMode == 1)
                    nInitPos++;
                else
                    nInitPos--;
            }
            return 0;
        }

        #endregion

        #region --- Méthodes d'assitance pour déterminer la version de TrustySignPack_2_OrbeN installée ---

        public bool IsTrustyPack2()
        {
            // Reads the "Version" value of the last-install key under HKLM read-only. Returns true
            // when the text before the first '.' parses as an integer of 2 or more: "2.0.1" gives
            // 2. A missing key, or a first part that does not parse, gives false.
            RegistryKey myKey = Registry.LocalMachine.OpenSubKey(@"Software\TrustyCom\TrustyPack\lastinstall", false);
            if (myKey != null)
            {
                string versionLePlusRecent = myKey.GetValue("Version").ToString(); // ex TrustyPack_1_0_SP3_Install
                if (!string.IsNullOrEmpty(versionLePlusRecent))
                {
                    string[] decompositionVersion = versionLePlusRecent.Split(new[] { '.' });
                    if (decompositionVersion.Length > 0)
                    {
                        int majorVersion = 1;
                        if (int.TryParse(decompositionVersion[0], out majorVersion) && (majorVersion >= 2)) return true;
                    }

                }
            }

            return false;
        }

        public bool IsTrustyPack1()
        {
            // Uses the same key and parsing, but is true only for a major version of exactly 1:
            // "1.5" is true and "2.0" is false, so at most one of the two checks holds for a given
            // value.
            RegistryKey myKey = Registry.LocalMachine.OpenSubKey(@"Software\TrustyCom\TrustyPack\lastinstall", false);
            if (myKey != null)
            {
                string versionLePlusRecent = myKey.GetValue("Version").ToString(); // ex TrustyPack_1_0_SP3_Install
                if (!string.IsNullOrEmpty(versionLePlusRecent))
                {
                    string[] decompositionVersion = versionLePlusRecent.Split(new[] { '.' });
                    if (decompositionVersion.Length > 0)
                    {
                        int majorVersion = 0;
                        if (int.TryParse(decompositionVersion[0], out majorVersion) && (majorVersion == 1)) return true;
                    }

                }
            }

            return false;
        }

        #endregion

        #endregion
    }
}
