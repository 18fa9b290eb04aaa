using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using System.ServiceModel;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.WCFContract
{
    public partial class SignatureContractService : ISignatureContract
    {
        #region ISignatureContract Members

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Runs the copy-of-note lookup for the given minute storage place and document number. A
        /// null parameter never throws and never gives a faulted task: the caller always gets a
        /// completed task holding a response, either with an error or with the documents.
        /// </summary>
        public System.Threading.Tasks.Task<GetCopieNoteContractReponse> GetCopieNoteAsync(GetCopieNoteContractParameter parameter)
        {
            var response = new GetCopieNoteContractReponse();
            // A null parameter is turned into an error response here rather than an exception,
            // because otherwise the view model would be built from a null reference. The same
            // guard opens every operation in this class.
            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                // StartNew wraps the ready error response in a task, so callers who await or read
                // Result get the response and not a fault. The lambda only returns an object, so
                // the task finishes almost at once.
                return System.Threading.Tasks.Task<GetCopieNoteContractReponse>.Factory.StartNew(() => response);
            }
            var vm = new GetCopieNoteViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            // MakeExecuteAsyncRequest receives the same response object that the callback fills.
            // If RechercherDocumentsAsync yields null, SetSuccess is never called and the response
            // keeps whatever state the helper left on it.
            return vm.MakeExecuteAsyncRequest(vm.RechercherDocumentsAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Documents);
            }, response);
        }
#endif

        /// <summary>
        /// Blocks the calling thread on the async version through Result. Any exception inside the
        /// task surfaces as an AggregateException, not as the inner exception. Every synchronous
        /// wrapper in this class follows the same pattern.
        /// </summary>
        public GetCopieNoteContractReponse GetCopieNote(GetCopieNoteContractParameter parameter)
        {
            return this.GetCopieNoteAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Same flow as GetCopieNoteAsync. The document is located by minute storage place, office
        /// number and Micen number instead of by a single document number.
        /// </summary>
        public System.Threading.Tasks.Task<GetAttestationSignatureNoteContractReponse> GetAttestationSignatureNoteAsync(GetAttestationSignatureNoteContractParameter parameter)
        {
            var response = new GetAttestationSignatureNoteContractReponse();


            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetAttestationSignatureNoteContractReponse>.Factory.StartNew(() => response);
            }

            // Argument order follows the view model constructor: storage place, office number,
            // then Micen number. Swapping the two numbers still compiles if they share a type, so
            // keep this order when editing.
            var vm = new GetAttestationSignatureNoteViewModel(parameter.LieuStockageMinute, parameter.ChronoOffice, parameter.ChronoMicen);
            return vm.MakeExecuteAsyncRequest(vm.RechercherDocumentsAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Documents);
            }, response);
        }
#endif


        public GetAttestationSignatureNoteContractReponse GetAttestationSignatureNote(GetAttestationSignatureNoteContractParameter parameter)
        {
            return this.GetAttestationSignatureNoteAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Looks up the signature attestation of a mention by minute storage place and document
        /// number. A null result leaves the response without success.
        /// </summary>
        public System.Threading.Tasks.Task<GetAttestationSignatureMentionContractReponse> GetAttestationSignatureMentionAsync(GetAttestationSignatureMentionContractParameter parameter)
        {
            var response = new GetAttestationSignatureMentionContractReponse();


            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetAttestationSignatureMentionContractReponse>.Factory.StartNew(() => response);
            }

            var vm = new GetAttestationSignatureMentionViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            return vm.MakeExecuteAsyncRequest(vm.RechercherDocumentsAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Documents);
            }, response);
        }
