/*
 * Declares the WCF service contract that the host exposes. Its operations are grouped by the
 * outside service whose types they carry: Dap, Planete, three versions of the EdiCdc exchange,
 * Iban, Ssl, Oid, Micen, Micen Rmn, Cgu, Anf and an Api group. Parameters and results are the
 * imported service types themselves, so clients of this contract exchange those types directly.
 * The three EdiCdc groups mirror one another with version-qualified types, and V11 adds VerifIban,
 * EtatOuvertureCompte and OuvertureCompte. The contract declares no session or initiating
 * attributes, so it enforces no order between calls, including between a SetEnteteVersion
 * operation and the other calls of its version.
 */
namespace Ralbenex.Notaires.RealSsl.Host.HostService
{
    using System;
    using System.ServiceModel;
    using Ralbenex.Notaires.RealSsl.AnfService;
    using Ralbenex.Notaires.RealSsl.IbanRmnService;
    using Ralbenex.Notaires.RealSsl.MetierService;
    using Ralbenex.Notaires.RealSsl.MicenRmnService;
    using Ralbenex.Notaires.RealSsl.OidService;
    using Ralbenex.Notaires.RealSsl.WebServices;
    using DapService;
    using Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11;
    using Ralbenex.Notaires.RealSsl.PlaneteService;
    using Ralbenex.Notaires.RealSsl.AnonymousMessageService;
    using Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10;
    using Ralbenex.Notaires.RealSsl.Models.PersonnesPhysiques;
    using Ralbenex.Notaires.RealSsl.Models.PersonnesMorales;

    /// <summary>
    /// The attribute sets no Name or Namespace, so WCF takes the contract name from the interface
    /// name and uses its default namespace. Renaming the interface or any operation therefore
    /// changes what clients see on the wire.
    /// </summary>
    [ServiceContract]
    public interface IRealSslService
    {
        #region Dap

        [OperationContract]
        CodesOffice Dap_GetOfficeCodesCSN(CodesOfficeRequest criteria);
        /// <summary>
        /// Takes a plain string where Dap_GetOfficeCodesCSN takes a criteria object.
        /// </summary>
        [OperationContract]
        OfficeInfo Dap_GetOfficeInfo(string criteria);
        #endregion

        #region Planete

        [OperationContract]
        string Planete_GetId();

        [OperationContract]
        string Planete_GetNewConversationID(string manufacturerId);

        /// <summary>
        /// Takes three message parts as separate parameters, while Planete_Send2 takes a single
        /// SendMessageType. WCF needs a unique name for every operation in a contract, so a variant
        /// with a different signature must get its own name, as Send2 and CommitMessage2 do.
        /// </summary>
        [OperationContract]
        string Planete_Send(string messageID, string to, string fluxID, PartType messagePart1, PartType messagePart2, PartType messagePart3, string conversationID, string manufacturerID);

        [OperationContract]
        string Planete_Send2(SendMessageType request);

        /// <summary>
        /// Returns only a bool, while Planete_CommitMessage2 wraps its input and result in
        /// CommitReqType and CommitRespType.
        /// </summary>
        [OperationContract]
        bool Planete_CommitMessage(string messageId, string manufacturerID);

        [OperationContract]
        CommitRespType Planete_CommitMessage2(CommitReqType request);

        [OperationContract]
        GetMessageType Planete_Get(GetReqType requete);

        [OperationContract]
        GetNumberRespType Planete_GetNumber(GetNumberReqType request);

        /// <summary>
        /// Declared void without IsOneWay, so the call is still request-reply: the client waits
        /// until it finishes and receives any fault it raises.
        /// </summary>
        [OperationContract]
        void Planete_DownloadFluxVolumineux(string copyFolder, string serverTempFolder, string crpcen, string manufacturerId);

        /// <summary>
        /// These three Planete operations have the same parameter and result types as
        /// GetInformationSpf and the two GetDemande operations in the Api region. Their names
        /// differ only by the prefix and, for the first pair, by letter case.
        /// </summary>
        [OperationContract]
        EnvelopRetourRest Planete_GetInformationSPF();

        [OperationContract]
        EnvelopRetourRest Planete_GetDemandePersonnesPhysiques(DemandePersonnesPhysiquesRequest request);

        [OperationContract]
        EnvelopRetourRest Planete_GetDemandePersonnesMorales(DemandePersonnesMoralesRequest request);
        #endregion

