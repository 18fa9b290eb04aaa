/*
 * Declares one interface that acts at once as a WCF SOAP service contract, a WCF Web HTTP contract
 * and a dual COM interface, so a single implementing class can be reached by SOAP actions, by JSON
 * POST requests or by COM clients. Its 39 operations come in pairs: a Task-returning variant with
 * an Async suffix and a synchronous twin that take the same parameter type and return the same
 * response type. Each member has its own operation Name, SOAP action, UriTemplate and DispId.
 * Every method takes exactly one request object and returns one response object, so all inputs and
 * outputs travel inside those data-contract types rather than in the URL.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    /// <summary>
    /// The GUID is the COM interface identifier that registered clients bind to. InterfaceIsDual
    /// exposes the members both through IDispatch, by the DispIds below, and through a vtable in
    /// declaration order. Changing the GUID, reordering members or renumbering DispIds therefore
    /// breaks COM callers built against the current layout. ConfigurationName fixes the contract
    /// name that endpoint configuration refers to, so it must keep matching those entries even if
    /// the interface is renamed or moved to another namespace.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1E6265D3-4B37-4EC1-8C73-B804CBADB34C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "Ralbenex.GALRONEX.WCFContract.ISignatureContract")]
    public interface ISignatureContract
    {
        /// <summary>
        /// Task-based probe taking a PingContractParameter and returning a PingContractReponse. The
        /// explicit Name keeps it an operation of its own, separate from Ping below, instead of
        /// letting WCF treat the two as one operation with two call styles. Both variants name the
        /// same PingResponse reply action. No BodyStyle is set, so the default bare style applies:
        /// a POST to the base address plus /PingAsync carries the serialized parameter as the whole
        /// JSON body, and the reply body is the response object itself.
        /// </summary>
        [OperationContractAttribute(Name = "PingAsync", Action = "http://tempuri.org/ISignatureContract/PingAsync", ReplyAction = "http://tempuri.org/ISignatureContract/PingResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/PingAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(256)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.PingContractReponse> PingAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.PingContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin of PingAsync with the same types. Its DispId 257 follows the 256 of the
        /// Async variant. Every pair in the interface keeps this numbering: the Async member takes
        /// the even DispId and the synchronous one takes the next value. Only the route, the SOAP
        /// action and the DispId tell the two apart.
        /// </summary>
        [OperationContractAttribute(Name = "Ping", Action = "http://tempuri.org/ISignatureContract/Ping", ReplyAction = "http://tempuri.org/ISignatureContract/PingResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Ping", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(257)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.PingContractReponse Ping(Ralbenex.GALRONEX.Services.DataContracts.OSF.PingContractParameter parameter);
        
        /// <summary>
        /// Unlike most pairs, this one and its synchronous twin set no ReplyAction. WCF therefore
        /// falls back to its default reply action for each operation name, and the two replies
        /// carry different names on the SOAP side. These are the only two operations under the
        /// /Params prefix.
        /// </summary>
        [OperationContractAttribute(Name = "OuvrirConfigurationOSFAsync", Action = "http://tempuri.org/ISignatureContract/OuvrirConfigurationOSFAsync")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Params/OuvrirConfigurationOSFAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(272)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirConfigurationOSFContractParameter parameter);
        
        /// <summary>
        /// Synchronous form posted to /Params/OuvrirConfigurationOSF. It shares its request and
        /// response types with the Async variant. A change to
        /// OuvrirConfigurationOSFContractParameter or to its response type reshapes both routes and
        /// both SOAP operations at once.
        /// </summary>
        [OperationContractAttribute(Name = "OuvrirConfigurationOSF", Action = "http://tempuri.org/ISignatureContract/OuvrirConfigurationOSF")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Params/OuvrirConfigurationOSF", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(273)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirConfigurationOSFContractReponse OuvrirConfigurationOSF(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirConfigurationOSFContractParameter parameter);
        
        /// <summary>
        /// Takes OuvrirDossierContractParameter, the request type shared by six pairs: this one,
        /// GetCopieSimpleIntegrale and the four Valider… pairs. A field added to that type appears
        /// in the request body of all of them. It returns the common ContractReponseBase from the
        /// Common namespace rather than a response type of its own.
        /// </summary>
        [OperationContractAttribute(Name = "OuvrirDossierAsync", Action = "http://tempuri.org/ISignatureContract/OuvrirDossierAsync", ReplyAction = "http://tempuri.org/ISignatureContract/OuvrirDossierResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Dossier/OuvrirDossierAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(288)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase> OuvrirDossierAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin posted to /Dossier/OuvrirDossier. Because the declared return type is
        /// the base ContractReponseBase, the DataContractSerializer writes a derived response only
        /// if that subtype is declared as a known type. Otherwise the reply fails to serialize.
        /// </summary>
        [OperationContractAttribute(Name = "OuvrirDossier", Action = "http://tempuri.org/ISignatureContract/OuvrirDossier", ReplyAction = "http://tempuri.org/ISignatureContract/OuvrirDossierResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Dossier/OuvrirDossier", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(289)]
        Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase OuvrirDossier(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter parameter);
        
        /// <summary>
        /// Like the OuvrirConfigurationOSF pair, the FermerDossier pair declares no ReplyAction, so
        /// each variant's SOAP reply takes the WCF default built from its own operation name. It
        /// uses a dedicated FermerDossierContractParameter rather than the shared
        /// OuvrirDossierContractParameter.
        /// </summary>
        [OperationContractAttribute(Name = "FermerDossierAsync", Action = "http://tempuri.org/ISignatureContract/FermerDossierAsync")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Dossier/FermerDossierAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.FermerDossierContractReponse> FermerDossierAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.FermerDossierContractParameter parameter);
        
        /// <summary>
        /// Synchronous form under the /Dossier prefix, next to OuvrirDossier. Its DispIds 304 and
        /// 305 come right after OuvrirDossier's 288 and 289 in the rising sequence, which keeps a
        /// step of sixteen between pairs here.
        /// </summary>
        [OperationContractAttribute(Name = "FermerDossier", Action = "http://tempuri.org/ISignatureContract/FermerDossier")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Dossier/FermerDossier", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(305)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.FermerDossierContractReponse FermerDossier(Ralbenex.GALRONEX.Services.DataContracts.OSF.FermerDossierContractParameter parameter);
        
        /// <summary>
        /// Reuses OuvrirDossierContractParameter as input and ContractReponseBase as output,
        /// exactly the signature of OuvrirDossier. Only its route, SOAP action and DispId
        /// distinguish it. It is the only pair under the /Copie prefix.
        /// </summary>
        [OperationContractAttribute(Name = "GetCopieSimpleIntegraleAsync", Action = "http://tempuri.org/ISignatureContract/GetCopieSimpleIntegraleAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetCopieSimpleIntegraleResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Copie/GetCopieSimpleIntegraleAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(320)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase> GetCopieSimpleIntegraleAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. Its signature matches OuvrirDossier exactly, so the compiler cannot
        /// catch a request sent to the wrong one of the two. Only the route or action the client
        /// chooses decides which implementation method runs.
        /// </summary>
        [OperationContractAttribute(Name = "GetCopieSimpleIntegrale", Action = "http://tempuri.org/ISignatureContract/GetCopieSimpleIntegrale", ReplyAction = "http://tempuri.org/ISignatureContract/GetCopieSimpleIntegraleResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Copie/GetCopieSimpleIntegrale", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(321)]
        Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase GetCopieSimpleIntegrale(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter parameter);
        
        /// <summary>
        /// First of four Valider… pairs that take the shared OuvrirDossierContractParameter and
        /// return their own specific response type. Its parameter is named
        /// ouvrirDossierContractParameter, not parameter. With the bare JSON body style that name
        /// never reaches the wire, but in SOAP messages the parameter name becomes the body element
        /// name, so renaming it changes what SOAP clients must send.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderActeASignerAsync", Action = "http://tempuri.org/ISignatureContract/ValiderActeASignerAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderActeASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ValiderActeASignerAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(336)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderActeASignerContractReponse> ValiderActeASignerAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Synchronous form under /ActeASigner. The ValiderActeASignerResponse reply action is
        /// shared with the Async variant, so SOAP clients receive replies under that one name
        /// whichever request they sent.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderActeASigner", Action = "http://tempuri.org/ISignatureContract/ValiderActeASigner", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderActeASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ValiderActeASigner", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(337)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderActeASignerContractReponse ValiderActeASigner(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Task-returning lookup with its own parameter and response types, routed under /Depot.
        /// That prefix is used by sixteen pairs, more than any other in the interface.
        /// </summary>
        [OperationContractAttribute(Name = "GetChronoMicenAsync", Action = "http://tempuri.org/ISignatureContract/GetChronoMicenAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetChronoMicenResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetChronoMicenAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(352)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetChronoMicenContractReponse> GetChronoMicenAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetChronoMicenContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. Nothing in the interface ties the two variants together: the
        /// implementing class must provide both methods and decides on its own whether they share
        /// logic.
        /// </summary>
        [OperationContractAttribute(Name = "GetChronoMicen", Action = "http://tempuri.org/ISignatureContract/GetChronoMicen", ReplyAction = "http://tempuri.org/ISignatureContract/GetChronoMicenResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetChronoMicen", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(353)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetChronoMicenContractReponse GetChronoMicen(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetChronoMicenContractParameter parameter);
        
        /// <summary>
        /// Takes its own GetPreuveDepotActeContractParameter. The Mention and Note pairs further
        /// down (GetPreuveDepotMention and GetPreuveDepotNote) follow the same naming and attribute
        /// pattern, each with separate request and response types.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotActeAsync", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotActeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotActeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(368)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotActeContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 369. Each UriTemplate here is a literal path with no
        /// variables, so every input must sit in the JSON body, and a mistyped path matches no
        /// operation at all.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotActe", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotActe", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotActe", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(369)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotActeContractReponse GetPreuveDepotActe(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotActeContractParameter parameter);
        
        /// <summary>
        /// Acte counterpart of the later GetAttestationSignatureNote and
        /// GetAttestationSignatureMention pairs. Each of the three has distinct parameter and
        /// response types, so merging them would change the JSON and SOAP shapes that clients
        /// depend on.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureActeAsync", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureActeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureActeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(384)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureActeContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. Like every operation here it is declared with WebInvoke Method POST,
        /// so a GET request to the same path does not match this route.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureActe", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureActe", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureActe", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(385)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureActeContractReponse GetAttestationSignatureActe(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureActeContractParameter parameter);
        
        /// <summary>
        /// First of the two pairs under /Offices, with its own parameter and response types. The
        /// DispIds jump from here, 400 and 401, to 512 for SelectMembreOffice, and no member uses a
        /// number in between.
        /// </summary>
        [OperationContractAttribute(Name = "GetAnnuaireOfficesAsync", Action = "http://tempuri.org/ISignatureContract/GetAnnuaireOfficesAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetAnnuaireOfficesResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Offices/GetAnnuaireOfficesAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(400)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAnnuaireOfficesContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. Under the bare body style the response is written as the JSON object
        /// itself, with no wrapper named after the operation. Clients read its fields at the top
        /// level of the body.
        /// </summary>
        [OperationContractAttribute(Name = "GetAnnuaireOffices", Action = "http://tempuri.org/ISignatureContract/GetAnnuaireOffices", ReplyAction = "http://tempuri.org/ISignatureContract/GetAnnuaireOfficesResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Offices/GetAnnuaireOffices", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(401)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAnnuaireOfficesContractReponse GetAnnuaireOffices(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAnnuaireOfficesContractParameter parameter);
        
        /// <summary>
        /// Second pair under /Offices, with request and response types of its own. Both variants
        /// name the same SelectMembreOfficeResponse reply action.
        /// </summary>
        [OperationContractAttribute(Name = "SelectMembreOfficeAsync", Action = "http://tempuri.org/ISignatureContract/SelectMembreOfficeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/SelectMembreOfficeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Offices/SelectMembreOfficeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(512)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.SelectMembreOfficeContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 513. Member order fixes the vtable slots of the dual
        /// interface. Inserting a new member here, next to related operations, would shift every
        /// later slot for early-bound COM callers.
        /// </summary>
        [OperationContractAttribute(Name = "SelectMembreOffice", Action = "http://tempuri.org/ISignatureContract/SelectMembreOffice", ReplyAction = "http://tempuri.org/ISignatureContract/SelectMembreOfficeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Offices/SelectMembreOffice", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(513)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.SelectMembreOfficeContractReponse SelectMembreOffice(Ralbenex.GALRONEX.Services.DataContracts.OSF.SelectMembreOfficeContractParameter parameter);
        
        /// <summary>
        /// Task-based operation posted to /Depot/MoveActeAsync with a MoveActeContractParameter.
        /// WCF serializes the result only once the Task completes. A faulted Task reaches the
        /// caller as a service fault, not as a response body.
        /// </summary>
        [OperationContractAttribute(Name = "MoveActeAsync", Action = "http://tempuri.org/ISignatureContract/MoveActeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/MoveActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/MoveActeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(528)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.MoveActeContractReponse> MoveActeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.MoveActeContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 529. It shares the MoveActeResponse reply action with the
        /// Async form and uses the same request and response types.
        /// </summary>
        [OperationContractAttribute(Name = "MoveActe", Action = "http://tempuri.org/ISignatureContract/MoveActe", ReplyAction = "http://tempuri.org/ISignatureContract/MoveActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/MoveActe", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(529)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.MoveActeContractReponse MoveActe(Ralbenex.GALRONEX.Services.DataContracts.OSF.MoveActeContractParameter parameter);
        
        /// <summary>
        /// First of the /ActeASigner operations whose names end in ADistance: ListeSeances…,
        /// InitialiserSeance…, GetEtatSeance…, ChoisirSeanceEtSigner…, DemarrerSeance…,
        /// SupprimerSeance…, SuspendreSeance… and ReactiverSeance…. Each has its own parameter and
        /// response types, and the contract imposes no order of calls among them.
        /// </summary>
        [OperationContractAttribute(Name = "ListeSeancesSignatureADistanceAsync", Action = "http://tempuri.org/ISignatureContract/ListeSeancesSignatureADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ListeSeancesSignatureADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ListeSeancesSignatureADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(544)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. The ListeSeancesSignatureADistanceResponse reply action is shared with
        /// the Async form, and the types match it exactly.
        /// </summary>
        [OperationContractAttribute(Name = "ListeSeancesSignatureADistance", Action = "http://tempuri.org/ISignatureContract/ListeSeancesSignatureADistance", ReplyAction = "http://tempuri.org/ISignatureContract/ListeSeancesSignatureADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ListeSeancesSignatureADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(545)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractReponse ListeSeancesSignatureADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.ListeSeancesSignatureADistanceContractParameter parameter);
        
        /// <summary>
        /// Takes an InitialiserSeanceADistanceContractParameter. Its DispIds 560 and 561 are
        /// followed by 562 to 567 for the next three pairs. That is the only stretch where
        /// consecutive pairs are two apart instead of sixteen or more.
        /// </summary>
        [OperationContractAttribute(Name = "InitialiserSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/InitialiserSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/InitialiserSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/InitialiserSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(560)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.InitialiserSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 561. It shares the InitialiserSeanceADistanceResponse reply
        /// action and the same request and response types as the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "InitialiserSeanceADistance", Action = "http://tempuri.org/ISignatureContract/InitialiserSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/InitialiserSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/InitialiserSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(561)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.InitialiserSeanceADistanceContractReponse InitialiserSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.InitialiserSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// First of the Note listing and copy pairs under /Depot. DispId 562 sits directly after
        /// InitialiserSeanceADistance's 561, so any new member placed in this range could reuse
        /// none of the numbers 560 to 567.
        /// </summary>
        [OperationContractAttribute(Name = "GetListeNotesAsync", Action = "http://tempuri.org/ISignatureContract/GetListeNotesAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetListeNotesResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetListeNotesAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(562)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetListeNotesContractReponse> GetListeNotesAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetListeNotesContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin returning GetListeNotesContractReponse. Like every operation here it
        /// has a single body parameter. The bare body style allows only one, so extra inputs belong
        /// in the parameter type, not in new method arguments.
        /// </summary>
        [OperationContractAttribute(Name = "GetListeNotes", Action = "http://tempuri.org/ISignatureContract/GetListeNotes", ReplyAction = "http://tempuri.org/ISignatureContract/GetListeNotesResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetListeNotes", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(563)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetListeNotesContractReponse GetListeNotes(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetListeNotesContractParameter parameter);
        
        /// <summary>
        /// Task-based copy request under /Depot with a GetCopieNoteContractParameter of its own. By
        /// contrast, GetCopieSimpleIntegrale reuses OuvrirDossierContractParameter and returns the
        /// common base response.
        /// </summary>
        [OperationContractAttribute(Name = "GetCopieNoteAsync", Action = "http://tempuri.org/ISignatureContract/GetCopieNoteAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetCopieNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetCopieNoteAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(564)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCopieNoteContractReponse> GetCopieNoteAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCopieNoteContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 565. It shares the GetCopieNoteResponse reply action and
        /// returns the same GetCopieNoteContractReponse as the Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "GetCopieNote", Action = "http://tempuri.org/ISignatureContract/GetCopieNote", ReplyAction = "http://tempuri.org/ISignatureContract/GetCopieNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetCopieNote", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(565)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCopieNoteContractReponse GetCopieNote(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCopieNoteContractParameter parameter);
        
        /// <summary>
        /// Note counterpart of GetAttestationSignatureActe, with separate parameter and response
        /// types. DispId 566 is the last number in the run of two-apart values that began at 560.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureNoteAsync", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureNoteAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureNoteAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(566)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureNoteContractReponse> GetAttestationSignatureNoteAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureNoteContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. The routes, actions and DispIds of the pair differ while the types are
        /// shared, so a client can switch between the two variants without changing its request
        /// objects.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureNote", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureNote", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureNote", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(567)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureNoteContractReponse GetAttestationSignatureNote(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureNoteContractParameter parameter);
        
        /// <summary>
        /// Status query in the ADistance family, routed under /ActeASigner. The GetEtat… pairs for
        /// acte, mention and note sit under /Depot instead, so clients must use the prefix declared
        /// on each operation.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/GetEtatSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/GetEtatSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(576)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 577. It shares the GetEtatSeanceADistanceResponse reply
        /// action with the Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatSeanceADistance", Action = "http://tempuri.org/ISignatureContract/GetEtatSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/GetEtatSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(577)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatSeanceADistanceContractReponse GetEtatSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Takes a single ChoisirSeanceEtSignerADistanceContractParameter, so everything the
        /// operation needs has to be present in that one JSON body or SOAP element. It returns its
        /// own ChoisirSeanceEtSignerADistanceContractReponse.
        /// </summary>
        [OperationContractAttribute(Name = "ChoisirSeanceEtSignerADistanceAsync", Action = "http://tempuri.org/ISignatureContract/ChoisirSeanceEtSignerADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ChoisirSeanceEtSignerADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ChoisirSeanceEtSignerADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(592)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 593, posted to /ActeASigner/ChoisirSeanceEtSignerADistance.
        /// It shares its reply action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "ChoisirSeanceEtSignerADistance", Action = "http://tempuri.org/ISignatureContract/ChoisirSeanceEtSignerADistance", ReplyAction = "http://tempuri.org/ISignatureContract/ChoisirSeanceEtSignerADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ChoisirSeanceEtSignerADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(593)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractReponse ChoisirSeanceEtSignerADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.ChoisirSeanceEtSignerADistanceContractParameter parameter);
        
        /// <summary>
        /// The only pair under /Droits, with its own parameter and response types. The name shares
        /// the Micen part with GetChronoMicen under /Depot, but the two pairs share no types.
        /// </summary>
        [OperationContractAttribute(Name = "AdministrerDroitsMicenAsync", Action = "http://tempuri.org/ISignatureContract/AdministrerDroitsMicenAsync", ReplyAction = "http://tempuri.org/ISignatureContract/AdministrerDroitsMicenResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Droits/AdministrerDroitsMicenAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(608)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter);
        
        /// <summary>
        /// Synchronous form. Both variants accept identical JSON, so the route a client posts to is
        /// all that decides which implementation method handles the request.
        /// </summary>
        [OperationContractAttribute(Name = "AdministrerDroitsMicen", Action = "http://tempuri.org/ISignatureContract/AdministrerDroitsMicen", ReplyAction = "http://tempuri.org/ISignatureContract/AdministrerDroitsMicenResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Droits/AdministrerDroitsMicen", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(609)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.AdministrerDroitsMicenContractReponse AdministrerDroitsMicen(Ralbenex.GALRONEX.Services.DataContracts.OSF.AdministrerDroitsMicenContractParameter parameter);
        
        /// <summary>
        /// Routed directly under the service root, like Ping, with no group prefix: its path is
        /// /GetCleRealConnecteeAsync. It has its own parameter and response types.
        /// </summary>
        [OperationContractAttribute(Name = "GetCleRealConnecteeAsync", Action = "http://tempuri.org/ISignatureContract/GetCleRealConnecteeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetCleRealConnecteeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/GetCleRealConnecteeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(624)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at /GetCleRealConnectee, DispId 625. It shares the
        /// GetCleRealConnecteeResponse reply action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "GetCleRealConnectee", Action = "http://tempuri.org/ISignatureContract/GetCleRealConnectee", ReplyAction = "http://tempuri.org/ISignatureContract/GetCleRealConnecteeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/GetCleRealConnectee", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(625)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCleRealConnecteeContractReponse GetCleRealConnectee(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetCleRealConnecteeContractParameter parameter);
        
        /// <summary>
        /// Mention counterpart of the Acte and Note attestation pairs, under /Depot. DispId 640 is
        /// followed by a jump to 768 for GetEtatActe, and no member uses the numbers in between.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureMentionAsync", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureMentionAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureMentionAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(640)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureMentionContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin. Its GetAttestationSignatureMentionContractReponse is a type of its
        /// own, distinct from the Acte and Note attestation responses.
        /// </summary>
        [OperationContractAttribute(Name = "GetAttestationSignatureMention", Action = "http://tempuri.org/ISignatureContract/GetAttestationSignatureMention", ReplyAction = "http://tempuri.org/ISignatureContract/GetAttestationSignatureMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetAttestationSignatureMention", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(641)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureMentionContractReponse GetAttestationSignatureMention(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetAttestationSignatureMentionContractParameter parameter);
        
        /// <summary>
        /// Status query under /Depot, grouped with GetEtatMention and GetEtatNote below. Each of
        /// the three has separate parameter and response types, so one status shape cannot serve
        /// them all without changing the contract.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatActeAsync", Action = "http://tempuri.org/ISignatureContract/GetEtatActeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatActeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(768)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatActeContractReponse> GetEtatActeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatActeContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 769. It shares the GetEtatActeResponse reply action and uses
        /// the same GetEtatActeContractParameter as the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatActe", Action = "http://tempuri.org/ISignatureContract/GetEtatActe", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatActe", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(769)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatActeContractReponse GetEtatActe(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatActeContractParameter parameter);
        
        /// <summary>
        /// Mention counterpart of GetPreuveDepotActe, with its own parameter type. Adding a pair by
        /// copying one of these blocks means changing Name, Action, ReplyAction, UriTemplate and
        /// DispId together. Otherwise two operations collide: WCF rejects duplicate operation names
        /// or actions when the host opens, and duplicate routes are rejected or misrouted.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotMentionAsync", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotMentionAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotMentionAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(784)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 785. It shares the GetPreuveDepotMentionResponse reply action
        /// with the Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotMention", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotMention", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotMention", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(785)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotMentionContractReponse GetPreuveDepotMention(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotMentionContractParameter parameter);
        
        /// <summary>
        /// Note member of the GetPreuveDepot… trio under /Depot, taking a
        /// GetPreuveDepotNoteContractParameter and returning its own response type.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotNoteAsync", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotNoteAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotNoteAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(800)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 801. It shares the GetPreuveDepotNoteResponse reply action
        /// and the request and response types of the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "GetPreuveDepotNote", Action = "http://tempuri.org/ISignatureContract/GetPreuveDepotNote", ReplyAction = "http://tempuri.org/ISignatureContract/GetPreuveDepotNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetPreuveDepotNote", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(801)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotNoteContractReponse GetPreuveDepotNote(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetPreuveDepotNoteContractParameter parameter);
        
        /// <summary>
        /// Mention status query under /Depot, with a request and response pair distinct from
        /// GetEtatActe and GetEtatNote.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatMentionAsync", Action = "http://tempuri.org/ISignatureContract/GetEtatMentionAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatMentionAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(816)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatMentionContractReponse> GetEtatMentionAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatMentionContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 817. It shares the GetEtatMentionResponse reply action with
        /// the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatMention", Action = "http://tempuri.org/ISignatureContract/GetEtatMention", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatMentionResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatMention", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(817)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatMentionContractReponse GetEtatMention(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatMentionContractParameter parameter);
        
        /// <summary>
        /// Note status query under /Depot, with a request and response pair distinct from
        /// GetEtatActe and GetEtatMention.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatNoteAsync", Action = "http://tempuri.org/ISignatureContract/GetEtatNoteAsync", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatNoteAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(832)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatNoteContractReponse> GetEtatNoteAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatNoteContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 833. It shares the GetEtatNoteResponse reply action with the
        /// Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "GetEtatNote", Action = "http://tempuri.org/ISignatureContract/GetEtatNote", ReplyAction = "http://tempuri.org/ISignatureContract/GetEtatNoteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/GetEtatNote", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(833)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatNoteContractReponse GetEtatNote(Ralbenex.GALRONEX.Services.DataContracts.OSF.GetEtatNoteContractParameter parameter);
        
        /// <summary>
        /// Third pair returning the common ContractReponseBase, here with a dedicated
        /// AnticiperTelechargementMinuteContractParameter. Callers receive only the members of the
        /// base response contract unless the implementation returns a subtype declared as a known
        /// type.
        /// </summary>
        [OperationContractAttribute(Name = "AnticiperTelechargementMinuteAsync", Action = "http://tempuri.org/ISignatureContract/AnticiperTelechargementMinuteAsync", ReplyAction = "http://tempuri.org/ISignatureContract/AnticiperTelechargementMinuteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/AnticiperTelechargementMinuteAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(848)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase> AnticiperTelechargementMinuteAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin posted to /Depot/AnticiperTelechargementMinute at DispId 849. It shares
        /// its reply action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "AnticiperTelechargementMinute", Action = "http://tempuri.org/ISignatureContract/AnticiperTelechargementMinute", ReplyAction = "http://tempuri.org/ISignatureContract/AnticiperTelechargementMinuteResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/AnticiperTelechargementMinute", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(849)]
        Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase AnticiperTelechargementMinute(Ralbenex.GALRONEX.Services.DataContracts.OSF.AnticiperTelechargementMinuteContractParameter parameter);
        
        /// <summary>
        /// ADistance-family operation under /ActeASigner, taking a
        /// DemarrerSeanceADistanceContractParameter and returning its own response type.
        /// </summary>
        [OperationContractAttribute(Name = "DemarrerSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/DemarrerSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/DemarrerSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/DemarrerSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(864)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 865. It shares the DemarrerSeanceADistanceResponse reply
        /// action with the Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "DemarrerSeanceADistance", Action = "http://tempuri.org/ISignatureContract/DemarrerSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/DemarrerSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/DemarrerSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(865)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.DemarrerSeanceADistanceContractReponse DemarrerSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.DemarrerSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Routed under /MentionASigner. Like ValiderActeASigner, it takes the shared
        /// OuvrirDossierContractParameter under the name ouvrirDossierContractParameter, and it
        /// returns a ValiderMentionASignerContractReponse.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderMentionASignerAsync", Action = "http://tempuri.org/ISignatureContract/ValiderMentionASignerAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderMentionASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/MentionASigner/ValiderMentionASignerAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(880)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Synchronous twin at DispId 881. Keeping the parameter name identical across the two
        /// variants keeps their SOAP request bodies alike.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderMentionASigner", Action = "http://tempuri.org/ISignatureContract/ValiderMentionASigner", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderMentionASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/MentionASigner/ValiderMentionASigner", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(881)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderMentionASignerContractReponse ValiderMentionASigner(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// The only pair under /NoteASigner. It again takes the shared
        /// OuvrirDossierContractParameter and returns its own ValiderNoteASignerContractReponse.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderNoteASignerAsync", Action = "http://tempuri.org/ISignatureContract/ValiderNoteASignerAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderNoteASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/NoteASigner/ValiderNoteASignerAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(896)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderNoteASignerContractReponse> ValiderNoteASignerAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Synchronous form at DispId 897. It shares the ValiderNoteASignerResponse reply action
        /// with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderNoteASigner", Action = "http://tempuri.org/ISignatureContract/ValiderNoteASigner", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderNoteASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/NoteASigner/ValiderNoteASigner", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(897)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderNoteASignerContractReponse ValiderNoteASigner(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Routed under /MentionASigner, like ValiderMentionASigner; these two pairs are the only
        /// ones with that prefix. It also takes OuvrirDossierContractParameter, the last of the six
        /// pairs that share that type.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderCopieExecutoireAsync", Action = "http://tempuri.org/ISignatureContract/ValiderCopieExecutoireAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderCopieExecutoireResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/MentionASigner/ValiderCopieExecutoireAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(912)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// Synchronous twin at DispId 913. It shares the ValiderCopieExecutoireResponse reply
        /// action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "ValiderCopieExecutoire", Action = "http://tempuri.org/ISignatureContract/ValiderCopieExecutoire", ReplyAction = "http://tempuri.org/ISignatureContract/ValiderCopieExecutoireResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/MentionASigner/ValiderCopieExecutoire", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(913)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ValiderCopieExecutoireContractReponse ValiderCopieExecutoire(Ralbenex.GALRONEX.Services.DataContracts.OSF.OuvrirDossierContractParameter ouvrirDossierContractParameter);
        
        /// <summary>
        /// ADistance-family operation under /ActeASigner, with its own
        /// SupprimerSeanceADistanceContractParameter and response type.
        /// </summary>
        [OperationContractAttribute(Name = "SupprimerSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/SupprimerSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/SupprimerSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SupprimerSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(928)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 929. It shares the SupprimerSeanceADistanceResponse reply
        /// action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "SupprimerSeanceADistance", Action = "http://tempuri.org/ISignatureContract/SupprimerSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/SupprimerSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SupprimerSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(929)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.SupprimerSeanceADistanceContractReponse SupprimerSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.SupprimerSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// ADistance-family operation under /ActeASigner, taking a
        /// SuspendreSeanceADistanceContractParameter and returning its own response type.
        /// </summary>
        [OperationContractAttribute(Name = "SuspendreSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/SuspendreSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/SuspendreSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SuspendreSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(944)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 945. It shares the SuspendreSeanceADistanceResponse reply
        /// action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "SuspendreSeanceADistance", Action = "http://tempuri.org/ISignatureContract/SuspendreSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/SuspendreSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SuspendreSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(945)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.SuspendreSeanceADistanceContractReponse SuspendreSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.SuspendreSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// ADistance-family operation under /ActeASigner, with a
        /// ReactiverSeanceADistanceContractParameter and its own response type.
        /// </summary>
        [OperationContractAttribute(Name = "ReactiverSeanceADistanceAsync", Action = "http://tempuri.org/ISignatureContract/ReactiverSeanceADistanceAsync", ReplyAction = "http://tempuri.org/ISignatureContract/ReactiverSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ReactiverSeanceADistanceAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(960)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 961. It shares the ReactiverSeanceADistanceResponse reply
        /// action with the Async variant.
        /// </summary>
        [OperationContractAttribute(Name = "ReactiverSeanceADistance", Action = "http://tempuri.org/ISignatureContract/ReactiverSeanceADistance", ReplyAction = "http://tempuri.org/ISignatureContract/ReactiverSeanceADistanceResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/ReactiverSeanceADistance", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(961)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.ReactiverSeanceADistanceContractReponse ReactiverSeanceADistance(Ralbenex.GALRONEX.Services.DataContracts.OSF.ReactiverSeanceADistanceContractParameter parameter);
        
        /// <summary>
        /// Search operation under /Depot with its own parameter and response types. Its DispId
        /// jumps from the previous 961 to 1024, leaving the numbers between them unused.
        /// </summary>
        [OperationContractAttribute(Name = "SearchActeAsync", Action = "http://tempuri.org/ISignatureContract/SearchActeAsync", ReplyAction = "http://tempuri.org/ISignatureContract/SearchActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/SearchActeAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1024)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.SearchActeContractReponse> SearchActeAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.SearchActeContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 1025. It shares the SearchActeResponse reply action with the
        /// Async form.
        /// </summary>
        [OperationContractAttribute(Name = "SearchActe", Action = "http://tempuri.org/ISignatureContract/SearchActe", ReplyAction = "http://tempuri.org/ISignatureContract/SearchActeResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/SearchActe", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1025)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.SearchActeContractReponse SearchActe(Ralbenex.GALRONEX.Services.DataContracts.OSF.SearchActeContractParameter parameter);
        
        /// <summary>
        /// Under /ActeASigner, taking a NotifierModificationActeASignerContractParameter and
        /// returning its own response type. Like every member here, it returns a response object
        /// even though the operation is not marked one-way.
        /// </summary>
        [OperationContractAttribute(Name = "NotifierModificationActeASignerAsync", Action = "http://tempuri.org/ISignatureContract/NotifierModificationActeASignerAsync", ReplyAction = "http://tempuri.org/ISignatureContract/NotifierModificationActeASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/NotifierModificationActeASignerAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1040)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter);
        
        /// <summary>
        /// Synchronous form at DispId 1041. It shares the NotifierModificationActeASignerResponse
        /// reply action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "NotifierModificationActeASigner", Action = "http://tempuri.org/ISignatureContract/NotifierModificationActeASigner", ReplyAction = "http://tempuri.org/ISignatureContract/NotifierModificationActeASignerResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/NotifierModificationActeASigner", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1041)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.NotifierModificationActeASignerContractReponse NotifierModificationActeASigner(Ralbenex.GALRONEX.Services.DataContracts.OSF.NotifierModificationActeASignerContractParameter parameter);
        
        /// <summary>
        /// Under /ActeASigner, with its own SignerADistanceNotaireParticipantContractParameter and
        /// response type, separate from the ChoisirSeanceEtSignerADistance pair.
        /// </summary>
        [OperationContractAttribute(Name = "SignerADistanceNotaireParticipantAsync", Action = "http://tempuri.org/ISignatureContract/SignerADistanceNotaireParticipantAsync", ReplyAction = "http://tempuri.org/ISignatureContract/SignerADistanceNotaireParticipantResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SignerADistanceNotaireParticipantAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1056)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse> SignerADistanceNotaireParticipantAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter);
        
        /// <summary>
        /// Synchronous twin at DispId 1057. It shares the SignerADistanceNotaireParticipantResponse
        /// reply action with the Async form.
        /// </summary>
        [OperationContractAttribute(Name = "SignerADistanceNotaireParticipant", Action = "http://tempuri.org/ISignatureContract/SignerADistanceNotaireParticipant", ReplyAction = "http://tempuri.org/ISignatureContract/SignerADistanceNotaireParticipantResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/ActeASigner/SignerADistanceNotaireParticipant", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1057)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractReponse SignerADistanceNotaireParticipant(Ralbenex.GALRONEX.Services.DataContracts.OSF.SignerADistanceNotaireParticipantContractParameter parameter);
        
        /// <summary>
        /// Last pair, under /Depot. Its DispIds, 1072 and 1073, are the highest in the interface,
        /// so a new pair needs numbers not yet used anywhere above.
        /// </summary>
        [OperationContractAttribute(Name = "AnnulerSignatureNotaireAsync", Action = "http://tempuri.org/ISignatureContract/AnnulerSignatureNotaireAsync", ReplyAction = "http://tempuri.org/ISignatureContract/AnnulerSignatureNotaireResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/AnnulerSignatureNotaireAsync", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1072)]
        System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse> AnnulerSignatureNotaireAsync(Ralbenex.GALRONEX.Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter);
        
        /// <summary>
        /// Final member. New members appended after this one leave all existing vtable slots
        /// unchanged for early-bound COM clients.
        /// </summary>
        [OperationContractAttribute(Name = "AnnulerSignatureNotaire", Action = "http://tempuri.org/ISignatureContract/AnnulerSignatureNotaire", ReplyAction = "http://tempuri.org/ISignatureContract/AnnulerSignatureNotaireResponse")]
        [System.ServiceModel.Web.WebInvokeAttribute(Method = "POST", UriTemplate = "/Depot/AnnulerSignatureNotaire", RequestFormat = System.ServiceModel.Web.WebMessageFormat.Json, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        [System.Runtime.InteropServices.DispIdAttribute(1073)]
        Ralbenex.GALRONEX.Services.DataContracts.OSF.AnnulerSignatureNotaireContractReponse AnnulerSignatureNotaire(Ralbenex.GALRONEX.Services.DataContracts.OSF.AnnulerSignatureNotaireContractParameter parameter);
    }
}