#endif

        public GetAttestationSignatureMentionContractReponse GetAttestationSignatureMention(GetAttestationSignatureMentionContractParameter parameter)
        {
            return this.GetAttestationSignatureMentionAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Looks up the deposit proof of a note. It uses the office and Micen numbers, like
        /// GetAttestationSignatureNoteAsync.
        /// </summary>
        public System.Threading.Tasks.Task<GetPreuveDepotNoteContractReponse> GetPreuveDepotNoteAsync(GetPreuveDepotNoteContractParameter parameter)
        {
            var response = new GetPreuveDepotNoteContractReponse();


            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetPreuveDepotNoteContractReponse>.Factory.StartNew(() => response);
            }

            // As on the attestation lookup, the order of storage place, office number and Micen
            // number must match the constructor.
            var vm = new GetPreuveDepotNoteViewModel(parameter.LieuStockageMinute, parameter.ChronoOffice, parameter.ChronoMicen);
            return vm.MakeExecuteAsyncRequest(vm.RechercherDocumentsAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Documents);
            }, response);
        }
#endif

        public GetPreuveDepotNoteContractReponse GetPreuveDepotNote(GetPreuveDepotNoteContractParameter parameter)
        {
            return this.GetPreuveDepotNoteAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Looks up the deposit proof of a mention by storage place and document number.
        /// </summary>
        public System.Threading.Tasks.Task<GetPreuveDepotMentionContractReponse> GetPreuveDepotMentionAsync(GetPreuveDepotMentionContractParameter parameter)
        {
            var response = new GetPreuveDepotMentionContractReponse();


            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetPreuveDepotMentionContractReponse>.Factory.StartNew(() => response);
            }

            var vm = new GetPreuveDepotMentionViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            return vm.MakeExecuteAsyncRequest(vm.RechercherDocumentsAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Documents);
            }, response);
        }
#endif

        public GetPreuveDepotMentionContractReponse GetPreuveDepotMention(GetPreuveDepotMentionContractParameter parameter)
        {
            return this.GetPreuveDepotMentionAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.NotesEtMentions.cs is kept
        /// <summary>
        /// Reads the state of a remote session identified by office number, Micen number and
        /// session identifier.
        /// </summary>
        public System.Threading.Tasks.Task<GetEtatSeanceADistanceContractReponse> GetEtatSeanceADistanceAsync(GetEtatSeanceADistanceContractParameter parameter)
        {
            var reponse = new GetEtatSeanceADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetEtatSeanceADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            var vm = new GetEtatSeanceADistanceViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.IdentifiantSeance);
            // Unlike the document lookups, this callback does not test the result for null. A null
            // result would throw when EtatSeance is read.
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t => reponse.SetSuccess(t.EtatSeance), reponse);
        }
#endif

        public GetEtatSeanceADistanceContractReponse GetEtatSeanceADistance(GetEtatSeanceADistanceContractParameter parameter)
        {
            return this.GetEtatSeanceADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Starts a remote signing session for one deed. It returns the identifier of the
        /// associated session.
        /// </summary>
        public System.Threading.Tasks.Task<DemarrerSeanceADistanceContractReponse> DemarrerSeanceADistanceAsync(DemarrerSeanceADistanceContractParameter parameter)
        {
            var reponse = new DemarrerSeanceADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<DemarrerSeanceADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            // The ten arguments are positional and must follow the view model constructor order.
            // The start and end dates sit next to each other, so swapping them would not be caught
            // at compile time.
            var vm = new DemarrerSeanceADistanceViewModel(parameter.ChronoOffice,
                                                          parameter.ChronoMicen,
                                                           parameter.DateDebut,
                                                           parameter.DateFin,
                                                           parameter.IdentifiantSeance,
                                                           parameter.IdentifiantActe,
                                                           parameter.AdresseIPNotaire,
                                                           parameter.NomNotaire,
                                                           parameter.ListeParticipant,
                                                           parameter.LieuStockageMinute);

            // The result is dereferenced without a null check, so a null result from ExecuteAsync
            // would throw inside the callback.
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t => reponse.SetSuccess(t.IdentifiantSeanceAssocie), reponse);
        }