        #region EdiCdcV9
        /// <summary>
        /// The V9 types are written fully qualified because both V10 and V11 are imported with
        /// using directives and all three define tDEM, tMSG and similar names. An unqualified tDEM
        /// would be ambiguous and would not compile.
        /// </summary>
        [OperationContract]
        void EdiCdcV9_SetEnteteVersion(string enteteIdVersionClient);

        /// <summary>
        /// V9 and V11 Habilitation each return a tMSG of their own version, while
        /// EdiCdcV10_Habilitation returns a string. Code that moves between versions cannot treat
        /// the three results alike.
        /// </summary>
        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG EdiCdcV9_Habilitation(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tDEM tDem);

        /// <summary>
        /// ValidationVirement and ValidationVirementMulti take the same tVIREMENT type and return
        /// tAVOPERE. The signature does not tell them apart; only the operation called does.
        /// </summary>
        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tAVOPERE EdiCdcV9_ValidationVirement(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tAVOPERE EdiCdcV9_ValidationVirementMulti(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tAVOPERE EdiCdcV9_AvisOpere(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tDEM tDem);

        /// <summary>
        /// Like the other void operations here, this is request-reply because IsOneWay is not set.
        /// </summary>
        [OperationContract]
        void EdiCdcV9_AvisReception(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tMSG message);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tEXTRAIT EdiCdcV9_ExtraitCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tAVOPERE EdiCdcV9_ClotureAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tCLOTURE tCloture);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tAVOPERE EdiCdcV9_EtatClotAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9.tDEM tDem);

        [OperationContract]
        string EdiCdcV9_TestReverseProxy();

        #endregion

        #region EdiCdc10Service

        [OperationContract]
        void EdiCdcV10_SetEnteteVersion(string enteteIdVersionClient);

