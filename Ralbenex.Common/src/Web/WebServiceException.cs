using System;
using System.Web;
using System.Xml;

namespace Ralbenex.Common.Web
{
    /// <summary>
    /// Exception gérée par les WebServices
    /// </summary>
    public class WebServiceException : ApplicationException
    {
        /// <summary>
        /// Namespace utilisé pour la statique sérialisée
        /// </summary>
        private const string nsGEDException = "ralbenex.fr/Exception";

        #region Contructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public WebServiceException(string message, Exception ex) : base(message, ex) { }

        /// <summary>
        /// Constructeur
        /// </summary>
        public WebServiceException(string message) : base(message) { }

        #endregion

        #region Méthodes

        #region Sérialization

        /// <summary>
        /// Sérialise une exception (de façon récursive pour gérer les innerException)
        /// </summary>
        /// <param name="parentNode">Node dans lequel il faut ajouter le xml</param>
        /// <param name="ex">L'exception à sérialiser</param>
        private static void serializeException(XmlNode parentNode, Exception ex)
        {
            // Nodes must be created by the document that will hold them, so every node here comes
            // from the owner document of the parent.
            XmlDocument parentXmlDoc = parentNode.OwnerDocument;

            XmlNode separatorNode = parentXmlDoc.CreateNode(XmlNodeType.Element, "Exception", nsGEDException);
            // This attribute holds only the short type name. Deserialization reads the Type
            // element instead.
            XmlAttribute exceptionType = parentXmlDoc.CreateAttribute("t", "ExceptionType", nsGEDException);

            exceptionType.Value = ex.GetType().Name;

            XmlNode exMessageNode = parentXmlDoc.CreateNode(XmlNodeType.Element, "Message", nsGEDException);
            exMessageNode.InnerText = ex.Message;
            XmlNode exSourceNode = parentXmlDoc.CreateNode(XmlNodeType.Element, "Source", nsGEDException);
            exSourceNode.InnerText = ex.Source;
            XmlNode exStackTraceNode = parentXmlDoc.CreateNode(XmlNodeType.Element, "StackTrace", nsGEDException);
            exStackTraceNode.InnerText = ex.StackTrace;
            XmlNode exTypeNode = parentXmlDoc.CreateNode(XmlNodeType.Element, "Type", nsGEDException);
            // Type.GetType on the client resolves this full name without an assembly only for
            // types in the calling assembly or mscorlib. Any other type falls back to plain
            // Exception.
            exTypeNode.InnerText = ex.GetType().FullName;

            //Cas ou il y a une inner exception il faut commencer par la sérializer (méthode récursive)
            if (ex.InnerException != null)
                serializeException(separatorNode, ex.InnerException);

            // The nested Exception element is appended first, so it sits before Message. Each
            // level has at most one nested Exception, so the reader's first match is the inner
            // one.
            separatorNode.Attributes.Append(exceptionType);
            separatorNode.AppendChild(exMessageNode);
            separatorNode.AppendChild(exSourceNode);
            separatorNode.AppendChild(exStackTraceNode);
            separatorNode.AppendChild(exTypeNode);

            parentNode.AppendChild(separatorNode);
        }
        #endregion

        #region Classfy

        /// <summary>
        /// Lance un WebService Exception avec le ralbenex exception sérialisé
        /// </summary>
        /// <param name="ex">L'exception à envoyer au client</param>
        /// <param name="launcher">Le webService qui lance l'exception</param>
        public static void ThrowRalbenexException(Exception ex, System.Web.Services.WebService launcher)
        {
            XmlDocument fa = new XmlDocument();
            // The element must carry SoapException's detail name and namespace so that the client
            // receives it as the fault detail.
            XmlNode detailNode = fa.CreateNode(XmlNodeType.Element, System.Web.Services.Protocols.SoapException.DetailElementName.Name, System.Web.Services.Protocols.SoapException.DetailElementName.Namespace);

            serializeException(detailNode, ex);

            // The request URL is passed as the fault actor. When ASMX sees a SoapException thrown
            // from a web method, it sends it to the client as a SOAP fault, detail included.
            System.Web.Services.Protocols.SoapException soapEx = 
                new System.Web.Services.Protocols.SoapException(
                        "RalbenexException Serialisée",
                        System.Web.Services.Protocols.SoapException.ServerFaultCode,
                        launcher.Context.Request.Url.AbsoluteUri,
                        detailNode);
            throw soapEx;
        }