#endif

        public DemarrerSeanceADistanceContractReponse DemarrerSeanceADistance(DemarrerSeanceADistanceContractParameter parameter)
        {
            return this.DemarrerSeanceADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Deletes a remote session. The operation returns no data, so the callback takes no
        /// argument and only marks success.
        /// </summary>
        public System.Threading.Tasks.Task<SupprimerSeanceADistanceContractReponse> SupprimerSeanceADistanceAsync(SupprimerSeanceADistanceContractParameter parameter)
        {
            var reponse = new SupprimerSeanceADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<SupprimerSeanceADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            var vm = new SupprimerSeanceADistanceViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.IdentifiantSeance);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, () => reponse.SetSuccess(), reponse);
        }
#endif

        public SupprimerSeanceADistanceContractReponse SupprimerSeanceADistance(SupprimerSeanceADistanceContractParameter parameter)
        {
            return this.SupprimerSeanceADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Suspends a remote session. The lists of authorised persons and refused undersigners are
        /// passed through along with the session identifiers.
        /// </summary>
        public System.Threading.Tasks.Task<SuspendreSeanceADistanceContractReponse> SuspendreSeanceADistanceAsync(SuspendreSeanceADistanceContractParameter parameter)
        {
            var reponse = new SuspendreSeanceADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<SuspendreSeanceADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            var vm = new SuspendreSeanceADistanceViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.PersonnesHabilitees, parameter.SoussignantsRefuses, parameter.IdentifiantSeance);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, () => reponse.SetSuccess(), reponse);
        }
#endif

        public SuspendreSeanceADistanceContractReponse SuspendreSeanceADistance(SuspendreSeanceADistanceContractParameter parameter)
        {
            return this.SuspendreSeanceADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Reactivates a suspended remote session. Like the deletion, it reports success only.
        /// </summary>
        public System.Threading.Tasks.Task<ReactiverSeanceADistanceContractReponse> ReactiverSeanceADistanceAsync(ReactiverSeanceADistanceContractParameter parameter)
        {
            var reponse = new ReactiverSeanceADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<ReactiverSeanceADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            var vm = new ReactiverSeanceADistanceViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.IdentifiantSeance);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, () => reponse.SetSuccess(), reponse);
        }
#endif

        public ReactiverSeanceADistanceContractReponse ReactiverSeanceADistance(ReactiverSeanceADistanceContractParameter parameter)
        {
            return this.ReactiverSeanceADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Chooses a remote session and signs in it. All signing configuration arrives in the
        /// parameter: keys, certificate usage, signature zones, timestamping, proxy, secret scopes
        /// and the handwritten signature schema.
        /// </summary>
        public System.Threading.Tasks.Task<ChoisirSeanceEtSignerADistanceContractReponse> ChoisirSeanceEtSignerADistanceAsync(ChoisirSeanceEtSignerADistanceContractParameter parameter)
        {
            var reponse = new ChoisirSeanceEtSignerADistanceContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<ChoisirSeanceEtSignerADistanceContractReponse>.Factory.StartNew(() => reponse);
            }

            // The forty arguments are positional and must match the view model constructor
            // exactly. Several neighbours, such as the two Real keys, the two URLs, the proxy
            // flags and the page settings, have compatible types. A swap there compiles and only
            // shows up at run time.
            var vm = new ChoisirSeanceEtSignerADistanceViewModel(parameter.CleLogin,
                                                                 parameter.CleReal,
                                                                 parameter.CleReal2,
                                                                 parameter.MotDePasseAutorite,
                                                                 parameter.UsageCertificatNotarial,
                                                                 parameter.MotDePasseRequis,
                                                                 parameter.SchemaActivation,
                                                                 parameter.ConfigLRR,
                                                                 parameter.ConfigCachetInfocert,
                                                                 parameter.ZoneSignatureActe,
                                                                 parameter.ZoneSignatureNote,
                                                                 parameter.ModeSignature,
                                                                 parameter.Url,
                                                                 parameter.UrlCASigner,
                                                                 parameter.ParametresInfocert,
                                                                 parameter.ParametresOnega,
                                                                 parameter.UrlContexteSignature,
                                                                 parameter.ChronoOffice,
                                                                 parameter.ChronoMicen,
                                                                 parameter.IdentifiantSeance,
                                                                 parameter.Tracabilite,
                                                                 parameter.IPAdresse,
                                                                 parameter.IsSousSignants,
                                                                 parameter.PersonnesHabilitees,
                                                                 parameter.SoussignantsRefuses,
                                                                 parameter.CoterSceauClasseurInfocert,
                                                                 parameter.PageCoterSceauClasseurRealInfocert,
                                                                 parameter.PageCoterLogoLRR,
                                                                 parameter.PageCoterCachetInfocert,
                                                                 parameter.SignatureIndetachee,
                                                                 parameter.ParametresHorodatage,
                                                                 parameter.UseProxy,
                                                                 parameter.NoProxy,
                                                                 parameter.TypeSecretPortee,
                                                                 parameter.ProprietaireSecretPortee,
                                                                 parameter.ProprietaireCodePinPortee,
                                                                 parameter.UserParametres,
                                                                 parameter.Environnement,
                                                                 parameter.LieuStockageMinute,
                                                                 parameter.SchemaSignatureManuscrite);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t =>
                {
                    // If the signing step yields null, no contract is built and the response is
                    // not marked as successful.
                    if (t != null)
                    {
                        //Tansformation de SignaureVM -> SignatureContract
                        var schemaContractService = new SchemaContractService();
                        // The signing view model must be copied into a contract object before it
                        // is returned. The view model itself is not what goes back to the caller,
                        // and the traceability messages are attached alongside.
                        schemaContractService.Initialiser(t);
                        reponse.SetSuccess(schemaContractService, t.TracabiliteMessages);
                    }

                }, reponse);
        }