        /// <summary>
        /// Only this operation uses the shorter EdiNotarialServiceV10.tDEM. It resolves through the
        /// enclosing Ralbenex.Notaires.RealSsl namespace to the same type as the fully qualified
        /// names around it.
        /// </summary>
        [OperationContract]
        string EdiCdcV10_Habilitation(EdiNotarialServiceV10.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tAVOPERE EdiCdcV10_ValidationVirement(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tAVOPERE EdiCdcV10_ValidationVirementMulti(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tAVOPERE EdiCdcV10_AvisOpere(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tDEM tDem);

        [OperationContract]
        void EdiCdcV10_AvisReception(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tMSG message);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tEXTRAIT EdiCdcV10_ExtraitCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tAVOPERE EdiCdcV10_ClotureAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tCLOTURE tCloture);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tAVOPERE EdiCdcV10_EtatClotAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10.tDEM tDem);

        [OperationContract]
        string EdiCdcV10_TestReverseProxy();

        #endregion

        #region EdiCdcV11Service

        [OperationContract]
        void EdiCdcV11_SetEnteteVersion(string enteteIdVersionClient);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tMSG EdiCdcV11_Habilitation(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        /// <summary>
        /// Exists only in V11. Like Habilitation, it takes a tDEM and returns a tMSG.
        /// </summary>
        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tMSG EdiCdcV11_VerifIban(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_ValidationVirement(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_ValidationVirementMulti(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tVIREMENT tVirement);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_AvisOpere(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        [OperationContract]
        void EdiCdcV11_AvisReception(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tMSG message);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tEXTRAIT EdiCdcV11_ExtraitCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_ClotureAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tCLOTURE tCloture);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_EtatClotAffaire(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        /// <summary>
        /// EtatOuvertureCompte and OuvertureCompte exist only in V11. The first takes a tDEM and
        /// the second a tOUVERTURE, and both return tAVOPERE.
        /// </summary>
        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_EtatOuvertureCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tDEM tDem);

        [OperationContract]
        Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tAVOPERE EdiCdcV11_OuvertureCompte(Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11.tOUVERTURE tOuverture);

        [OperationContract]
        string EdiCdcV11_TestReverseProxy();
        #endregion

        #region Iban
        /// <summary>
        /// The null default for url is a C# call-site feature. Callers compiled against this
        /// interface may omit it, but a client generated from service metadata sees an ordinary
        /// parameter that it must pass.
        /// </summary>
        [OperationContract]
        getIbanResponse Iban_GetIban(IbanCriteriaType criteria, string url = null);
        #endregion

        #region Ssl
        /// <summary>
        /// Host and proxy are passed separately, each with an int port. The contract sets no range
        /// on either port.
        /// </summary>
        [OperationContract]
        string ConnectToSslServer(string host, int port, string proxyHost, int proxyPort);
        #endregion

        #region Oid
        [OperationContract]
        checkSignatureCertificateResult Oid_CheckSignatureCertificate();

        /// <summary>
        /// Takes the certificate as a byte array, where Oid_CheckSignatureCertificate takes no
        /// input. Both return the same result type.
        /// </summary>
        [OperationContract]
        checkSignatureCertificateResult Oid_CheckSignatureCertificate2(byte[] derCertificate);

        [OperationContract]
        bool Oid_IsOk();
        #endregion

        #region Micen

        [OperationContract]
        Int32 Micen_GetPoidsMaxMinute();
        [OperationContract]
        GetActeResponse Micen_GetActe(GetActeRequest getActeRequest);
        [OperationContract]
        GetDroitsResponse Micen_GetDroits(string numeroTitulaire);
        [OperationContract]
        bool Micen_PutDroits(PutDroitsRequest request);
        [OperationContract]
        EtatAbonnementType Micen_GetAbonnement(string crpcen);
        [OperationContract]
        bool Micen_MoveActe(MoveActeRequest request);
        [OperationContract]
        string Micen_GetPreuveSignature(GetPreuveSignatureRequest request);
        [OperationContract]
        string Micen_GetPreuveDepot(GetPreuveDepotRequest request);
        [OperationContract]
        string Micen_SearchActe(SearchActeRequest request);
        /// <summary>
        /// The parameter is a type declared inside MicenHelper. Because it crosses the service
        /// boundary, the serializer must be able to handle it and clients must know it.
        /// </summary>
        [OperationContract]
        void Micen_SetEnvironnement(MicenHelper.Environnement environment);
        #endregion Micen

        #region Micen Rmn

        /// <summary>
        /// The Micen Rmn operations carry no region prefix, unlike the other groups.
        /// GetCollaborateurs and GetUsersById both return SacreUserType arrays but take different
        /// criteria types.
        /// </summary>
        [OperationContract]
        SacreUserType[] GetCollaborateurs(CollaboratorCriteriaType criteria);
        [OperationContract]
        NotaryDesc[] GetNotaires(NotaryCriteriaType criteria);
        [OperationContract]
        SacreUserType[] GetUsersById(IdUsersCriteriaType criteria);

        #endregion Micen Rmn

        #region Cgu Api

        /// <summary>
        /// Appel d'une méthode webApi rest get CGU
        /// </summary>
        /// <param name="adress"> Url complète de la méthode CGU </param>
        /// <returns> reponse </returns>
        [OperationContract]
        string CallRestService(string adress);

        /// <summary>
        ///  Verile si le service CGU repond
        /// </summary>
        /// <returns> bool </returns>
        [OperationContract]
        bool IsServiceOk();

        /// <summary>
        /// Appel d'une méthode cgu au format get
        /// </summary>
        [OperationContract]
        EnvelopRetourRest Cgu_CallRestServiceGet(string adress);

        /// <summary>
        /// Appel d'une méthode cgu au format head
        /// </summary>
        [OperationContract]
        EnvelopRetourRest Cgu_CallRestServiceHead(string adress);

        /// <summary>
        /// Appel d'une méthode cgu au format js
        /// </summary>
        [OperationContract]
        bool Cgu_PostRestService(string adress, string data);
        #endregion

        #region Anf (anétude)
        [OperationContract]
        eligibleResponse Anf_getEligibleANF(string request, string manufacturerID);
        /// <summary>
        /// Adds a typeFlux string to the request and manufacturerID inputs of Anf_getEligibleANF
        /// and returns the same eligibleResponse type.
        /// </summary>
        [OperationContract]
        eligibleResponse Anf_getEligibleANFWithType(string request, string manufacturerID, string typeFlux);
        #endregion

        #region Api
        /// <summary>
        /// These three operations have the same parameter and result types as the three Planete
        /// operations that start with Planete_GetInformationSPF, under names without the Planete_
        /// prefix.
        /// </summary>
        [OperationContract]
        EnvelopRetourRest GetInformationSpf();

        [OperationContract]
        EnvelopRetourRest GetDemandePersonnesPhysiques(DemandePersonnesPhysiquesRequest request);

        [OperationContract]
        EnvelopRetourRest GetDemandePersonnesMorales(DemandePersonnesMoralesRequest request);
        #endregion
    }
}