        #endregion

        #region Déssérialization


        /// <summary>
        /// Renvoi la les exception soap sérialisée par le serveur dans l'exception qu'on lui passe en paramètre
        /// </summary>
        /// <param name="ex">L'exception à traiter</param>
        public static Exception DeserialiseRalbenexException(Exception ex)
        {
            // The type must match exactly, so subclasses of SoapException are returned unchanged,
            // as is a fault whose detail is empty.
            if (ex != null && ex.GetType() == typeof(System.Web.Services.Protocols.SoapException) && ((System.Web.Services.Protocols.SoapException)ex).Detail != null && ((System.Web.Services.Protocols.SoapException)ex).Detail.HasChildNodes)
            {
                return deserializeSoapException((System.Web.Services.Protocols.SoapException)ex);
            }
            else
                return ex;
        }

        /// <summary>
        /// Partie privées permettant de déserializer une exception soap en ralbenexException
        /// </summary>
        private static Exception deserializeSoapException(System.Web.Services.Protocols.SoapException soapex)
        {
            //chargement de l'exception sous forme de xml
            XmlDocument xmlDetail = new XmlDocument();
            // Reloading the detail into its own document makes the detail element the document
            // element, which the XPath queries below start from.
            xmlDetail.LoadXml(soapex.Detail.OuterXml);

            //Chargement des namespaces
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDetail.NameTable);
            nsmgr.AddNamespace("t", nsGEDException);

            //pour commencer on recherche l'exception la plus profonde (avec innerException dont les données ont étés sérializées)
            XmlNode currentException = xmlDetail.DocumentElement
                .SelectSingleNode("t:Exception", nsmgr);

            XmlNode innerException = currentException.SelectSingleNode("t:Exception", nsmgr);

            while (innerException != null)
            {
                //on descend dans l'innerException jusqu'à ce qu'il n'y en ai plus.
                currentException = innerException;
                innerException = currentException.SelectSingleNode("t:Exception", nsmgr);
            }

            //On crée maintenant les exceptions en remontant la sérialisation (on boucle jusqu'au parent qui n'ai plus une exception)
            Exception ex = null;
            // The loop climbs from the deepest exception back up. For detail > Exception(A) >
            // Exception(B), B is built first, then A with B as its inner exception, and the loop
            // stops at the detail element.
            while (currentException != null && currentException.LocalName == "Exception")
            {
                XmlNode typeNode = currentException.SelectSingleNode("t:Type", nsmgr);
                XmlNode messageNode = currentException.SelectSingleNode("t:Message", nsmgr);
                XmlNode sourceNode = currentException.SelectSingleNode("t:Source", nsmgr);
                XmlNode stacktraceNode = currentException.SelectSingleNode("t:StackTrace", nsmgr);

                // Missing elements give empty strings rather than null.
                string message = "";
                if (messageNode != null) message = messageNode.InnerText;

                string source = "";
                if (sourceNode != null) source = sourceNode.InnerText;

                string stackTrace = "";
                if (stacktraceNode != null) stackTrace = stacktraceNode.InnerText;

                //On cherche le type de l'exception pour la créer
                Type t = Type.GetType(typeNode.InnerText);

                //si on ne trouve pas le type (ou s'il ne s'agit pas d'une exception) on renvoi une exception basique
                if (t == null || !typeof(Exception).IsAssignableFrom(t)) { t = typeof(Exception); }

                //On crée l'exception (avec innerException si ont en a une de déjà sérialisée)
                if (ex != null)
                {
                    // The resolved type needs a public constructor taking (string, Exception)
                    // here, or taking (string) below.
                    ex = (Exception)Activator.CreateInstance(t, message, ex);
                }
                else
                    ex = (Exception)Activator.CreateInstance(t, message);

                //On initialise les champs
                ex.Source = source;
                // Exception.StackTrace has no setter, so the server's trace is kept in Data.
                ex.Data["StackTrace"] = stackTrace;

                //On boucle sur l'exception de niveau supérieur
                currentException = currentException.ParentNode;
            }

            return ex;
        }
        #endregion
        
        #endregion
    }
}