#endif

        public ChoisirSeanceEtSignerADistanceContractReponse ChoisirSeanceEtSignerADistance(ChoisirSeanceEtSignerADistanceContractParameter parameter)
        {
            return this.ChoisirSeanceEtSignerADistanceAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Updates the rights of the session's participants from the refused undersigners and
        /// authorised persons. The result is ignored and only success is reported.
        /// </summary>
        public System.Threading.Tasks.Task<AdministrerDroitsMicenContractReponse> AdministrerDroitsMicenAsync(AdministrerDroitsMicenContractParameter parameter)
        {
            var reponse = new AdministrerDroitsMicenContractReponse();

            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<AdministrerDroitsMicenContractReponse>.Factory.StartNew(() => reponse);
            }

            // The constructor takes refused undersigners before authorised persons. This is the
            // reverse of the order used for the suspension view model, so check the order when
            // copying arguments between the two.
            var vm = new AdministrerDroitsMicenViewModel(parameter.ChronoOffice,
                                                                 parameter.ChronoMicen,
                                                                 parameter.IdentifiantSeance,
                                                                 parameter.SoussignantsRefuses,
                                                                 parameter.PersonnesHabilitees);

            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t => reponse.SetSuccess(), reponse);
        }
#endif

        public AdministrerDroitsMicenContractReponse AdministrerDroitsMicen(AdministrerDroitsMicenContractParameter parameter)
        {

            return this.AdministrerDroitsMicenAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.SeancesADistance.cs is kept
        /// <summary>
        /// Gets the connected Real key for the given user settings and public login CA.
        /// ForceRenouvellement is passed through so the view model can renew the key instead of
        /// reusing one.
        /// </summary>
        public System.Threading.Tasks.Task<GetCleRealConnecteeContractReponse> GetCleRealConnecteeAsync(GetCleRealConnecteeContractParameter parameter)
        {
            var response = new GetCleRealConnecteeContractReponse();
            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetCleRealConnecteeContractReponse>.Factory.StartNew(() => response);
            }
            var vm = new GetCleRealConnecteeViewModel(parameter.UserParametres, parameter.CaLoginPublique, parameter.ForceRenouvellement);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t =>
            {
                if (t != null)
                    response.SetSuccess(t.Cle);
            }, response);
        }
