using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace Ralbenex.Notaires.RealCGU
{
    public class WebServices_RealCGU
    {
        #region attributs
        #region constantes
        /// <summary>
        /// A parameter with this key is appended as a query string instead of replacing a "{...}"
        /// placeholder.
        /// </summary>
        private const string queryParam = "QueryParam";
        private const string baseSecureURL = "secure/api/";
        private const string baseURL = "api/";
        /// <summary>
        /// The key must match the placeholder name in the route templates, because "{" + key + "}"
        /// is replaced with the value.
        /// </summary>
        private const string parameterProduitCode = "pdtCode";
        private const string parameterServiceCode = "srvCode";
        /// <summary>
        /// signer la CGU à la place de l'utilisateur
        /// </summary>
        private const string parameterCn = "cn";

        private const string url_ListeProduitsActifs = "v1/produits/";
        private const string url_UnProduitActif = "v1/produits/{pdtCode}/";
        private const string url_cgu = "v1/cgu/";
        private const string url_cguProduit = "v1/cgu/{pdtCode}/";
        private const string url_cguServiceProduit = "v1/cgu/{pdtCode}/{srvCode}/";
        private const string url_Future = "future/";
        private const string url_cguServiceProduitFuture = "v1/cgu/{pdtCode}/{srvCode}/future/";
        private const string url_Doc = "doc/";
        private const string url_Doc_CguServiceProduit = "v1/cgu/{pdtCode}/{srvCode}/doc/";
        private const string url_Doc_CguServiceProduitFuture = "v1/cgu/{pdtCode}/{srvCode}/future/doc/";
        private const string url_Signataires = "v1/signataires/";
        private const string url_SignatairesCGU = "v1/signataires/{pdtCode}/{srvCode}/";
        private const string url_SignatairesCGU_Future = "v1/signataires/{pdtCode}/{srvCode}/future/";
        private enum Method { GET, POST, HEAD };
        #endregion

        /// <summary>
        /// Reset at the start of each request and set from the response when there is one. The
        /// value stays OK after an exception.
        /// </summary>
        private HttpStatusCode lastHttpStatusCode;      // valeur de http status lors du dernier appel à l'api
        /// <summary>
        /// Set by the request method, then possibly overwritten by the public method with a message
        /// specific to the status code.
        /// </summary>
        private string lastMessageError;                // valeur du dernier message d'erreur

        #region realSSL
        private RealSsl.RealSslManager _realSslManager;
        public RealSsl.WebServices.CguHelper _cguHelper;
        private string urlBase;
        private bool isRealSslDisposable = true;
        #endregion
        #region curseur windows
        private Cursor cursorDefault;

        #endregion
        #endregion

        #region constructeurs
        /// <summary>
        /// The manager comes from RealSslManager.GetManager and is disposed when this object is
        /// finalized. The cursor that is current at construction time is saved and restored after
        /// every call, rather than the cursor current at the time of that call.
        /// </summary>
        public WebServices_RealCGU()
        {
            LogDebug("constructor WebServices_RealCGU");
            cursorDefault = Cursor.Current;
            _realSslManager = RealSsl.RealSslManager.GetManager();

            _cguHelper = _realSslManager.WebServices.CguHelper;
            // Every public route is prefixed with the secure base path, for example "secure/api/"
            // + "v1/produits/".
            urlBase = baseSecureURL;
        }

        /// <summary>
        /// The manager supplied here is used as it is and never disposed by this class, because
        /// isRealSslDisposable is set to false. Its WebServices.CguHelper is read immediately, so a
        /// null manager makes this constructor throw.
        /// </summary>
        public WebServices_RealCGU(RealSsl.RealSslManager realSslManager)
        {
            LogDebug("constructor WebServices_RealCGU avec realSslManager en paramètre");
            cursorDefault = Cursor.Current;
            _realSslManager = realSslManager;

            _cguHelper = _realSslManager.WebServices.CguHelper;
            urlBase = baseSecureURL;
            isRealSslDisposable = false;
        }

        /// <summary>
        /// The finalizer disposes the manager only when this instance obtained it itself through
        /// GetManager. A manager passed to the second constructor belongs to the caller and is left
        /// untouched. The finalizer runs on the finalizer thread at a time chosen by the garbage
        /// collector.
        /// </summary>
        ~WebServices_RealCGU()
        {
            if (isRealSslDisposable) DisposeRealSSL();
        }

        #endregion



        #region methodes privees
        /// <summary>
        /// Écriture dans les logs
        /// </summary>
        /// <param name="logMessage"></param>
        private static void Log(string logMessage)
        {
            StreamWriter w = File.AppendText("Ralbenex.Notaires.RealCGU.log");
            w.WriteLine("{0} {1} --> {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), logMessage);
            w.Flush();
            w.Close();
        }

        private void LogError(string message)
        {
            LogDebug("Erreur : " + message);
        }

        /// <summary>
        /// Écriture d'un debug dans les logs
        /// </summary>
        /// <param name="logMessage"></param>
        public void LogDebug(string logMessage)
        {
            // One writer at a time: finalizers log too (DisposeRealSSL), and a second open of the
            // file while one writes is refused (sharing violation).
            lock (_logLock) Log(logMessage);
        }

        private static readonly object _logLock = new object();

        private void LogException(Exception ex)
        {
            LogDebug("Exception : " + ex.Message);
        }

        /// <summary>
        /// A null response is logged explicitly, so a failed call still leaves a trace after the
        /// request line.
        /// </summary>
        private void LogReponse(RealSsl.EnvelopRetourRest response)
        {
            if (response != null)
                LogDebug("Reponse StatusCode : " + response.StatusCode + Environment.NewLine + " Content reponse : " + response.FluxJson);
            else
                LogDebug("Reponse == null : ");
        }

        private void ReinitLastValues()
        {
            lastHttpStatusCode = HttpStatusCode.OK;
            lastMessageError = string.Empty;
        }

        /// <summary>
        /// Every call to the service goes through this method, which builds the final URL, sends
        /// the request and records the outcome in lastHttpStatusCode and lastMessageError. It never
        /// lets an exception out: any failure from the helper becomes a null return plus a message,
        /// and the public callers turn that null into an ExceptionRealCGU.
        /// </summary>
        private RealSsl.EnvelopRetourRest RestRequestRealSSL(string url, Method method, List<KeyValuePair<string, string>> parameters = null)
        {
            #region init
            RealSsl.EnvelopRetourRest response = null;
            // The trailing slash of the route template is removed before any query string is
            // added. For example, "secure/api/v1/signataires/{pdtCode}/{srvCode}/" with pdtCode
            // "A", srvCode "B" and a QueryParam "cn=x" becomes
            // "secure/api/v1/signataires/A/B?cn=x".
            var urlResult = url.TrimEnd('/');
            string data = string.Empty;
            lastMessageError = string.Empty;
            // Both last values are reset at the start of each request, so GetLastHttpStatusCode
            // and GetLastMessageError only ever describe the most recent call. Code that needs an
            // earlier result must read it before making another request.
            ReinitLastValues();

            #endregion

            #region remplacement des parametres
            // A null parameter list leaves the URL as the trimmed template. Any "{...}"
            // placeholder that no parameter supplies stays in the URL as literal text.
            if (parameters != null)
            {
                // The first pass replaces route placeholders, and the second pass appends query
                // strings. Because of the two passes, query entries can appear anywhere in the
                // list and are still added only after every placeholder has been replaced.
                foreach (var p in parameters)
                {
                    // Entries keyed QueryParam are never used for placeholder replacement. Their
                    // value must already be a complete "name=value" pair.
                    if (p.Key != queryParam)
                    {
                        urlResult = urlResult.Replace("{" + p.Key + "}", p.Value);
                    }
                }
                // The first query entry is prefixed with "?" and each later one with "&". For
                // example, two entries "a=1" and "b=2" add "?a=1&b=2".
                var count = 0;
                foreach (var p in parameters)
                {
                    if (p.Key == queryParam)
                    {
                        var d = count == 0 ? "?" : "&";
                        urlResult = urlResult + d + p.Value;
                        count++;
                    }
                }
            }
            #endregion

            // The logged URL is the fully resolved one, including the query string. This makes
            // each log line match the request actually sent.
            LogDebug("Call restService " + method.ToString() + " " + urlResult);
            try
            {
                // appel au serveur CGU
                switch (method)
                {
                    case Method.GET:
                        response = _cguHelper.CallRestServiceGet(urlResult);
                        break;
                    // No request body is sent, because data is always empty here. A POST only ever
                    // produces a response with status OK, built locally when the helper reports
                    // success. When the helper reports failure, response stays null and the caller
                    // receives the "Réponse vide." message.
                    case Method.POST:
                        if (_cguHelper.PostRestService(urlResult, data))
                        {
                            response = new RealSsl.EnvelopRetourRest();
                            response.StatusCode = HttpStatusCode.OK;
                        }
                        break;
                    case Method.HEAD:
                        response = _cguHelper.CallRestServiceHead(urlResult);
                        break;
                }
                // récupération du status code
                if (response != null)
                    lastHttpStatusCode = response.StatusCode;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. Only its message survives, in lastMessageError,
                // and it is also written to the log through LogReponse below.
                lastMessageError = "Exception : " + ex.Message;
            }

            // This check fills the message only when nothing was recorded, so an exception message
            // set in the catch block is never overwritten.
            if (response == null && lastMessageError == string.Empty)
                lastMessageError = "Réponse vide.";

            LogReponse(response);

            // retourne la réponse
            return response;
        }

        #endregion

        #region methodes publiques

        /// <summary>
        /// Permet de détruire les singletons lors de la destruction de l'objet
        /// </summary>
        public void DisposeRealSSL()
        {
            try
            {
                LogDebug("DisposeRealSSL");
                _realSslManager.Dispose();
            }
            catch (Exception)
            {
            }            
        }

        #region GetLastMessageError
        /// <summary>
        /// Status code de la dernière requête envoyée au serveur {url_CguRestService}
        /// </summary>
        /// <returns>Status code de la dernière requête envoyée au serveur {url_CguRestService}</returns>
        public HttpStatusCode GetLastHttpStatusCode()
        {
            return lastHttpStatusCode;
        }
        /// <summary>
        /// le dernier message d'erreur formaté
        /// </summary>
        /// <returns></returns>
        public string GetLastMessageError()
        {
            if (lastHttpStatusCode == HttpStatusCode.OK)
                return lastMessageError;
            else
                return lastMessageError + " ( " + "HttpStatusCode = " + lastHttpStatusCode.ToString() + ")";
        }
        #endregion

        /// <summary>
        /// retourne la liste des produits actifs.
        /// </summary>
        /// <returns>retourne la liste des produits actifs.</returns>
        public List<Produit> getListProduitsActifs()
        {
            try
            {
                LogDebug("getListProduitsActifs");
                // The wait cursor is always restored in the finally block, even when
                // ExceptionRealCGU or a JSON error leaves the method.
                Cursor.Current = Cursors.WaitCursor;

                // appel de l'api          
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_ListeProduitsActifs, Method.GET);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<List<Produit>>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Indique si le produit est actif côté CGU.
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>
        /// <returns></returns>
        public bool getIs_ProduitActif(string pdtCode)
        {
            try
            {
                LogDebug("getIs_ProduitActif");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode)
                    };

                // appel de l'api            
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_UnProduitActif, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            // This overwrites the message left by the request, so
                            // GetLastMessageError then shows this text followed by the status
                            // suffix.
                            lastMessageError = "Le produit n'est pas trouvé.";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Indique si le produit est actif côté CGU.
        /// </summary>
        /// <param name="produit">produit à interroger</param>
        /// <returns></returns>
        public bool getIs_ProduitActif(Produit produit)
        {
            // A null produit throws NullReferenceException here, before any request is sent. The
            // same applies to every overload that takes a Produit.
            return getIs_ProduitActif(produit.pdtCode);
        }

        /// <summary>
        /// Retourne le texte des CGU pour le produit. 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>
        /// <returns></returns>
        public CGU getCGU_Produit(string pdtCode)
        {
            try
            {
                LogDebug("getCGU_Produit");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode)
                    };

                // appel de l'api            
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_cguProduit, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le code produit est null ou vide.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit n'est pas trouvé.";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<CGU>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne le texte des CGU pour le produit. 
        /// </summary>
        /// <param name="produit">produit à interroger</param>
        /// <returns></returns>
        public CGU getCGU_Produit(Produit produit)
        {
            return getCGU_Produit(produit.pdtCode);
        }

        /// <summary>
        /// Retourne le texte des CGU pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>  
        /// <returns></returns>        
        public CGU getCGU_ServiceProduit(CodeProduits pdtCode, CodeService srvCode)
        {
            return getCGU_ServiceProduit(pdtCode.GetStringValue(), srvCode.GetStringValue());
        }
       
        /// <summary>
        /// Retourne le texte des CGU pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>       
        /// <returns></returns>
        public CGU getCGU_ServiceProduit(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getCGU_ServiceProduit");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_cguServiceProduit, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                {
                    throw new ExceptionRealCGU(GetLastMessageError());
                }
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le code produit ou le code du service est null ou vide.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<CGU>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne le texte des CGU pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="produit">produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>  
        /// <returns></returns>
        public CGU getCGU_ServiceProduit(Produit produit, string srvCode)
        {
            return getCGU_ServiceProduit(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Indique si un CGU est présent côté API CGU
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>         
        /// <returns></returns>
        public bool getIs_CGU_ServiceProduit(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getIs_CGU_ServiceProduit");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_cguServiceProduit, Method.HEAD, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le code produit ou le code du service est null ou vide.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Indique si un CGU est présent côté API CGU
        /// </summary>
        /// <param name="produit">produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>         
        /// <returns></returns>
        public bool getIs_CGU_ServiceProduit(Produit produit, string srvCode)
        {
            return getIs_CGU_ServiceProduit(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Indique si un CGU est présent côté API CGU
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>         
        /// <returns></returns>
        public bool getIs_CGU_ServiceProduit(CodeProduits pdtCode, CodeService srvCode)
        {
            return getIs_CGU_ServiceProduit(pdtCode.GetStringValue(), srvCode.GetStringValue());
        }

        /// <summary>
        /// Retourne le texte de la CGU en version "future" pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public CGU getCGU_Future_ServiceProduit(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getCGU_Future_ServiceProduit");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_cguServiceProduitFuture, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le code produit ou le code du service est null ou vide.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<CGU>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne le texte de la CGU en version "future" pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="produit">produit à interroger</param>      
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public CGU getCGU_Future_ServiceProduit(Produit produit, string srvCode)
        {
            return getCGU_Future_ServiceProduit(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Retourne le texte de la CGU en version "future" pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public CGU getCGU_Future_ServiceProduit(CodeProduits pdtCode, CodeService srvCode)
        {
            return getCGU_Future_ServiceProduit(pdtCode.GetStringValue(), srvCode.GetStringValue());
        }
        /// <summary>
        /// Télécharge le texte des CGU pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="produit">produit à interroger</param>
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="filePath_Doc_Cgu">chemin absolu du fichier à télécharger</param>
        /// <returns></returns>
        public bool getTexte_CGU(Produit produit, string srvCode, string filePath_Doc_Cgu)
        {
            try
            {
                LogDebug("getTexte_CGU");
                Cursor.Current = Cursors.WaitCursor;

                return false;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Télécharge le texte des CGU en version "future" pour {codeProduit} et {codeService}. 
        /// </summary>
        /// <param name="produit">produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="filePath_Doc_Cgu">chemin absolu du fichier à télécharger</param>
        /// <returns></returns>
        public bool getTexte_CGU_Future(Produit produit, string srvCode, string filePath_Doc_Cgu)
        {
            try
            {
                LogDebug("getTexte_CGU_Future");
                Cursor.Current = Cursors.WaitCursor;

                return false;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne la liste de tous les signataires
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu(CodeProduits pdtCode, CodeService srvCode)
        {
            return getSignatairesCgu(pdtCode.GetStringValue(), srvCode.GetStringValue());
        }
       
        /// <summary>
        /// Retourne la liste de tous les signataires
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getSignatairesCgu");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<List<Signataire>>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne la liste de tous les signataires
        /// </summary>
        /// <param name="produit">produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu(Produit produit, string srvCode)
        {
            return getSignatairesCgu(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Retourne les informations d'un signataire pour un CN utilisateur donnée
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <param name="cnUtilisateur">cn de l'utilisateur à laquelle on souhaite récupérer les informations sur ses signatures</param>   
        /// <returns></returns>
        public Signataire getSignatairesCgu(string pdtCode, string srvCode, string cnUtilisateur)
        {
            try
            {
                LogDebug("getSignatairesCgu");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode),
                        new KeyValuePair<string, string>(queryParam, "cn=" + cnUtilisateur)
                    };

                // appel de l'api          
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le CN est mal formé.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service ou le signataire n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<Signataire>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne les informations d'un signataire pour un CN utilisateur donnée
        /// </summary>
        /// <param name="produit">produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <param name="cnUtilisateur">cn de l'utilisateur à laquelle on souhaite récupérer les informations sur ses signatures</param>   
        /// <returns></returns>
        public Signataire getSignatairesCgu(Produit produit, string srvCode, string cnUtilisateur)
        {
            return getSignatairesCgu(produit.pdtCode, srvCode, cnUtilisateur);
        }

        /// <summary>
        /// Retourne la liste de tous les signataires pour la CGU "future"
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>       
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu_Future(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getSignatairesCgu_Future");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api          
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU_Future, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<List<Signataire>>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne la liste de tous les signataires pour la CGU "future"
        /// </summary>
        /// <param name="produit">produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>       
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu_Future(Produit produit, string srvCode)
        {
            return getSignatairesCgu_Future(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Retourne la liste de tous les signataires pour la CGU "future"
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>       
        /// <returns></returns>
        public List<Signataire> getSignatairesCgu_Future(CodeProduits pdtCode, CodeService srvCode)
        {
            return getSignatairesCgu_Future(pdtCode.GetStringValue(), srvCode.GetStringValue());
        }

        /// <summary>
        /// Retourne les informations d'un signataire pour un CN utilisateur donnée
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <param name="cnUtilisateur">cn de l'utilisateur à laquelle on souhaite récupérer les informations sur ses signatures</param>   
        /// <returns></returns>
        public Signataire getSignatairesCgu_Future(string pdtCode, string srvCode, string cnUtilisateur)
        {
            try
            {
                LogDebug("getSignatairesCgu_Future");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode),
                        new KeyValuePair<string, string>(queryParam, "cn=" + cnUtilisateur)
                    };

                // appel de l'api          
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU_Future, Method.GET, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                if (response.StatusCode == HttpStatusCode.OK)
                    // désérialise l'objet retourné par l'api                
                    return JsonConvert.DeserializeObject<Signataire>(response.FluxJson);
                else
                    // la requête n'a pas fonctionnée 
                    return null;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne les informations d'un signataire pour un CN utilisateur donnée
        /// </summary>
        /// <param name="produit">produit à interroger</param>     
        /// <param name="srvCode">code du service à interroger</param>     
        /// <param name="cnUtilisateur">cn de l'utilisateur à laquelle on souhaite récupérer les informations sur ses signatures</param>   
        /// <returns></returns>
        public Signataire getSignatairesCgu_Future(Produit produit, string srvCode, string cnUtilisateur)
        {
            return getSignatairesCgu_Future(produit.pdtCode, srvCode, cnUtilisateur);
        }

        /// <summary>
        /// Retourne si l'office a signé la cgu
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public bool getIs_CguSigneParOffice(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("getIs_CguSigneParOffice");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU, Method.HEAD, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service ou le signataire n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne si l'office a signé la cgu
        /// </summary>
        /// <param name="produit">produit à interroger</param>        
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public bool getIs_CguSigneParOffice(Produit produit, string srvCode)
        {
            return getIs_CguSigneParOffice(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// Retourne si l'utilisateur a signé la cgu
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="cnUtilisateur">cn de l'utilisateur qui n'est pas signataire de la Cgu pour le produit</param>    
        /// <returns></returns>
        public bool getIs_CguSigneParUtilisateur(string pdtCode, string srvCode, string cnUtilisateur)
        {
            try
            {
                LogDebug("getIs_CguSigneParUtilisateur");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode),
                        new KeyValuePair<string, string>(queryParam, "cn=" + cnUtilisateur)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU, Method.HEAD, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service ou le signataire n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne si l'utilisateur a signé la cgu
        /// </summary>
        /// <param name="produit">produit à interroger</param>        
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="cnUtilisateur">cn de l'utilisateur qui n'est pas signataire de la Cgu pour le produit</param>    
        /// <returns></returns>
        public bool getIs_CguSigneParUtilisateur(Produit produit, string srvCode, string cnUtilisateur)
        {
            return getIs_CguSigneParUtilisateur(produit.pdtCode, srvCode, cnUtilisateur);
        }

        /// <summary>
        /// Retourne si l'office a signé la cgu future
        /// </summary>
        /// <param name="produit">produit à interroger</param>        
        /// <param name="srvCode">code du service à interroger</param>        
        /// <returns></returns>
        public bool getIs_CguFutureSigneParOffice(Produit produit, string srvCode)
        {
            try
            {
                LogDebug("getIs_CguFutureSigneParOffice");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, produit.pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU_Future, Method.HEAD, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service ou le signataire n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne si l'utilisateur a signé la CGU "future"
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="cnUtilisateur">cn de l'utilisateur qui n'est pas signataire de la Cgu pour le produit</param>    
        /// <returns></returns>
        public bool getIs_CguFutureSigneParUtilisateur(string pdtCode, string srvCode, string cnUtilisateur)
        {
            try
            {
                LogDebug("getIs_CguFutureSigneParUtilisateur");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode),
                        new KeyValuePair<string, string>(queryParam, "cn=" + cnUtilisateur)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU_Future, Method.HEAD, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.BadRequest:
                            lastMessageError = "Le CN est mal formé.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service ou le signataire n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                return response.StatusCode == HttpStatusCode.OK;
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// Retourne si l'utilisateur a signé la CGU "future"
        /// </summary>
        /// <param name="produit">produit à interroger</param>        
        /// <param name="srvCode">code du service à interroger</param>
        /// <param name="cnUtilisateur">cn de l'utilisateur qui n'est pas signataire de la Cgu pour le produit</param>    
        /// <returns></returns>
        public bool getIs_CguFutureSigneParUtilisateur(Produit produit, string srvCode, string cnUtilisateur)
        {
            return getIs_CguFutureSigneParUtilisateur(produit.pdtCode, srvCode, cnUtilisateur);
        }

        /// <summary>
        /// l'office signe la cgu actuelle 
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>   
        /// <returns></returns>
        public Signataire post_SignerCGU(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("post_SignerCGU");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU, Method.POST, parameters);
                // A null response carries either the exception message or "Réponse vide.", and it
                // is raised to the caller as ExceptionRealCGU.
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.Created:
                            lastMessageError = "ok mais déjà signées.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
                    return null;
                else
                    return JsonConvert.DeserializeObject<Signataire>(response.FluxJson);
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// l'office signe la cgu actuelle
        /// </summary>
        /// <param name="produit">produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>   
        /// <returns></returns>
        public Signataire post_SignerCGU(Produit produit, string srvCode)
        {
            return post_SignerCGU(produit.pdtCode, srvCode);
        }

        /// <summary>
        /// l'office signe la cgu future
        /// </summary>
        /// <param name="pdtCode">code du produit à interroger</param>       
        /// <param name="srvCode">code du service à interroger</param>    
        /// <returns></returns>
        public Signataire post_SignerCGU_Future(string pdtCode, string srvCode)
        {
            try
            {
                LogDebug("post_SignerCGU_Future");
                Cursor.Current = Cursors.WaitCursor;

                // liste des parametres
                List<KeyValuePair<string, string>> parameters = new List<KeyValuePair<string, string>>()
                    {
                        new KeyValuePair<string, string>(parameterProduitCode, pdtCode),
                        new KeyValuePair<string, string>(parameterServiceCode, srvCode)
                    };

                // appel de l'api           
                RealSsl.EnvelopRetourRest response = RestRequestRealSSL(urlBase + url_SignatairesCGU_Future, Method.POST, parameters);

                // en cas d'exception
                if (response == null)
                    throw new ExceptionRealCGU(GetLastMessageError());
                else switch (response.StatusCode)
                    {
                        case HttpStatusCode.Created:
                            lastMessageError = "ok mais déjà signées.";
                            break;
                        case HttpStatusCode.NotFound:
                            lastMessageError = "Le produit ou le service n'est pas trouvé ou les CGU ne sont pas trouvées";
                            break;
                    }

                // retourne la réponse
                if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created)
                    return null;
                else
                    return JsonConvert.DeserializeObject<Signataire>(response.FluxJson);
            }
            finally
            {
                Cursor.Current = cursorDefault;
            }
        }

        /// <summary>
        /// l'office signe la cgu future
        /// </summary>
        /// <param name="produit">produit à interroger</param>        
        /// <param name="srvCode">code du service à interroger</param>    
        /// <returns></returns>
        public Signataire post_SignerCGU_Future(Produit produit, string srvCode)
        {
            return post_SignerCGU_Future(produit.pdtCode, srvCode);
        }

        #endregion
        /// <summary>
        /// Calls the helper directly, so no log line is written and the last status and message are
        /// left unchanged. The method never throws: it returns the JSON on OK, the status name
        /// otherwise, or the exception message.
        /// </summary>
        public string TestCGU()
        {
            try
            {
                // This path is written out in full and has no trailing slash, instead of being
                // built from urlBase.
                var env = _cguHelper.CallRestServiceGet("secure/api/v1/produits");
                if (env.StatusCode == HttpStatusCode.OK)
                    return env.FluxJson;
                else
                    return env.StatusCode.ToString();


            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }
    }
}
