using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using System.ServiceModel.Web;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Ralbenex.GALRONEX.Modele.Enumerations;

using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;

namespace Ralbenex.GALRONEX.WCFContract
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISignatureContract))]
    [Guid("CD56CE27-58E3-4A34-B97E-5B4200CBAB52")]
    [ComVisible(true)]
    [Serializable]
    public partial class WCFConnecteur : ISignatureContract
    {
        /// <summary>
        /// Defaults to Auto. Only the two-argument constructor sets it to another value. The
        /// parameterless constructor keeps Auto and leaves BaseAddress null until a caller assigns
        /// it.
        /// </summary>
        public CommunicationTechnology CommunicationTechnology { get; set; } = CommunicationTechnology.Auto;

        public string BaseAddress { get; set; }

        /// <summary>
        /// The parameterless constructor is kept because the class is ComVisible, and COM clients
        /// create instances only through a public parameterless constructor. BaseAddress must be
        /// set before any call.
        /// </summary>
        public WCFConnecteur()
        { }

        /// <summary>
        /// A null, empty or whitespace-only baseAddress falls back to the default OSF address built
        /// for port "9002". Any other value is stored unchanged.
        /// </summary>
        public WCFConnecteur(CommunicationTechnology mode, string baseAddress = null)
        {
            CommunicationTechnology = mode;
            if (string.IsNullOrWhiteSpace(baseAddress)) baseAddress = ServicesAddresses.WCFBaseAddressOSF(null, "9002");
            BaseAddress = baseAddress;
        }

        /// <summary>
        /// CallerMemberName fills methodName with the name of the calling member, so a call from
        /// OuvrirDossierAsync looks up "OuvrirDossierAsync" on ISignatureContract. That name must
        /// match an interface member exactly, or GetMethod returns null and the chained call throws
        /// NullReferenceException.
        /// </summary>
        public WebInvokeAttribute GetWebInvokeAttribute([CallerMemberName] string methodName = "")
        {
            // An empty name can only come from an explicit "" argument, because the compiler
            // always supplies a name. Null is returned instead of reflecting on an empty method
            // name.
            if (methodName == "")
                return null;

            // Indexing [0] assumes the interface method carries at least one WebInvokeAttribute. A
            // method without one throws IndexOutOfRangeException. Renaming either the interface or
            // a contract method breaks this lookup at run time, not at compile time.
            return (WebInvokeAttribute)typeof(WCFConnecteur).GetInterface("ISignatureContract").GetMethod(methodName).GetCustomAttributes(typeof(WebInvokeAttribute), true)[0];
        }

        /// <summary>
        /// Returns the caller's own name through CallerMemberName, so code can learn which
        /// operation it is serving without a hard-coded string.
        /// </summary>
        public string GetMethodName([CallerMemberName] string methodName = "")
        {
            return methodName;
        }

        public async Task<PingContractReponse> PingAsync(PingContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<PingContractParameter, PingContractReponse>(this, parameter);

        }
        /// <summary>
        /// .Result blocks the calling thread until the POST completes. PingAsync runs on the
        /// thread pool, so its awaits do not need to resume on a context held by this blocked
        /// thread.
        /// </summary>
        public PingContractReponse Ping(PingContractParameter parameter) => Task.Run(() => PingAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ConfigurationEtRecherche.cs is kept
        public async Task<OuvrirConfigurationOSFContractReponse> OuvrirConfigurationOSFAsync(OuvrirConfigurationOSFContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirConfigurationOSFContractParameter, OuvrirConfigurationOSFContractReponse>(this, parameter);
        }
#endif

        public OuvrirConfigurationOSFContractReponse OuvrirConfigurationOSF(OuvrirConfigurationOSFContractParameter parameter) => Task.Run(() => OuvrirConfigurationOSFAsync(parameter)).Result;

        /// <summary>
        /// The blocking FermerDossier is declared apart from FermerDossierAsync further below, but
        /// it behaves like every other pair.
        /// </summary>
        public FermerDossierContractReponse FermerDossier(FermerDossierContractParameter parameter) => Task.Run(() => FermerDossierAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ConfigurationEtRecherche.cs is kept
        public async Task<GetAnnuaireOfficesContractReponse> GetAnnuaireOfficesAsync(GetAnnuaireOfficesContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetAnnuaireOfficesContractParameter, GetAnnuaireOfficesContractReponse>(this, parameter);
        }
#endif

        public GetAnnuaireOfficesContractReponse GetAnnuaireOffices(GetAnnuaireOfficesContractParameter parameter) => Task.Run(() => GetAnnuaireOfficesAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ConfigurationEtRecherche.cs is kept
        public async Task<GetAttestationSignatureActeContractReponse> GetAttestationSignatureActeAsync(GetAttestationSignatureActeContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetAttestationSignatureActeContractParameter, GetAttestationSignatureActeContractReponse>(this, parameter);
        }
#endif

        public GetAttestationSignatureActeContractReponse GetAttestationSignatureActe(GetAttestationSignatureActeContractParameter parameter) => Task.Run(() => GetAttestationSignatureActeAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ConfigurationEtRecherche.cs is kept
        public async Task<GetChronoMicenContractReponse> GetChronoMicenAsync(GetChronoMicenContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetChronoMicenContractParameter, GetChronoMicenContractReponse>(this, parameter);
        }
#endif

        public GetChronoMicenContractReponse GetChronoMicen(GetChronoMicenContractParameter parameter) => Task.Run(() => GetChronoMicenAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ConfigurationEtRecherche.cs is kept
        public async Task<SearchActeContractReponse> SearchActeAsync(SearchActeContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<SearchActeContractParameter, SearchActeContractReponse>(this, parameter);
        }
#endif

        public SearchActeContractReponse SearchActe(SearchActeContractParameter parameter) => Task.Run(() => SearchActeAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ActesEtSeances.cs is kept
        /// <summary>
        /// Sends an OuvrirDossierContractParameter, like OuvrirDossierAsync and the Valider*
        /// operations. CallMethod is passed this, so the operation it targets follows from the
        /// calling member and not from the parameter type alone.
        /// </summary>
        public async Task<ContractReponseBase> GetCopieSimpleIntegraleAsync(OuvrirDossierContractParameter parameter)
        {
            // The reply is typed only as ContractReponseBase, so callers get just the fields of
            // the base reply.
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ContractReponseBase>(this, parameter);
        }
#endif

        public ContractReponseBase GetCopieSimpleIntegrale(OuvrirDossierContractParameter parameter) => Task.Run(() => GetCopieSimpleIntegraleAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ActesEtSeances.cs is kept
        public async Task<GetPreuveDepotActeContractReponse> GetPreuveDepotActeAsync(GetPreuveDepotActeContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetPreuveDepotActeContractParameter, GetPreuveDepotActeContractReponse>(this, parameter);
        }
#endif

        public GetPreuveDepotActeContractReponse GetPreuveDepotActe(GetPreuveDepotActeContractParameter parameter) => Task.Run(() => GetPreuveDepotActeAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ActesEtSeances.cs is kept
        public async Task<InitialiserSeanceADistanceContractReponse> InitialiserSeanceADistanceAsync(InitialiserSeanceADistanceContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<InitialiserSeanceADistanceContractParameter, InitialiserSeanceADistanceContractReponse>(this, parameter);
        }
#endif

        public InitialiserSeanceADistanceContractReponse InitialiserSeanceADistance(InitialiserSeanceADistanceContractParameter parameter) => Task.Run(() => InitialiserSeanceADistanceAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ActesEtSeances.cs is kept
        public async Task<ListeSeancesSignatureADistanceContractReponse> ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<ListeSeancesSignatureADistanceContractParameter, ListeSeancesSignatureADistanceContractReponse>(this, parameter);
        }
#endif

        public ListeSeancesSignatureADistanceContractReponse ListeSeancesSignatureADistance(ListeSeancesSignatureADistanceContractParameter parameter) => Task.Run(() => ListeSeancesSignatureADistanceAsync(parameter)).Result;


#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.ActesEtSeances.cs is kept
        public async Task<MoveActeContractReponse> MoveActeAsync(MoveActeContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<MoveActeContractParameter, MoveActeContractReponse>(this, parameter);
        }
#endif

        public MoveActeContractReponse MoveActe(MoveActeContractParameter parameter) => Task.Run(() => MoveActeAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.OuvertureEtValidation.cs is kept
        public async Task<ContractReponseBase> OuvrirDossierAsync(OuvrirDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ContractReponseBase>(this, parameter);
        }
#endif

        public ContractReponseBase OuvrirDossier(OuvrirDossierContractParameter parameter) => Task.Run(() => OuvrirDossierAsync(parameter)).Result;


#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.OuvertureEtValidation.cs is kept
        public async Task<SelectMembreOfficeContractReponse> SelectMembreOfficeAsync(SelectMembreOfficeContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<SelectMembreOfficeContractParameter, SelectMembreOfficeContractReponse>(this, parameter);
        }
#endif

        public SelectMembreOfficeContractReponse SelectMembreOffice(SelectMembreOfficeContractParameter parameter) => Task.Run(() => SelectMembreOfficeAsync(parameter)).Result;


#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.OuvertureEtValidation.cs is kept
        /// <summary>
        /// The Valider* operations all take an OuvrirDossierContractParameter and differ only by
        /// member name and reply type. Renaming one of these methods changes which operation is
        /// called.
        /// </summary>
        public async Task<ValiderActeASignerContractReponse> ValiderActeASignerAsync(OuvrirDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ValiderActeASignerContractReponse>(this, parameter);
        }
#endif

        public ValiderActeASignerContractReponse ValiderActeASigner(OuvrirDossierContractParameter parameter) => Task.Run(() => ValiderActeASignerAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.OuvertureEtValidation.cs is kept
        public async Task<ValiderMentionASignerContractReponse> ValiderMentionASignerAsync(OuvrirDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ValiderMentionASignerContractReponse>(this, parameter);
        }
#endif

        public ValiderMentionASignerContractReponse ValiderMentionASigner(OuvrirDossierContractParameter parameter) => Task.Run(() => ValiderMentionASignerAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.OuvertureEtValidation.cs is kept
        public async Task<ValiderCopieExecutoireContractReponse> ValiderCopieExecutoireAsync(OuvrirDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ValiderCopieExecutoireContractReponse>(this, parameter);
        }
#endif

        public ValiderCopieExecutoireContractReponse ValiderCopieExecutoire(OuvrirDossierContractParameter parameter) => Task.Run(() => ValiderCopieExecutoireAsync(parameter)).Result;

        public async Task<ValiderNoteASignerContractReponse> ValiderNoteASignerAsync(OuvrirDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<OuvrirDossierContractParameter, ValiderNoteASignerContractReponse>(this, parameter);
        }

        public ValiderNoteASignerContractReponse ValiderNoteASigner(OuvrirDossierContractParameter parameter) => Task.Run(() => ValiderNoteASignerAsync(parameter)).Result;

        public async Task<FermerDossierContractReponse> FermerDossierAsync(FermerDossierContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<FermerDossierContractParameter, FermerDossierContractReponse>(this, parameter);
        }

        public async Task<GetListeNotesContractReponse> GetListeNotesAsync(GetListeNotesContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetListeNotesContractParameter, GetListeNotesContractReponse>(this, parameter);
        }

        public GetListeNotesContractReponse GetListeNotes(GetListeNotesContractParameter parameter) => Task.Run(() => GetListeNotesAsync(parameter)).Result;

        public async Task<GetCopieNoteContractReponse> GetCopieNoteAsync(GetCopieNoteContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetCopieNoteContractParameter, GetCopieNoteContractReponse>(this, parameter);
        }

        public GetCopieNoteContractReponse GetCopieNote(GetCopieNoteContractParameter parameter) => Task.Run(() => GetCopieNoteAsync(parameter)).Result;

        public async Task<GetAttestationSignatureNoteContractReponse> GetAttestationSignatureNoteAsync(GetAttestationSignatureNoteContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetAttestationSignatureNoteContractParameter, GetAttestationSignatureNoteContractReponse>(this, parameter);
        }

        public GetAttestationSignatureNoteContractReponse GetAttestationSignatureNote(GetAttestationSignatureNoteContractParameter parameter) => Task.Run(() => GetAttestationSignatureNoteAsync(parameter)).Result;

#if DOUBLON // repeat left out of the build: the copy in WCFConnecteur.PreuvesEtSeances.cs is kept
        public async Task<GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(GetAttestationSignatureMentionContractParameter parameter)
        {
            return await HttpPostJson.CallMethod<GetAttestationSignatureMentionContractParameter, GetAttestationSignatureMentionContractReponse>(this, parameter);
        }
#endif

        public GetAttestationSignatureMentionContractReponse GetAttestationSignatureMention(GetAttestationSignatureMentionContractParameter parameter) => Task.Run(() => GetAttestationSignatureMentionAsync(parameter)).Result;

    }
}