#endif

        public GetCleRealConnecteeContractReponse GetCleRealConnectee(GetCleRealConnecteeContractParameter parameter)
        {
            return this.GetCleRealConnecteeAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        /// <summary>
        /// Reads the state of a deed. The three state readers (deed, note, mention) differ only in
        /// their view model type.
        /// </summary>
        public System.Threading.Tasks.Task<GetEtatActeContractReponse> GetEtatActeAsync(GetEtatActeContractParameter parameter)
        {
            var response = new GetEtatActeContractReponse();

            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetEtatActeContractReponse>.Factory.StartNew(() => response);
            }

            var vm = new GetEtatActeViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            // The result is read without a null check, unlike the document lookups above.
            return vm.MakeExecuteAsyncRequest(vm.LireEtatDocumentAsync, t => response.SetSuccess(t.EtatDocument), response);
        }
#endif

        public GetEtatActeContractReponse GetEtatActe(GetEtatActeContractParameter parameter)
        {
            return this.GetEtatActeAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        public System.Threading.Tasks.Task<GetEtatNoteContractReponse> GetEtatNoteAsync(GetEtatNoteContractParameter parameter)
        {
            var response = new GetEtatNoteContractReponse();

            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetEtatNoteContractReponse>.Factory.StartNew(() => response);
            }

            var vm = new GetEtatNoteViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            return vm.MakeExecuteAsyncRequest(vm.LireEtatDocumentAsync, t => response.SetSuccess(t.EtatDocument), response);
        }
#endif

        public GetEtatNoteContractReponse GetEtatNote(GetEtatNoteContractParameter parameter)
        {
            return this.GetEtatNoteAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        public System.Threading.Tasks.Task<GetEtatMentionContractReponse> GetEtatMentionAsync(GetEtatMentionContractParameter parameter)
        {
            var response = new GetEtatMentionContractReponse();

            if (parameter == null)
            {
                response.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<GetEtatMentionContractReponse>.Factory.StartNew(() => response);
            }

            var vm = new GetEtatMentionViewModel(parameter.LieuStockageMinute, parameter.ChronoDocument);
            return vm.MakeExecuteAsyncRequest(vm.LireEtatDocumentAsync, t => response.SetSuccess(t.EtatDocument), response);
        }
#endif

        public GetEtatMentionContractReponse GetEtatMention(GetEtatMentionContractParameter parameter)
        {
            return this.GetEtatMentionAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        /// <summary>
        /// Pre-downloads a minute through the shared ProjetSignature instance and its progress
        /// reporter. Success is set in the continuation chained onto that download task, not before
        /// the download starts.
        /// </summary>
        public System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase> AnticiperTelechargementMinuteAsync(AnticiperTelechargementMinuteContractParameter parameter)
        {
            var reponse = new Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase();
            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase>.Factory.StartNew(() => reponse);
            }

            var vm = new AnticiperTelechargementMinuteViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.UserParametres, parameter.Environnement, parameter.LieuStockageMinute);
            // The download task is chained with MakeExecuteAsyncRequest. The lambda that marks
            // success and wraps the response runs through that chain, and the result callback does
            // nothing because there is no data to copy.
            return Business.ProjetSignature.Instance.AnticiperTelechargementMinuteAsync(Business.ProjetSignature.Instance.Progression, vm)
                    .MakeExecuteAsyncRequest
                    (
            () =>
            {
                reponse.SetSuccess();
                return System.Threading.Tasks.Task.Factory.StartNew(() => reponse);
            },
            t => { },
            reponse
            );
        }
