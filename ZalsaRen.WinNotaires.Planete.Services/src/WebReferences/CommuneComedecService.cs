/*
 * Client proxy for a SOAP communes service built on SoapHttpClientProtocol. liste_communes sends
 * the requester and system identifiers in a wrapped literal request and maps the reply's fields
 * onto its return value and out parameters. type_commune is the XML shape of each commune in that
 * reply.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService
{
    /// <summary>
    /// Web reference of the COMEDEC communes service: the list of the communes that take civil-status requests.
    /// </summary>
    [WebServiceBinding(Name = "communesSoapBinding", Namespace = "http://communes.ws.pfr.comedec.atos.net/")]
    public class communes : SoapHttpClientProtocol
    {
        /// <summary>
        /// In the wrapped literal style, both arguments go inside a single
        /// requete_liste_communes_abonnees element, and the Unqualified forms write the child
        /// elements without a namespace.
        /// </summary>
        [SoapDocumentMethod("", RequestElementName = "requete_liste_communes_abonnees", RequestNamespace = "http://communes.ws.pfr.comedec.atos.net/",
            ResponseElementName = "reponse_liste_communes_abonnees", ResponseNamespace = "http://communes.ws.pfr.comedec.atos.net/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("code_retour", Form = XmlSchemaForm.Unqualified)]
        public string liste_communes([XmlElement(Form = XmlSchemaForm.Unqualified)] string demandeur,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] string identifiant_systeme,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out string date_heure,
            [XmlElement(Form = XmlSchemaForm.Unqualified)] out string taille_liste,
            [XmlArray(Form = XmlSchemaForm.Unqualified)] [XmlArrayItem("commune", Form = XmlSchemaForm.Unqualified, IsNullable = false)] out type_commune[] communes)
        {
            // Invoke's array holds the return value first, then the out parameters in declaration
            // order: code_retour, date_heure, taille_liste, communes.
            object[] results = Invoke("liste_communes", new object[] { demandeur, identifiant_systeme });
            date_heure = (string)results[1];
            taille_liste = (string)results[2];
            communes = (type_commune[])results[3];
            return (string)results[0];
        }
    }

    [XmlType(Namespace = "http://communes.ws.pfr.comedec.atos.net/")]
    public class type_commune
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ancien_nom_commune_enrichi { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string nom_commune_enrichi { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string insee { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string departement { get; set; }

        /// <summary>
        /// The services are read as "service" elements inside a "services" wrapper element.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("service", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public string[] services { get; set; }
    }
}