#endif

        /// <summary>
        /// This synchronous variant does not go through the async method. It builds its own
        /// response and its own view model.
        /// </summary>
        public Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase AnticiperTelechargementMinute(AnticiperTelechargementMinuteContractParameter parameter)
        {
            var reponse = new Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase();
            if (parameter == null)
            {
                // This path sets its message from an inline text, not from the shared message
                // constant used by the other guards.
                reponse.SetError("Les paramètres du service ne sont pas définis.");
                return reponse;
            }
            var vm = new AnticiperTelechargementMinuteViewModel(parameter.ChronoOffice,
                                                                parameter.ChronoMicen,
                                                                parameter.UserParametres,
                                                                parameter.Environnement,
                                                                parameter.LieuStockageMinute);

            // The returned task is neither awaited nor observed. The method returns at once, so a
            // success response here only means the download was started. A later failure in that
            // task does not reach this caller.
            Business.ProjetSignature.Instance.AnticiperTelechargementMinuteAsync(Business.ProjetSignature.Instance.Progression, vm);
            reponse.SetSuccess();
            return reponse;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        /// <summary>
        /// Tells the service that a deed awaiting signature in a session has changed. The
        /// confirmation is returned only when the view model yields a result.
        /// </summary>
        public System.Threading.Tasks.Task<NotifierModificationActeASignerContractReponse> NotifierModificationActeASignerAsync(NotifierModificationActeASignerContractParameter parameter)
        {
            var reponse = new NotifierModificationActeASignerContractReponse();
            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<NotifierModificationActeASignerContractReponse>.Factory.StartNew(() => reponse);
            }
            var vm = new NotifierModificationActeASignerViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.LieuStockageMinute,
                                                               parameter.IdentifiantSeance, parameter.IdentifiantActe);
            return vm.MakeExecuteAsyncRequest(vm.ExecuteAsync, t =>
            {
                if (t != null)
                    reponse.SetSuccess(t.Confirmation);
            }, reponse);
        }
#endif


        /// <summary>
        /// Only the synchronous entry point writes this trace line. Calls made directly to the
        /// async version are not traced here.
        /// </summary>
        public NotifierModificationActeASignerContractReponse NotifierModificationActeASigner(NotifierModificationActeASignerContractParameter parameter)
        {
            Ralbenex.GALRONEX.Modele.Evenements.Log.Trace.TraceInformation("NotifierModificationActeASigner(parameter) appelé");

            return this.NotifierModificationActeASignerAsync(parameter).Result;
        }

#if DOUBLON // repeat left out of the build: the copy in SignatureContractService.Etats.cs is kept
        /// <summary>
        /// Records the signature of a participating notary in a remote session. RefusSignature is
        /// passed through so a refusal goes through the same path as a signature.
        /// </summary>
        public System.Threading.Tasks.Task<SignerADistanceNotaireParticipantContractReponse> SignerADistanceNotaireParticipantAsync(SignerADistanceNotaireParticipantContractParameter parameter)
        {
            var reponse = new SignerADistanceNotaireParticipantContractReponse();
            if (parameter == null)
            {
                reponse.SetError(Ralbenex.GALRONEX.Common.Message.ParametreNonDefini);
                return System.Threading.Tasks.Task<SignerADistanceNotaireParticipantContractReponse>.Factory.StartNew(() => reponse);
            }
            var vm = new SignerADistanceNotaireParticipantViewModel(parameter.ChronoOffice, parameter.ChronoMicen, parameter.IdentifiantSeance, parameter.IdentifiantActe,
                                                                  parameter.IdentifiantNotaireParticipant, parameter.LieuStockageMinute, parameter.RefusSignature);
            // This view model exposes Executer, not ExecuteAsync. A null result leaves the
            // response without success.
            return vm.MakeExecuteAsyncRequest(vm.Executer, t =>
            {
                if (t != null)
                    reponse.SetSuccess(t.Confirmation);
            }, reponse);
        }
#endif

        public SignerADistanceNotaireParticipantContractReponse SignerADistanceNotaireParticipant(SignerADistanceNotaireParticipantContractParameter parameter)
        {
            return this.SignerADistanceNotaireParticipantAsync(parameter).Result;
        }
        #endregion
    }
}
