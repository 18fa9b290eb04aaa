/*
 * Holds the state of one open Micen dossier and exposes it to data-bound views. The state comes
 * from the envelope (DossierMicen), the extracted Documents, the signature recueils and the
 * deposit facades for mentions, notes and notary-participant recueils. Validate builds a rule list
 * that depends on the dossier's mode. The signing methods write a signature into either the
 * participant recueil flux or the minute flux, then either deposit through
 * ProjetSignature.Instance or save the envelope and reload it with FillFrom. The mention and note
 * methods stamp a cartouche into the PDF and push the new text and bytes into the matching deposit
 * facade. Most UI properties are computed on each read, so the setters raise change notifications
 * for the derived properties as well as their own.
 */
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.Converters;
using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Flux;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Services.DataContracts;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.DTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using System;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Ralbenex.GALRONEX.Business
{
    [DataContract]
    public partial class OSFModel : ValidableObject, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Starts with an empty Documents container, so the document-derived properties (Acte,
        /// AnnexesAll, NotesAll and so on) read through a live object until ClearDocuments or
        /// Dispose sets it to null.
        /// </summary>
        public OSFModel()
        {
            Documents = new Documents();
        }

        #region Properties

        /// <summary>
        /// True only for a synchronous keyboard-signed deed where a recueil to sign exists and the
        /// user's role on it is participant notary. The acte and annexes tabs are hidden in that
        /// case. Reading DossierMicen here throws if no envelope has been set.
        /// </summary>
        public bool IsActeASignerSynchroneAndUtilisateurIsNotaireParticipant
        {
            get
            {
                return DossierMicen.TypeProjet == TypeProjetSignature.ActeASignerSynchroneAvecLeClavier
                       && this.RecueilASigner != null
                       && RecueilASigner.RoleNotaire == RoleNotaire.notaireParticipant;
            }
        }

        /// <summary>
        /// Both chrono values read through DossierMicen with a null-conditional, so they are null
        /// rather than throwing when no envelope is loaded. Validate requires ChronoOffice to be
        /// non-empty, and the visibility getters hide their commands while it is blank.
        /// </summary>
        public string ChronoOffice
        {
            get
            {
                return DossierMicen?.ChronoOffice;
            }
        }

        public string ChronoMicen
        {
            get
            {
                return DossierMicen?.ChronoMicen;
            }
        }

        public Documents Documents { get; internal set; }

        /// <summary>
        /// After this call Documents is null, so every Documents-based property returns null and
        /// ControleAnnexesLuesOK would throw until a new container is assigned.
        /// </summary>
        internal void ClearDocuments()
        {
            if (this.Documents != null)
                this.Documents = null;
        }

        private string _objetSeanceADistance = string.Empty;
        /// <summary>
        /// The setter also raises a change for UIMainWindowTitre, because in remote-session mode
        /// the window title is built from this subject.
        /// </summary>
        public string ObjetSeanceADistance
        {
            get
            {
                return _objetSeanceADistance;
            }
            internal set
            {
                _objetSeanceADistance = value;
                this.NotifyPropertyChanged("ObjetSeanceADistance");
                this.NotifyPropertyChanged("UIMainWindowTitre");
            }
        }

        public Document Acte
        {
            get
            {
                return Documents?.Acte;
            }
        }

        /// <summary>
        /// Path of the newest version of the deed file, or null when there is no Documents
        /// container or no deed in it.
        /// </summary>
        public string ActeDraftPath
        {
            get
            {
                return Acte?.CheminDerniereVersion;
            }
        }

        public List<Document> AnnexesAll
        {
            get
            {
                return Documents?.AnnexesAll;
            }
        }

        public Document AnnexeRecapitulative
        {
            get
            {
                return Documents?.AnnexeRecapitulative;
            }
        }

        /// <summary>
        /// Checks for a non-empty list rather than only for null, so an empty NotesDeposees list
        /// counts as having no deposited notes. The same pattern is used for the posterior-mention
        /// check below.
        /// </summary>
        public bool ContainsNotesDeposees
        {
            get
            {
                return NotesDeposees != null
                       && NotesDeposees.Count > 0;
            }
        }

        public Note NoteASigner
        {
            get
            {
                return Documents?.NoteASigner;
            }
        }

        public List<Document> NotesAll
        {
            get
            {
                return Documents?.Notes;
            }
        }

        public List<Document> NotesDeposees
        {
            get
            {
                return Documents?.NotesDeposees;
            }
        }

        public bool ContainsMentionsPosterieuresDeposees
        {
            get
            {
                return MentionsPosterieuresDeposees != null
                       && MentionsPosterieuresDeposees.Count > 0;
            }
        }

        public List<Document> MentionsLegalesMarginales
        {
            get
            {
                return Documents?.MentionsLegalesMarginales;
            }
        }

        public List<Document> MentionsPublication
        {
            get
            {
                return Documents?.MentionsPublication;
            }
        }

        public List<Document> MentionsPosterieuresAll
        {
            get
            {
                return Documents?.MentionsPosterieures;
            }
        }

        public List<Document> MentionsPosterieuresDeposees
        {
            get
            {
                return Documents?.MentionsPosterieuresDeposees;
            }
        }

        public MentionPosterieure MentionPosterieureASigner
        {
            get
            {
                return Documents?.MentionPosterieureASigner;
            }
        }

        public MentionCopieExecutoire MentionCopieExecutoire
        {
            get
            {
                return Documents?.MentionCopieExecutoire;
            }
        }

        /// <summary>
        /// Exposes the Documents container's MentionConformite under this property name; it is null
        /// whenever Documents is null.
        /// </summary>
        public MentionCopieAuthentique MentionCopieAuthentique
        {
            get
            {
                return Documents?.MentionConformite;
            }
        }

        /// <summary>
        /// The button shows only when the certificate collection exists and holds at least one
        /// item. This is the same condition that UIShowMenuItemCertificats uses.
        /// </summary>
        public bool IsShowBtCertificats
        {
            get
            {
                if (this.CertificatsMinute == null)
                    return false;

                return this.CertificatsMinute.Any();
            }
        }

        private string _seanceSignatureADistanceID = null;
        /// <summary>
        /// The setter notifies UISeanceADistanceTitre as well, since that title embeds this
        /// identifier. The same ID is also sent with every remote deposit request built in the
        /// signing methods.
        /// </summary>
        public string SeanceSignatureADistanceID
        {
            get
            {
                return _seanceSignatureADistanceID;
            }

            internal set
            {
                _seanceSignatureADistanceID = value;
                this.NotifyPropertyChanged("SeanceSignatureADistanceID");
                this.NotifyPropertyChanged("UISeanceADistanceTitre");
            }
        }
        
        private EtatSeanceSignatureADistance _etatSeanceSignatureADistance;
        /// <summary>
        /// This state drives several derived properties: the remote-session title, the confirmation
        /// window, and the two reading-session commands. The setter therefore raises a change for
        /// each of them so that bound views re-query them.
        /// </summary>
        public EtatSeanceSignatureADistance EtatSeanceSignatureADistance
        {
            get
            {
                return _etatSeanceSignatureADistance;
            }

            set
            {
                _etatSeanceSignatureADistance = value;
                this.NotifyPropertyChanged("EtatSeanceSignatureADistance");
                this.NotifyPropertyChanged("UISeanceADistanceTitre");
                this.NotifyPropertyChanged("ShowFenetreConfirmationFinSeanceLecture");
                this.NotifyPropertyChanged("UIShowDemanderConfirmationFinSeanceLecture");
                this.NotifyPropertyChanged("UIShowRecupererDossier");
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises the event only when at least one handler is attached. Derived properties have no
        /// setters of their own, so other setters call this with their names to refresh the
        /// bindings.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion INotifyPropertyChanged

        public Recueils Recueils { get; internal set; }

        public Recueil RecueilASigner { get; internal set; }
        
        /// <summary>
        /// Compressed base64 recueils from participant notaries. IncorporeRecueilNPtoActeImparfait
        /// decompresses them one by one and folds them into the imperfect deed; a null or empty
        /// list leaves the deed unchanged.
        /// </summary>
        public List<string> RecueilsNotairesParticipants { get; internal set;}

        private RecueilsControlViewModel _recueilsControlViewModel;
        /// <summary>
        /// The getter creates the view model on first read and refreshes it from the current
        /// project type, user role, recueils, recueil to sign and deed on every later read. Any
        /// consumer therefore sees current state without an explicit update call.
        /// </summary>
        public RecueilsControlViewModel RecueilsControlViewModel
        {
            get
            {
                if (_recueilsControlViewModel == null)
                    _recueilsControlViewModel = new RecueilsControlViewModel(DossierMicen.TypeProjet,
                                                                             DossierMicen.RoleUtilisateur,
                                                                             Recueils, 
                                                                             RecueilASigner, 
                                                                             Acte);
                else
                    _recueilsControlViewModel.UpdateFrom(DossierMicen.TypeProjet,
                                                         DossierMicen.RoleUtilisateur,
                                                         Recueils,
                                                         RecueilASigner,
                                                         Acte);
                return _recueilsControlViewModel;
            }

            internal set
            {
                _recueilsControlViewModel = value;
                this.NotifyPropertyChanged("RecueilsControlViewModel");
            }
        }

        #endregion

        #region Rules

        /// <summary>
        /// Rebuilds the rule set from scratch on each call by assigning new Validators and
        /// ValidableObjects lists, so repeated calls never accumulate old rules. It then defers to
        /// the base implementation.
        /// </summary>
        public override void Validate()
        {
            #region INPUT
            // The base rules apply in every mode: the software settings object must exist, and the
            // user CRPCEN and the office chrono must be non-empty strings.
            Validators inputValidators = new Validators
            {
                new NotNullObjectsValidator(new Dictionary<string, object>
                {
                    { "Logiciel", UserParametres.Logiciel }
                }),
                new NotNullOrEmptyStringValidator(new Dictionary<string, string>()
                {
                    { "CrpcenUtilisateur", DossierMicen.CrpcenUtilisateur },
                    { "Chrono-Office", ChronoOffice }
                }),
            };

            this.Validators = inputValidators;

            /* Validators par defaut */
            ValidableObjects validableObjects = new ValidableObjects();
            // The software settings object is itself validable, so its own rules are evaluated
            // along with the model's.
            validableObjects.Add(this.UserParametres.Logiciel);

            this.ValidableObjects = validableObjects;

            /* Validators en fonction du mode fonctionnement (séance en local, s.a.d, ...) */


            #region Acte à signer
            if (DossierMicen.IsActeASigner)
            {
                // The deed-to-sign rules apply whatever the location, remote or local:
                // signature-frame preferences are required, the clerk authorisation is checked,
                // annexes must be unique and PDF/A, and notaries must be identified in the
                // recueils.
                this.Validators.Add(new NotNullObjectsValidator(new Dictionary<string, object>
                {
                    { "CadreSignaturePreferences", DossierMicen.ActeASignerArgs.CadreSignaturePreferences }
                }));

                this.Validators.Add(new Rules.DeclarationClercHabiliteSignataireValidator(Recueils, DossierMicen.TypeProjet, this.DossierMicen.LieuStockage, UserParametres.Logiciel, DossierMicen.Environnement, UserParametres.DateDerniereMAJDroitsMicen));
                this.Validators.Add(new Rules.NotDoublonsAnnexesValidator(AnnexesAll));
                this.Validators.Add(new Rules.AnnexesPdfAValidator(AnnexesAll));
                this.Validators.Add(new Rules.NotairesRecueilsIdentifiesValidator(Recueils));

                // Deed-level checks (present, convertible to PDF, carrying the place-and-date
                // mention, simple copy producible) run only when the dossier says the deed
                // document itself is required.
                if (DossierMicen.IsDocumentActeRequis)
                {
                    this.Validators.Add(new NotNullObjectsValidator(new Dictionary<string, object>
                    {
                        { "Acte", Acte }
                    }));
                    this.Validators.Add(new Rules.ActePDFAbleValidator(Acte));
                    this.Validators.Add(new Rules.PresenceMentionLanLeValidator(Acte));
                    this.Validators.Add(new Rules.CopieSimpleRealisableValidator(Acte, AnnexesAll));
                }
            }
            #endregion

            #region acte A distance
            // The mode checks form one if/else chain, so at most one of them applies. A remote
            // deed requires a session ID, a local deed requires that there be none, and the
            // mention and note branches apply only when neither deed mode matched.
            if (this.DossierMicen.IsActeASignerADistance)
            {
                // Une séance à distance doit être en cours
                this.Validators.Add(new NotNullOrEmptyStringValidator(new Dictionary<string, string>()
                {
                    { "SeanceADistanceID", DossierMicen.ActeASignerArgs?.SeanceADistanceID},
                }));
            }
            #endregion

            #region acte à signer local
            else if (DossierMicen.IsActeASignerLocal)
            {
                // Acte à signer en local
                this.Validators.Add(new NullOrEmptyStringValidator(new Dictionary<string, string>(){
                { "SeanceADistanceID", DossierMicen.ActeASignerArgs?.SeanceADistanceID},
                }));
            }

            #endregion

            #region Ajout d'une mention posterieure
            else if (DossierMicen.TypeProjet == TypeProjetSignature.NotaireAjouteMentionChronoOffice)
            {
                // The deposit arguments are first asserted non-null as a rule. The nested checks
                // are added only when they exist, which prevents the base64 lookup below from
                // failing on a null object.
                this.Validators.Add(new NotNullObjectsValidator(new Dictionary<string, object>
                {
                    { "Arguments MentionDepot", DossierMicen.MentionDepotArgs }
                }));

                if (DossierMicen.MentionDepotArgs != null)
                {
                    this.Validators.Add(new NotNullOrEmptyStringValidator(new Dictionary<string, string>()
                    {
                        { "MentionDepotBase64", DossierMicen.MentionDepotArgs?.MentionDepotBase64 }
                    }));

                    // The index of the new mention is checked against the mentions already
                    // deposited, and the mention deposit flux is added as a validable object so
                    // its own rules run too.
                    this.Validators.Add(new Rules.IndexNewMentionValidator(MentionPosterieureASigner.IndexMention, MentionsPosterieuresDeposees));
                    this.ValidableObjects.Add(FluxMentionDepot.GetFluxBase());
                }
            }
            /* Ajout d'une mention de copie executoire à délivrer */
            else if (DossierMicen.TypeProjet == TypeProjetSignature.NotaireDelivreMentionCopieExecutoire)
            {
                // Delivering an enforceable copy reuses the same index and flux checks as a
                // posterior mention, but requires no deposit arguments.
                this.Validators.Add(new Rules.IndexNewMentionValidator(MentionPosterieureASigner.IndexMention, MentionsPosterieuresDeposees));
                this.ValidableObjects.Add(FluxMentionDepot.GetFluxBase());
            }

            #endregion

            #region Note
            /* Depot d'une note */
            else if (DossierMicen.TypeProjet == TypeProjetSignature.NotaireDepotNoteChronoOffice)
            {
                this.Validators.Add(new NotNullObjectsValidator(new Dictionary<string, object>
                {
                    { "Arguments NoteDepot", DossierMicen.NoteDepotArgs }
                }));

                if (DossierMicen.NoteDepotArgs != null)
                {
                    this.Validators.Add(new NotNullOrEmptyStringValidator(new Dictionary<string, string>()
                    {
                        { "NoteDepotBase64", DossierMicen.NoteDepotArgs.NoteDepotBase64 }
                    }));

                    // The note label is read from the note deposit flux and must not clash with
                    // the labels of notes already deposited.
                    this.ValidableObjects.Add(FluxNoteDepot.GetFluxBase());
                    string libelle = FluxNoteDepot.GetLibelleNote();
                    this.Validators.Add(new Rules.LibelleNoteUniqueValidator(libelle, Documents.NotesDeposees));
                }
            }

            #endregion
            #endregion

            // Runs after both lists are fully populated. IsValide later reads the outcome through
            // RulesValidated.
            base.Validate();
        }

        #endregion Rules

        #region PDF

        #region Signature

        /// <summary>
        /// Entry point once the signature window has produced a signature. It marks the envelope as
        /// modified and records the signer. Next it takes a pre-signature snapshot for the minute
        /// path, modifies the PDFs, and sends the signature to the participant recueil flux or to
        /// the minute flux.
        /// </summary>
        public async Task AjouterSignatureDansFlux(SignatureWindowViewModel signatureWindowViewModel, ProgressionViewModel progression)
        {
            progression?.Notify("Ajout de la signature dans le dossier...");

            this.DossierMicenASignerModified = true;
            this.LastSignataire = signatureWindowViewModel.Signataire;

            /* Sauvegarde de l'enveloppe avant la signature du clerc */
            if (signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant == null)
            {
                // The snapshot is taken only in the minute path, that is when no participant
                // recueil flux exists. Clerk and instrumenting-notary signatures are saved to
                // separate restore points; other signers get no snapshot.
                if (signatureWindowViewModel.Signataire is ClercRecueil)
                {
                    progression?.Notify("Sauvegarde du dossier avant la signature du clerc...");
                    using (DossierMicenParametres enveloppe = DossierMicenParametres.GetEnveloppe(this.UserPathes))
                    {
                        enveloppe.SaveEnveloppeAvantClercLocal(this.UserPathes);
                    }
                }
                else if (signatureWindowViewModel.Signataire is NotaireRecueil)
                {
                    progression?.Notify("Sauvegarde du dossier avant la signature du notaire instrumentaire...");
                    using (DossierMicenParametres enveloppe = DossierMicenParametres.GetEnveloppe(this.UserPathes))
                    {
                        enveloppe.SaveEnveloppeAvantNotaireInstrumentaireLocal(this.UserPathes);
                    }
                }
            }

            /* Modifier les documents */
            progression?.Notify("Modifier les documents PDF...");

            // The documents are modified before either flux update, so the flux methods work on
            // the edited PDFs.
            signatureWindowViewModel.ModifierDocuments();

            /* Ajout des recueils dans le flux */
            if (signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant != null)
            {
                // Having a participant recueil flux on the signature window means the user is
                // signing as a participant notary in a remote session, so the signature goes into
                // that recueil rather than into the minute.
                await AjouterSignatureNotaireParticipantDansFluxRecueil(progression, signatureWindowViewModel);
            }
            /* Ajout dans le flux minute */
            else
            {
                await AjouterSignatureDansFluxMinute(progression, signatureWindowViewModel);
            }

            progression?.Notify("");
        }

        /// <summary>
        /// Writes the signature into the participant recueil and saves it locally. A notary signer
        /// then gets the complete deposit and the dossier is closed. Any other signer gets an
        /// incomplete deposit with the zipped recueil and its hash, and the recueil list is
        /// refreshed.
        /// </summary>
        private async Task AjouterSignatureNotaireParticipantDansFluxRecueil(ProgressionViewModel progression, SignatureWindowViewModel signatureWindowViewModel)
        {
            progression?.Notify("Modification du flux...");

            #region Signer le recueil et le sauver
            // The signature image bytes, the serialized recueil and the signature-frame content
            // are all written into the recueil flux before it is saved, so the file saved next
            // already carries the new signature.
            signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant.ModifierFluxADeposer(signatureWindowViewModel.Signataire.Identifiant,
                                                                                                 signatureWindowViewModel.Signataire.NaturePartie,
                                                                                                 signatureWindowViewModel.SignatureApposeeByte,
                                                                                                 signatureWindowViewModel.Recueil.ToByteArray(),
                                                                                                 signatureWindowViewModel.CadreSignatureContent);

            signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant.SaveRecueilSignatureToFile(this.UserPathes);
            #endregion

            /* Envoyer le dossier signé au Micen */
            if (signatureWindowViewModel.Signataire is NotaireRecueil)
            {
                progression?.Notify("Transmission de l'acte signé au Micen...");

                // The complete deposit sends the non-zipped base64 recueil, while the incomplete
                // deposit further down sends the zipped one together with
                // FluxRecueilSignatureNotaireParticipantHash.
                using (SignerDeposerRecueilSignatureCompletRequestViewModel request = new SignerDeposerRecueilSignatureCompletRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                                                              signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant.RecueilSignatureBase64NonZippeValue(),
                                                                                                                                              this.SeanceSignatureADistanceID,
                                                                                                                                              this.UserParametres.Logiciel,
                                                                                                                                              this.DossierMicen.Environnement))
                {
                    ProjetSignature.Instance.SignerDeposerRecueilSignatureComplet(request);
                }

                // Returns right after closing the dossier, so the recueil view model is not
                // refreshed in the complete-deposit case.
                await ProjetSignature.Instance.FermerDossier(progression,
                                                             false);
                return;
            }
            /* Envoyer le recueil signé au notaire instrumentaire */
            else
            {
                progression?.Notify("Dépôt de l'acte imparfait au Micen...");

                // The external annexes path, the HasAnnexes flag and the ECAASE schema go with the
                // incomplete deposit. Reading ActeASignerArgs here throws if the envelope has no
                // deed-to-sign arguments.
                using (DeposerRecueilSignatureIncompletRequestViewModel request = new DeposerRecueilSignatureIncompletRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                                                       signatureWindowViewModel.FluxRecueilSignatureNotaireParticipant.RecueilSignatureBase64ZippeValue(),
                                                                                                                                       this.FluxRecueilSignatureNotaireParticipantHash,
                                                                                                                                       this.SeanceSignatureADistanceID,
                                                                                                                                       this.UserParametres.Logiciel,
                                                                                                                                       this.DossierMicen.Environnement,
                                                                                                                                       this.UserPathes.AnnexesExternesLocalPath,
                                                                                                                                       this.HasAnnexes,
                                                                                                                                       this.DossierMicen.ActeASignerArgs.SchemaEcaase))
                {
                    ProjetSignature.Instance.DeposerRecueilSignatureIncomplet(request);
                }

                // Records locally the date and place from the signature frame, so the refreshed
                // recueil view shows this signer as having signed.
                signatureWindowViewModel.Signataire.SignatureRecueil = new SignatureRecueil
                {
                    DateSignature = signatureWindowViewModel.CadreSignatureContent.DateSignature,
                    LieuSignature = signatureWindowViewModel.CadreSignatureContent.LieuSignature
                };
            }

            progression?.Notify("Actualisation...");

            this.RecueilsControlViewModel.UpdateFrom(this);

            progression?.Notify("");
        }

        /// <summary>
        /// Loads the current envelope and its minute flux and writes the signature into the minute.
        /// The next step depends on who signed: a clerk seals, an instrumenting notary deposits to
        /// Micen, and any other party stores the updated imperfect deed in the envelope.
        /// </summary>
        public async Task AjouterSignatureDansFluxMinute(ProgressionViewModel progression, SignatureWindowViewModel signatureWindowViewModel)
        {
            progression?.Notify("Chargement du dossier...");

            DossierMicenParametres enveloppe = DossierMicenParametres.GetEnveloppe(this.UserPathes);

            // Set only in the party branch. Saving and reloading are deferred until after the
            // using block, so the minute facade is disposed before FillFrom reopens the envelope.
            bool doFinaliserPreparerSeanceSignature = false;

            #region Chargements des éléments dans le flux minute
            // A null facade is only logged and nothing else happens. The caller is not told that
            // the signature was not stored.
            using (FluxMinuteFacade fluxActeASigner = FluxMinuteControler.GetFluxMinute(enveloppe))
            {
                if (fluxActeASigner == null)
                {
                    Log.Trace.TraceError("AjouterSignatureDansFluxMinute a échoué car fluxActeASigner est null");
                }
                else
                {
                    progression?.Notify("Modification du flux...");

                    /* Signer le flux */
                    fluxActeASigner.ModifierFluxADeposer(signatureWindowViewModel.Recueil.IdentifiantRecueil,
                                                         signatureWindowViewModel.Signataire.Identifiant,
                                                         signatureWindowViewModel.Signataire.NaturePartie,
                                                         signatureWindowViewModel.SignatureApposeeByte,
                                                         signatureWindowViewModel.Recueil.ToByteArray(),
                                                         signatureWindowViewModel.ActeModifieParNotaireInstrumentaire,
                                                         signatureWindowViewModel.CadreSignatureContent);

                    /* Fermer la NCI avant de déposer le flux au Micen */
                    ProjetSignature.Instance.CloseSplashScreenSimple();

                    /* Sauvegarde du fluxMinute sur la SC */
                    if (signatureWindowViewModel.Signataire is ClercRecueil)
                    {
                        progression?.Notify("Scellement de la signature du clerc...");
                        // Keeps the unzipped minute on the model so that the sealing step can read
                        // it through MinuteAScellerBase64NonZippe.
                        this.MinuteAScellerBase64NonZippe = fluxActeASigner.MinuteBase64NonZippeValue();
                        // The sealed-flux notification is sent only if sealing and prevalidation
                        // succeed. The dossier is closed with true either way.
                        if (ProjetSignature.Instance.ScellerActeParClercEtPrevalider(progression))
                        {
                            await ProjetSignature.Instance.NotifierFluxScelleParClerc();
                        }

                        await ProjetSignature.Instance.FermerDossier(progression,
                                                                     true);
                    }
                    /* Envoyer au Micen */
                    else if (signatureWindowViewModel.Signataire is NotaireRecueil)
                    {
                        progression?.Notify("Préparation du dépôt au MICEN...");

                        // The end-of-session notification is awaited before the deposit request is
                        // built and sent.
                        await ProjetSignature.Instance.NotifierFinSeanceSignature();

                        // In a remote session, PreparerDepotActe also folds the participant
                        // recueils into the minute before it is encoded.
                        string fluxSigneBase64 = this.PreparerDepotActe(fluxActeASigner);

                        using (DeposerActeRequestViewModel request = new DeposerActeRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor,
                                                                                                     fluxSigneBase64,
                                                                                                     this.ChronoOffice,
                                                                                                     SeanceSignatureADistanceID,
                                                                                                     this.DossierMicen.LieuStockage,
                                                                                                     this.UserParametres.Logiciel,
                                                                                                     this.DossierMicen.Environnement,
                                                                                                     signatureWindowViewModel.CadreSignatureContent.DateSignature,
                                                                                                     this.UserPathes.AnnexesExternesLocalPath,
                                                                                                     this.HasAnnexes,
                                                                                                     this.DossierMicen.ActeASignerArgs.SchemaEcaase))
                        {
                            // Tâche longue 
                            await ProjetSignature.Instance.DeposerActeSigneParNotaire(progression, request);
                        }

                        await ProjetSignature.Instance.FermerDossier(progression,
                                                                     false);
                    }
                    /* Stocker la signature en local */
                    else
                    {
                        progression?.Notify("Enregistrement...");

                        // The updated imperfect deed replaces the one in the envelope's
                        // deed-to-sign arguments. This change persists only through the SaveLocal
                        // call after the using block.
                        enveloppe.ActeASignerArgs.ActeImparfait = fluxActeASigner.MinuteBase64NonZippeValue();

                        doFinaliserPreparerSeanceSignature = true;
                    }
                }
            }
            #endregion

            if (doFinaliserPreparerSeanceSignature)
            {
                enveloppe.SaveLocal(this.UserPathes);

                // Tâche longue 
                await this.FillFrom(enveloppe, this.UserParametres, this.UserPathes, progression);

                // FillFrom rebuilds the model's documents and recueils from the saved envelope,
                // then the recueil view model is refreshed from this model.
                this.RecueilsControlViewModel.UpdateFrom(this);
            }
        }

        #endregion Signature

        #region Minute acte imparfait + recueils NP

        /// <summary>
        /// Méthode permettant d'ajouter les recueils dans l'acte imparfait et de le sauver dans le flux minute (si environnement de signature mode local)
        /// </summary>
        /// <param name="acteImparfaitDontRecueilNP"></param>
        /// <param name="corpsRecueilFiles"></param>
        /// <param name="texteCorpsRecueils"></param>
        /// <param name="schema"></param>
        /// <param name="progression"></param>
        /// <returns></returns>
        public async Task AjouterActeImparfaitEtRecueilsNPDansFluxMinute(string acteImparfaitDontRecueilNP, System.Collections.Generic.List<string> corpsRecueilFiles, string texteCorpsRecueils, SchemaEcaase schema, Common.Models.ProgressionViewModel progression)
        {
            // Builds a new imperfect deed that carries the participant recueils. The body PDFs are
            // merged after the deed PDF, and the instrumenting notary's recueil from the current
            // minute is carried over. The result is saved into the envelope and the model is
            // reloaded.
            string acteImparfaitBase64 = Ralbenex.GALRONEX.Common.Convert.Base64Helper.EncodeString(acteImparfaitDontRecueilNP);

            // The participant recueil bodies are merged into one PDF first, then appended after
            // the deed PDF extracted from the new imperfect deed. The combined bytes become the
            // signature-body annex.
            string pdfNotairesParticipantsPath = Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.Merge(this.UserPathes.DiversTempPath, corpsRecueilFiles);
            string pdfNotairesParticipantsMergesPath = this.MergerPdfsActeImparfaitEtRecueilsNP(acteImparfaitBase64, pdfNotairesParticipantsPath, schema, progression);
            byte[] pdfNotairesParticipantsMergesBytes = Ralbenex.GALRONEX.Common.IO.FileUtil.FileToByteArray(pdfNotairesParticipantsMergesPath);

            /* Sauvegarde du fluxMinute */
            DossierMicenParametres enveloppe = DossierMicenParametres.GetEnveloppe(this.UserPathes);
            
            bool doFinaliserPreparerSeanceSignature = false;

            // Read from the envelope's current minute through a separate facade, before the new
            // imperfect deed is opened, so it can be put back into the rebuilt flux.
            RecueilType recueilWindowsPopup = null;

            using (FluxMinuteFacade fluxActeASigner = FluxMinuteControler.GetFluxMinute(enveloppe))
            {
                if (fluxActeASigner != null)
                {
                    recueilWindowsPopup = fluxActeASigner.GetRecueilNotaireInstrumentaire();
                }
            }

            // The second facade is opened on the new imperfect deed, not on the envelope, so the
            // signature-body text and body PDF are set on the deed that will replace the stored
            // one.
            using (FluxMinuteFacade fluxActeASigner = FluxMinuteControler.GetFluxMinute(acteImparfaitBase64, schema))
            {
                if (fluxActeASigner == null)
                {
                    Log.Trace.TraceError("AjouterActeImparfaitEtRecueilsNPDansFluxMinute a échoué car fluxActeASigner est null");
                }
                else
                {
                    fluxActeASigner.SetTexteCorpsAAECadreSignature(texteCorpsRecueils);
                    fluxActeASigner.SetCorpsAAE(pdfNotairesParticipantsMergesBytes);
                    // When the current minute has no instrumenting-notary recueil, the rebuilt
                    // flux keeps whatever recueil the imperfect deed already carries.
                    if (recueilWindowsPopup != null)
                    {
                        // reinclusion du recueil du notaire instrumentaire pour 
                        // avoir une fenetre de popup meme en cas de signature forcee pour fin de testing
                        fluxActeASigner.SetRecueilNotaireInstrumentaire(recueilWindowsPopup);
                    }

                    // The envelope field is replaced only when the facade opened. The
                    // save-and-reload below is skipped otherwise.
                    enveloppe.ActeASignerArgs.ActeImparfait = fluxActeASigner.MinuteBase64NonZippeValue();

                    doFinaliserPreparerSeanceSignature = true;
                }
            }

            if (doFinaliserPreparerSeanceSignature)
            {
                enveloppe.SaveLocal(this.UserPathes);

                // Tâche longue 
                await this.FillFrom(enveloppe, this.UserParametres, this.UserPathes, progression);
            }

            // Both notifications are raised even when the flux could not be opened, so bound views
            // re-query these two properties in every case.
            this.NotifyPropertyChanged("DoRecupererSeanceSignatureNotaireInstrumentaireActeADistance");
            this.NotifyPropertyChanged("IsPlusieursRecueils");
        }

        /// <summary>
        /// Returns the base64 minute to deposit and writes the same string to the file of the
        /// minute sent to the server.
        /// </summary>
        private string PreparerDepotActe(FluxMinuteFacade fluxActeASigner)
        {
            string fluxSigneBase64 = fluxActeASigner.MinuteBase64NonZippeValue();

            /* 
             * 7517 Séance de signature à distance : "Déchiffrer" le stockage des recueils dans le flux minute 
             * avant d'effectuer le dépôt au Micen.
             */
            if (this.DossierMicen.IsActeASignerADistance)
            {
                // In a remote session the minute is decoded, the participant recueils are
                // incorporated into it, and the result is re-encoded. The text and file list
                // returned through the out parameters are not used here.
                string fluxSigneDecoded = Ralbenex.GALRONEX.Common.Convert.Base64Helper.Decode(fluxSigneBase64);

                string notairesParticipantNonLesPlusAncien;
                List<string> notairesParticipantLePlusAncien;

                string acteImparfaitAvecRecueilsNPIncorpores = this.IncorporeRecueilNPtoActeImparfait(fluxActeASigner.Schema,
                                                                                                      fluxSigneDecoded,
                                                                                                      out notairesParticipantNonLesPlusAncien,
                                                                                                      out notairesParticipantLePlusAncien);
                fluxSigneBase64 = Ralbenex.GALRONEX.Common.Convert.Base64Helper.EncodeString(acteImparfaitAvecRecueilsNPIncorpores);
            }

            // The file is written in both modes, so it always holds exactly the string that is
            // returned for the deposit.
            FileUtil.WriteFile(this.UserPathes.MinuteSentToSAServeurFilePath, fluxSigneBase64);

            return fluxSigneBase64;
        }

        /// <summary>
        /// Returns the path of a PDF made of the deed PDF followed by the participant recueil PDF.
        /// It returns an empty string when the imperfect deed cannot be opened or holds no ACTE_PDF
        /// document.
        /// </summary>
        private string MergerPdfsActeImparfaitEtRecueilsNP(string acteImparfaitBase64, string pdfNotairesParticipantsPath, SchemaEcaase schema, Common.Models.ProgressionViewModel progression)
        {
            DocumentFlux document = null;
            using (FluxMinuteFacade fluxActeASigner = FluxMinuteControler.GetFluxMinute(acteImparfaitBase64, schema))
            {
                if (fluxActeASigner == null)
                {
                    Log.Trace.TraceError("MergerPdfsActeImparfaitEtRecueilsNP a échoué car fluxActeASigner est null");
                    return string.Empty;
                }

                // The documents must be extracted to disk first, because the merge works on file
                // paths; the first ACTE_PDF entry's path is kept after the facade is disposed.
                fluxActeASigner.ExtraireDocuments(this.UserPathes, progression);

                document = fluxActeASigner.GetDocuments()
                                          .Where(d => d.DocumentType == DocumentType.ACTE_PDF)
                                          .FirstOrDefault();
            }

            if (document != null)
            {
                /* Merger l'acte et les recueils NP */
                List<string> pdfNotairesParticipants = new List<string>
                {
                    document.CheminFichier,
                    pdfNotairesParticipantsPath
                };

                // List order sets page order: the deed pages come first and the recueil bodies
                // follow.
                return PDFHelper.Merge(this.UserPathes.DiversTempPath, pdfNotairesParticipants);
            }

            return string.Empty;
        }
        
        #endregion Minute acte imparfait + recueils NP

        #region Get/Reboot

        /* SeanceSignatureCommencee(GET) */
        private bool _seanceSignatureCommencee = false;
        /// <summary>
        /// True once the flag has been set or any recueil already has an applied signature. It
        /// stays false while Recueils is null, even if the flag was set.
        /// </summary>
        public bool SeanceSignatureCommencee
        {
            get
            {
                if (this.Recueils == null)
                    return false;

                return _seanceSignatureCommencee
                       ||
                       this.Recueils.Any(r => r.ExistsSignaturesApposees());
            }

            set
            {
                _seanceSignatureCommencee = true;
                this.NotifyPropertyChanged("SeanceSignatureCommencee");
            }
        }

        /* IsSeanceSignatureTerminee (GET) */
        public bool IsSeanceSignatureTerminee()
        {
            // With no recueils loaded the session is never reported as finished; otherwise the
            // check is delegated to the recueil collection.
            if (this.Recueils == null)
                return false;

            return this.Recueils.IsSeanceSignatureTerminee();
        }

        #endregion

        #region Mention posterieure

        /// <summary>
        /// Builds the final mention text from the template: page count and recipient, then a
        /// "Délivrée à" line except for LP2000, then either a dated signature line or the
        /// [CARTOUCHE] placeholder. The template PDF is filled with this text and the resulting
        /// file and text go to the deposit flux.
        /// </summary>
        internal void PrepareMentionExecutoireADeposer(Logiciel logiciel, int nbPages, string destinataireCopie, bool avecCartoucheMention)
        {
            /* Le fichier stocké dans l'objet mentionPosterieure et qui va être prérempli */
            string cheminFichier = this.MentionPosterieureASigner.CheminDerniereVersion;
            string texteMention = this.MentionPosterieureASigner.Texte;

            string workPath = this.UserPathes.DiversTempPath;
            DateTime? dateSignature = DateTime.Now;

            /* On cree le cadre de signature (par le texte de la mention) */
            texteMention = PDFHelper.ReplaceNbPagesEtDestinataire(logiciel,
                                                                  texteMention,
                                                                  nbPages,
                                                                  destinataireCopie);

            // LP2000 gets no extra "Délivrée à" line; every other software appends it after the
            // substituted text.
            if (logiciel.LRA != LRA.LP2000)
                /*ajouter "délivrée à ..." dans le texte de la mention */
                texteMention = texteMention + Environment.NewLine + "Délivrée à " + destinataireCopie;

            // Without a cartouche the text ends with "[CARTOUCHE]", the token that
            // AddCartoucheMentionExecutoire later replaces with the dated line. For example, a
            // template with recipient X ends with "Délivrée à X", a blank line and "[CARTOUCHE]".
            if (avecCartoucheMention)
            {
                texteMention = texteMention + Environment.NewLine
                                            + Environment.NewLine
                                            + "Signée électroniquement par le Notaire " + dateSignature.OSFString(FormatDateSignature.DATE_ECAAS).ToLower();
            }
            else
            {
                texteMention = texteMention + Environment.NewLine
                                            + Environment.NewLine
                                            + "[CARTOUCHE]";
            }

            /* On prend le pdf a remplir, et on le remplit avec les infos de texteMention */
            string mentionFilling = PDFHelper.FillMentionCopieExecutoireOuConformite(workPath, cheminFichier, texteMention);

            /* Sauvegarde de la mention remplie */
            byte[] mentionBytes = FileUtil.FileToByteArray(mentionFilling);

            /* Mise à jour de la mention avec les nouvelles données */
            this.MentionPosterieureASigner.SetCheminDerniereVersion(mentionFilling);

            // The flux receives both the final text and the bytes of the filled PDF, so the
            // deposited text and document match.
            this.FluxMentionDepot.ModifierDocument(texteMention, mentionBytes);
        }

        /// <summary>
        /// Reads the key without either of the two options, then takes the holder number as the
        /// author and the current time as the entry date. The mention deposit flux is initialised
        /// with these and saved to its file.
        /// </summary>
        public void UpdateFluxMentionDepot()
        {
            CleRealManager.Instance.LireCleReal(false, false);

            string saisiePar = CleRealManager.Instance.NumeroDetenteur;

            DateTime saisiLe = DateTime.Now;

            this.FluxMentionDepot.Initialiser(saisiePar, saisiLe);

            this.FluxMentionDepot.SaveMentionDepotToFile(this.UserPathes);
        }

        /// <summary>
        /// Same steps as for the mention, but for the note deposit flux. It also returns the note's
        /// unzipped base64 value for the caller to send.
        /// </summary>
        public string UpdateFluxNoteDepot()
        {
            CleRealManager.Instance.LireCleReal(false, false);

            string saisiePar = CleRealManager.Instance.NumeroDetenteur;

            DateTime saisiLe = DateTime.Now;

            this.FluxNoteDepot.Initialiser(saisiePar, saisiLe);

            this.FluxNoteDepot.SaveNoteDepotToFile(this.UserPathes);

            return this.FluxNoteDepot.NoteDepotBase64NonZippeValue();
        }

        /// <summary>
        /// Replaces the [CARTOUCHE] token on page 1 of the mention and on the cartouche page of the
        /// prepared copy with the dated signature line. It returns false when there is no mention,
        /// when a replacement fails, or when the prepared copy file is missing.
        /// </summary>
        internal bool AddCartoucheMentionExecutoire()
        {
            if (this.MentionPosterieureASigner == null)
                return false;

            /* Creer le cartouche à remplir */
            DateTime? dateSignature = DateTime.Now;
            // The same dated line replaces the token in the PDF fields and in the mention text, so
            // the text sent to the flux matches the stamped document.
            string cartoucheTexte = "Signée électroniquement par le Notaire " + dateSignature.OSFString(FormatDateSignature.DATE_ECAAS).ToLower();
            string cartoucheToken = "[CARTOUCHE]";

            string cheminFichier = this.MentionPosterieureASigner.CheminDerniereVersion;
            string mentionCopieExecutoireFilling;

            if (PDFHelper.SetChampValue(this.UserPathes.DiversTempPath,
                                        cheminFichier,
                                        1,
                                        cartoucheToken,
                                        cartoucheTexte,
                                        true,
                                        out mentionCopieExecutoireFilling) == false)
            {
                return false;
            }

            /* Mise à jour de la mention avec les nouvelles données */
            this.MentionPosterieureASigner.SetCheminDerniereVersion(mentionCopieExecutoireFilling);

            // The mention path is updated before the prepared-copy checks. A later false return
            // therefore leaves the mention stamped but the deposit flux unchanged and
            // CopiePrepareeCompletePath null.
            byte[] mentionCopieBytes = FileUtil.FileToByteArray(this.MentionPosterieureASigner.CheminDerniereVersion);
            string texteMentionCopieExecutoire = this.MentionPosterieureASigner.Texte.Replace(cartoucheToken, cartoucheTexte);


            /*****************/
            /* Copie prepare */
            /*****************/
            this.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = null;
            // The prepared copy must already exist on disk with its cartouche page known. The
            // complete path is cleared first, so a failed run never leaves the previous complete
            // copy in place.
            int numPageCartoucheCopieExecutoire = this.GenerateCopieWindowViewModel.NumPageCartoucheCopieExecutoire;
            string copiePrepareeAvantCartouchePath = this.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath;
            if (string.IsNullOrWhiteSpace(copiePrepareeAvantCartouchePath)
                ||
                !File.Exists(copiePrepareeAvantCartouchePath))
            {
                return false;
            }

            string copieExecutoireFilling;
            if (PDFHelper.SetChampValue(this.UserPathes.DiversTempPath,
                                        copiePrepareeAvantCartouchePath,
                                        numPageCartoucheCopieExecutoire,
                                        cartoucheToken,
                                        cartoucheTexte,
                                        true,
                                        out copieExecutoireFilling) == false)
            {
                return false;
            }

            // The flux is updated only after both PDFs are stamped; the complete copy path is then
            // published for the copy window.
            this.FluxMentionDepot.ModifierDocument(texteMentionCopieExecutoire, mentionCopieBytes);

            this.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = copieExecutoireFilling;

            return true;
        }

        /// <summary>
        /// Appends a dated "Signée électroniquement par le Notaire" line at the end of the
        /// posterior mention PDF and adds the same line to its text after a blank line. The new
        /// file and text then go to the mention deposit flux. Nothing happens when there is no
        /// mention to sign.
        /// </summary>
        internal void AddCartoucheMentionPosterieure()
        {
            /* Creer le cartouche à remplir */
            DateTime? dateSignature = DateTime.Now;
            List<string> cartoucheAPoser = new List<string>
            {
                "Signée électroniquement par le Notaire " + dateSignature.OSFString(FormatDateSignature.DATE_ECAAS).ToLower()
            };

            if (this.MentionPosterieureASigner == null)
                return;

            string cheminFichier = this.MentionPosterieureASigner.CheminDerniereVersion;

            // The PDF helper returns a new file path, and that path becomes the mention's latest
            // version, so later reads take the stamped file.
            string cheminMentionPostSignee = PDFHelper.AjouterDernieresLignesWithCrlfAuto(this.UserPathes.DiversTempPath, cheminFichier, cartoucheAPoser);

            /* Mise à jour de la mention avec les nouvelles données */
            this.MentionPosterieureASigner.SetCheminDerniereVersion(cheminMentionPostSignee);

            // The text becomes the original text, a line break, a blank line and then one line per
            // cartouche entry, which mirrors what was appended to the PDF.
            StringBuilder texteMentionSignee = new StringBuilder(this.MentionPosterieureASigner.Texte).AppendLine();
            texteMentionSignee.AppendLine();
            foreach (string cartouche in cartoucheAPoser)
            {
                texteMentionSignee.AppendLine(cartouche);
            }


            /*****************/
            /* Copie prepare */
            /*****************/
            string texteMentionPostSignee = texteMentionSignee.ToString();
            byte[] mentionAide = FileUtil.FileToByteArray(this.MentionPosterieureASigner.CheminDerniereVersion);

            this.FluxMentionDepot.ModifierDocument(texteMentionPostSignee, mentionAide);
        }

        /// <summary>
        /// Same steps as for the posterior mention, but for the note to sign, with an "Annoté" line
        /// and the date, and the note deposit flux receives the result.
        /// </summary>
        public void AddCartoucheNote()
        {
            if (this.NoteASigner == null)
                return;

            /* Creer le cartouche     */
            DateTime? dateSignature = DateTime.Now;
            List<string> cartoucheAPoser = new List<string>
            {
                "Annoté " + dateSignature.OSFString(FormatDateSignature.DATE_ECAAS).ToLower()
            };

            string cheminFichier = this.NoteASigner.CheminDerniereVersion;

            string cheminCartouche = PDFHelper.AjouterDernieresLignesWithCrlfAuto(this.UserPathes.DiversTempPath, cheminFichier, cartoucheAPoser);

            /* Mise à jour de la note avec les nouvelles données */

            this.NoteASigner.SetCheminDerniereVersion(cheminCartouche);

            StringBuilder texteNote = new StringBuilder(this.NoteASigner.Texte).AppendLine();
            texteNote.AppendLine();
            foreach (string cartouche in cartoucheAPoser)
            {
                texteNote.AppendLine(cartouche);
            }

            string texteNoteFinal = texteNote.ToString();
            byte[] noteAide = FileUtil.FileToByteArray(this.NoteASigner.CheminDerniereVersion);
            // The bytes are read from the note's new latest version, that is the stamped file,
            // before being handed to the note flux with the extended text.
            this.FluxNoteDepot.ModifierDocument(texteNoteFinal, noteAide);
        }

        #endregion Mention posterieure

        #endregion PDF

        #region Visibility
        /// <summary>
        /// Offered only for a deed to sign whose reading session is not over and whose office
        /// chrono is set. In remote mode the session state must also be ACTIFS or TIMEOUT.
        /// </summary>
        public bool UIShowDemanderConfirmationFinSeanceLecture
        {
            get
            {
                if (!DossierMicen.IsActeASigner)
                    return false;

                if (SeanceLectureTerminee)
                    return false;

                if (string.IsNullOrWhiteSpace(ChronoOffice))
                    return false;

                // The remote state check lets the command stay available after a timeout as well
                // as during the active phase.
                if (DossierMicen.IsActeASignerADistance
                    && EtatSeanceSignatureADistance != EtatSeanceSignatureADistance.ACTIFS
                    && EtatSeanceSignatureADistance != EtatSeanceSignatureADistance.TIMEOUT)
                    return false;

                if (SeanceLectureTerminee)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Like the command above, except that in remote mode an ended reading session does not
        /// hide it; the ended-reading check applies to local sessions only.
        /// </summary>
        public bool UIShowRecupererDossier
        {
            get
            {
                /* Cas de base */
                if (!DossierMicen.IsActeASigner)
                    return false;

                /* Séance locale */
                if (SeanceLectureTerminee
                    && !DossierMicen.IsActeASignerADistance)
                    return false;

                if (string.IsNullOrWhiteSpace(ChronoOffice))
                    return false;

                if (DossierMicen.IsActeASignerADistance
                    && EtatSeanceSignatureADistance != EtatSeanceSignatureADistance.ACTIFS
                    && EtatSeanceSignatureADistance != EtatSeanceSignatureADistance.TIMEOUT)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Returns the first blocking error, or null when the reading session may end. The checks
        /// run in order: annexes read, no newer deed version pending from the LRA, then a valid and
        /// server-prevalidated flux.
        /// </summary>
        public OSFErreurArgs CanTerminerSeanceLecture()
        {
            if (!ControleAnnexesLuesOK)
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.VALIDATION_LECTURE_ACTEASIGNER, Erreurs.ANNEXE_INTEGRALITE_NON_CONSULTEE);

            if (NouvelleVersionActeASignerEnvoyeeParLRA != null)
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.VALIDATION_LECTURE_ACTEASIGNER, Erreurs.ERREUR_ACTUALISATION_DOSS_AVANT_REPRENDRE, " Vous devez actualiser le dossier Micen et reprendre la séance de lecture avant de la terminer.");

            // IsValide may trigger a validation on the fly when none has run yet, and the flux
            // counts as prevalidated only if the deed carries a DigestControl.
            if (!this.IsValide()
                ||
                !this.IsFluxPrevalideParSAServeur)
                return OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.VALIDATION_LECTURE_ACTEASIGNER, Erreurs.ERREUR_DOSSIER_NON_REGULARISE, " Vous devez régulariser le dossier Micen avant de terminer la séance de lecture");

            return null;
        }

        /// <summary>
        /// Together with TerminerSeanceLecture this forms a two-step flow. Asking for the end shows
        /// the confirmation window, and the answer is then stored while the request flag is
        /// cleared.
        /// </summary>
        internal void DemanderConfirmationFinSeanceLecture()
        {
            FinSeanceLectureDemandee = true;
        }

        /// <summary>
        /// A false answer clears the request without ending the reading session.
        /// SeanceLectureTerminee can still read true from its other sources.
        /// </summary>
        internal void TerminerSeanceLecture(bool confirmed)
        {
            this.SeanceLectureTerminee = confirmed;
            FinSeanceLectureDemandee = false;
        }
        
        /// <summary>
        /// True only while an end has been requested and the reading session has not already ended.
        /// </summary>
        public bool ShowFenetreConfirmationFinSeanceLecture
        {
            get
            {
                if (!FinSeanceLectureDemandee)
                    return false;

                return !SeanceLectureTerminee;
            }
        }

        bool _seanceLectureTerminee = false;
        public bool SeanceLectureTerminee
        {
            get
            {
                // True if any of four sources says so: the local flag, a started signature
                // session, a remote session state past ACTIFS in enum order, or the flag saved in
                // the deed-to-sign arguments.
                return _seanceLectureTerminee
                   || this.SeanceSignatureCommencee
                   || (DossierMicen.IsActeASignerADistance
                   && (int)EtatSeanceSignatureADistance > (int)EtatSeanceSignatureADistance.ACTIFS)
                   || (DossierMicen.IsActeASigner
                       && DossierMicen.ActeASignerArgs != null
                       && DossierMicen.ActeASignerArgs.SeanceLectureTerminee);
            }
            // The setter raises changes for every property derived from this one, including the
            // window title, whose reading prefix depends on it.
            set
            {
                _seanceLectureTerminee = value;
                this.NotifyPropertyChanged("SeanceLectureTerminee");
                this.NotifyPropertyChanged("ShowFenetreConfirmationFinSeanceLecture");
                this.NotifyPropertyChanged("UIShowRecupererDossier");
                this.NotifyPropertyChanged("UIShowDemanderConfirmationFinSeanceLecture");
                this.NotifyPropertyChanged("UIMainWindowTitre");
            }
        }

        bool _finSeanceLectureDemandee = false;
        public bool FinSeanceLectureDemandee
        {
            get
            {
                return _finSeanceLectureDemandee;
            }
            private set
            {
                _finSeanceLectureDemandee = value;
                this.NotifyPropertyChanged("FinSeanceLectureDemandee");
                this.NotifyPropertyChanged("ShowFenetreConfirmationFinSeanceLecture");
            }
        }

        /// <summary>
        /// With exactly one annex, having clicked the annexes tab once counts as reading it;
        /// otherwise every annex must be marked read. This throws if Documents is null.
        /// </summary>
        [XmlIgnore]
        public bool ControleAnnexesLuesOK
        {
            get
            {
                // Si il n'y a qu'une annexe, alors on doit s'assurer que l'on a bien ouvert l'annexe
                if (this.Documents.AnnexesAll.Count() == 1)
                    return this.Documents.TabAnnexesClickedOnce;

                // Sinon on verifie que toutes les annexes ont bien été ouvertes
                return this.Documents.AreAllAnnexesRead;
            }
        }

        /// <summary>
        /// Backing values for the window state; the window starts enabled, fully opaque and with a
        /// fully opaque bottom bar.
        /// </summary>
        private bool _mainWindowEnabled = true;
        private double _mainWindowOpacity = 1;
        private double _mainWindowBottomBarOpacity = 1;
        #endregion Visibility

        #region Methods
        // 7735
        private DossierMicenParametres _nouvelleVersionActeASignerEnvoyeeParLRA = null;
        /// <summary>
        /// While this holds a newer envelope sent by the LRA, CanTerminerSeanceLecture refuses to
        /// end the reading session until the dossier is refreshed.
        /// </summary>
        public DossierMicenParametres NouvelleVersionActeASignerEnvoyeeParLRA
        {
            get
            {
                return _nouvelleVersionActeASignerEnvoyeeParLRA;
            }

            internal set
            {
                _nouvelleVersionActeASignerEnvoyeeParLRA = value;
                NotifyPropertyChanged("NouvelleVersionActeASignerEnvoyeeParLRA");
            }
        }

        public bool DiagnosticSimplifieRunOnce { get; set; }
        public bool DiagnosticSimplifieAttendu()
        {
            return false;
        }

        /// <summary>
        /// A full diagnostic is expected only when the key holder is a notary. It is not expected
        /// once a positive full diagnostic is cached for the dossier's environment.
        /// </summary>
        public bool DiagnosticCompletAttendu()
        {
            if (CleRealManager.Instance.RoleDetenteur != CleRealRole.NOTAIRE)
                return false;

            // Si déjà il y a eu un diagnostic positif, pas d'autre diag avant la fin de session
            if (Modele.ServicesModel.MinutierParameters.Autres.DiagnostiquerResponse.GetCacheDiagnosticOK(DossierMicen.Environnement, DiagnosticEtendue.Complet))
                return false;

            return true;
        }

        /// <summary>
        /// True when neither diagnostic is still expected.
        /// </summary>
        public bool DiagnosticOK()
        {
            return !this.DiagnosticCompletAttendu() && !this.DiagnosticSimplifieAttendu();
        }

        /// <summary>
        /// Hides the base IsValide. A participant notary in a remote session is always valid, and
        /// so is a deed to sign whose reading has ended; otherwise the cached validation result is
        /// used.
        /// </summary>
        public new bool IsValide()
        {
            /* Courts circuits */
            if (this.DossierMicen.IsActeASignerADistance
                && DossierMicen.RoleUtilisateur == RoleNotaire.notaireParticipant)
                return true;

            if (DossierMicen.IsActeASigner
                && SeanceLectureTerminee)
                return true;

            /* Si RulesValidated n'est pas renseigné, c'est qu'aucun test n'a été effectué ! On redemande la validation programmatiquement */
            if (this.RulesValidated == null)
                this.Validate();

            // RulesValidated is a nullable flag, so comparing it with true treats an unset result
            // as invalid.
            return this.RulesValidated == true;
        }

        /// <summary>
        /// Un flux alternatif pour les clercs (acte à signer local) ou les actes à signer a distance participant doivent être supprimés si le flux n'a pas déjà été prévalidé.
        /// </summary>
        public bool IsFluxPrevalideParSAServeur
        {
            get
            {
                // True only when the deed's technical data is a DonneesTechniquesMinute carrying a
                // DigestControl. The value is refreshed from the server response in
                // SaveFluxPrevalide.
                if (this.Acte?.DonneesTechniques != null)
                {
                    DonneesTechniquesMinute donneesTechniques = this.Acte.DonneesTechniques as DonneesTechniquesMinute;
                    return (donneesTechniques != null
                            &&
                            donneesTechniques.DigestControl != null);
                }

                return false;
            }
        }

        /// <summary>
        /// Un flux alternatif pour les clercs (acte à signer local) est construit côté serveur dès l'initialisation d'un PrepareActe OliN.
        /// Il faudra le re-envoyer lorsque l'acte est signé pour sécuriser le dépot ultérieur au Micen.
        /// Si le flux est déjà présent au moment de la signature, on le décide, c'est que nous avons à disposition les valeurs de l'objet DonneesTechniquesMinute mis à jour par le serveur.
        /// Ces valeurs seront re-envoyée en fin de séance et mis à jour du côté du serveur :
        ///  - empêher le réaccès à la séance de signaturea hors zone sécurisée après la signature de l'acte (clerc)
        ///  - s'assurer que le flux n'as pas été modifiés
        /// </summary>
        /// <returns></returns>
        public byte[] DigestControl()
        {
            // Returns null when the technical data is not minute data or has no digest.
            return (this.Acte.DonneesTechniques as DonneesTechniquesMinute)?.DigestControl;
        }

        /// <summary>
        /// Applies a prevalidation only when the response has no error and carries a non-empty
        /// flux. The modification date is stamped, the flux replaces the imperfect deed, the
        /// envelope is saved to the given path, and the deed's technical data is reloaded from it.
        /// </summary>
        public void SaveFluxPrevalide(ProgressionViewModel progression, PrevaliderActeResponse prevaliderActeResponse, DossierMicenParametres enveloppe, string saveAsPath)
        {
            if (prevaliderActeResponse != null
                && !prevaliderActeResponse.HasErreur
                && !string.IsNullOrWhiteSpace(prevaliderActeResponse.FluxBase64NonZippe))
            {
                progression?.Notify("Enregistrement du flux prévalidé...");

                enveloppe.Key.DateDerniereModificationActeASigner = new WCFDateTime(DateTime.Now);
                enveloppe.ActeASignerArgs.ActeImparfait = prevaliderActeResponse.FluxBase64NonZippe;
                enveloppe.SaveAs(saveAsPath);

                // The technical data is reread through a new minute facade on the saved envelope,
                // so IsFluxPrevalideParSAServeur and DigestControl reflect the new digest.
                if (this.Acte != null)
                {
                    // on rafraichit les donnees techniques qui portent désormais la date de mise à disposition 
                    // et le résultat de la prévalidation (digest, criticité et rapport de contrôle commit à la minute en cours)
                    using (FluxMinuteFacade fluxActeASigner = FluxMinuteControler.GetFluxMinute(enveloppe))
                    {
                        if (fluxActeASigner != null)
                            this.Acte.DonneesTechniques = fluxActeASigner.GetDonneesTechniquesMinute();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the notary-signed flux, the new Micen chrono and any deposit failure text in the
        /// envelope. It marks the signature session as finished and saves the envelope locally.
        /// </summary>
        public void SaveFluxSigneParNotaireInstrumentaire(ProgressionViewModel progression, string fluxBase64SansAnnexeNonZippe, string newChronoMicen, string echecDepotDescription = null)
        {
            progression?.Notify("Chargement du dossier MICEN...");

            DossierMicenParametres enveloppe = DossierMicenParametres.GetEnveloppe(this.UserPathes);

            progression?.Notify("Inclure le flux signé...");

            enveloppe.ActeASignerArgs.ActeImparfait = fluxBase64SansAnnexeNonZippe;
            enveloppe.ActeASignerArgs.EchecDepotDescription = echecDepotDescription;
            enveloppe.ActeASignerArgs.NewChronoMicen = newChronoMicen;
            enveloppe.ActeASignerArgs.SeanceSignatureTerminee = true;

            progression?.Notify("Enregistrement...");

            enveloppe.SaveLocal(this.UserPathes);
        }

        /// <summary>
        /// Replaces the participant recueil facade with a fresh one for the dossier's schema. The
        /// old facade is disposed first so its resources are released before the reference is
        /// dropped.
        /// </summary>
        public void SaveElementsSeancesSignatureRecuperesPourLeNotaireParticipant(GetFluxRecueilDTO serviceResponse)
        {
            #region Suppression du flux a deposer local
            this.FluxRecueilSignatureNotaireParticipant?.Dispose();
            this.FluxRecueilSignatureNotaireParticipant = null;

            this.FluxRecueilSignatureNotaireParticipant =
                new FluxRecueilSignatureNotaireParticipantFacade(this.DossierMicen.ActeASignerArgs.SchemaEcaase);

            // With no service response the fresh, empty facade is kept and nothing is saved.
            if (serviceResponse == null)
                return;

            this.FillFrom(serviceResponse);

            // The facade is checked again after FillFrom and saved to the user's files only if it
            // is still set.
            if (this.FluxRecueilSignatureNotaireParticipant == null)
                return;

            this.FluxRecueilSignatureNotaireParticipant.SaveRecueilSignatureToFile(this.UserPathes);
            #endregion
        }
        #endregion Methods

        /// <summary>
        /// Both recueil-tab properties read through RecueilsControlViewModel, whose getter
        /// refreshes it, so they reflect the current recueils.
        /// </summary>
        public bool UIShowTabRecueils
        {
            get
            {
                return this.RecueilsControlViewModel.UIShowTabRecueils;
            }
        }

        public string UINbRecueils
        {
            get
            {
                return this.RecueilsControlViewModel.UINbRecueils;
            }
        }

        /// <summary>
        /// Same test as IsShowBtCertificats: a non-null and non-empty certificate collection.
        /// </summary>
        public bool UIShowMenuItemCertificats
        {
            get
            {
                return CertificatsMinute != null
                       && CertificatsMinute.Count > 0;
            }
        }

        /// <summary>
        /// Fills the enforceable-copy mention PDF with the template text after the page-count and
        /// recipient substitution. It only updates the mention's latest file path; no cartouche is
        /// added and no deposit flux is changed.
        /// </summary>
        internal void PrepareMentionCopieExecutoire(Logiciel logiciel, int nbPages, string destinataireCopie)
        {
            string workPath = this.UserPathes.DiversTempPath;

            string cheminFichier = MentionCopieExecutoire.CheminDerniereVersion;
            string texteMention = MentionCopieExecutoire.Texte;

            // On cree le cadre de signature (par le texte de la mention)
            string texteMentionComplet = PDFHelper.ReplaceNbPagesEtDestinataire(logiciel,
                                                                                texteMention,
                                                                                nbPages,
                                                                                destinataireCopie);

            // On prend le pdf a remplir, et on le remplit avec les infos de texteMention
            string mentionCopieExecutoireFilling = PDFHelper.FillMentionCopieExecutoireOuConformite(workPath,
                                                                                                    cheminFichier,
                                                                                                    texteMentionComplet);

            // Mise à jour de la mention avec les nouvelles données
            MentionCopieExecutoire.SetCheminDerniereVersion(mentionCopieExecutoireFilling);
        }

        public string UISeanceADistanceTitre
        {
            get
            {
                if (!this.DossierMicen.IsActeASignerADistance)
                    return null;

                // For session ID "S1" this yields "Séance S1 : " followed by the description of
                // the current state. Outside remote mode the title is null.
                return "Séance "+ SeanceSignatureADistanceID + " : " +EnumHelper.GetDescription(this.EtatSeanceSignatureADistance);
            }
        }

        /// <summary>
        /// Demo mode takes precedence over the example-dossier environment; any other case gives an
        /// empty label.
        /// </summary>
        public string UIEnvironnementMainWindowDescription
        {
            get
            {
                if (Preferences.Preferences.Instance.ModeDemoActif())
                    return "DEMONSTRATION";

                if (this.DossierMicen.Environnement == Environnement.DOSSIER_EXEMPLE)
                    return "FORMATION";

                return string.Empty;
            }
        }

        /// <summary>
        /// Built from an optional reading prefix, an environment prefix for anything other than
        /// WCF, and then either the remote-session subject or the deed title. For example, reading
        /// a deed in DOSSIER_EXEMPLE gives "Séance de lecture de : DOSSIER_EXEMPLE - " followed by
        /// the trimmed title.
        /// </summary>
        public string UIMainWindowTitre
        {
            get
            {
                string title = string.Empty;
                string prefix = string.Empty;
                if (this.DossierMicen.IsActeASigner
                    && !this.SeanceLectureTerminee)
                    prefix = "Séance de lecture de : ";

                if (this.DossierMicen != null
                    && this.DossierMicen.Environnement != Environnement.WCF)
                {
                    title = this.DossierMicen.Environnement.ToString().ToUpper() + " - ";
                }

                // In remote mode the reading prefix is placed after the environment prefix, while
                // the deed-title path below puts it first.
                if (this.DossierMicen != null
                    && this.DossierMicen.IsActeASignerADistance)
                {
                    title = title + prefix + this.ObjetSeanceADistance;

                    return title;
                }
                
                // Without a deed or with a blank title, only the prefixes are returned.
                Document acte = this.Documents?.Acte;
                if (acte == null
                    || string.IsNullOrWhiteSpace(acte.Titre))
                    return prefix + title;

                return prefix + title + acte.Titre.Trim();
            }
        }

        public bool UIShowTabActe
        {
            get
            {
                return this.Acte != null
                       && !this.IsActeASignerSynchroneAndUtilisateurIsNotaireParticipant;
            }
        }

        public bool UIShowTabAnnexes
        {
            get
            {
                return this.AnnexesAll != null
                       && this.AnnexesAll.Count > 0
                       && !this.IsActeASignerSynchroneAndUtilisateurIsNotaireParticipant;
            }
        }

        /// <summary>
        /// The combined tab shows if either the deed tab or the annexes tab would show.
        /// </summary>
        public bool UIShowTabActeAnnexes
        {
            get
            {
                return this.UIShowTabActe
                       || this.UIShowTabAnnexes;
            }
        }

        /* FluxMentionDepot */
        public FluxMentionDepotFacade FluxMentionDepot { get; internal set; }
        public FluxNoteDepotFacade FluxNoteDepot { get; internal set; }
        /// <summary>
        /// Owned by this model: it is replaced and disposed in
        /// SaveElementsSeancesSignatureRecuperesPourLeNotaireParticipant and disposed again in
        /// Dispose.
        /// </summary>
        public FluxRecueilSignatureNotaireParticipantFacade FluxRecueilSignatureNotaireParticipant { get; set; }

        /// <summary>
        /// Null when there is no participant facade or no digest. Otherwise the digest bytes are
        /// turned into a string with the default encoding and base64-encoded; the result goes with
        /// the incomplete recueil deposit.
        /// </summary>
        public string FluxRecueilSignatureNotaireParticipantHash
        {
            get
            {
                byte[] digestCode = this.FluxRecueilSignatureNotaireParticipant?.GetDigestCode();
                if (digestCode == null)
                    return null;

                return Base64Helper.EncodeString(Encoding.Default.GetString(digestCode));
            }
        }

        /* Acte à distance */
        public bool DoRecupererRecueilSignatureNotaireParticipantActeADistance
        {
            get
            {
                return DossierMicen.IsActeASignerADistance
                       && this.DossierMicen.RoleUtilisateur == RoleNotaire.notaireParticipant;
            }
        }

        /// <summary>
        /// True only in a remote session that is at the instrumenting-notary signing stage when the
        /// current user is that instrumenting notary.
        /// </summary>
        public bool DoRecupererSeanceSignatureNotaireInstrumentaireActeADistance
        {
            get
            {
                return DossierMicen.IsActeASignerADistance
                       && EtatSeanceSignatureADistance == EtatSeanceSignatureADistance.SIGNATURE_NOTAIRE_INSTRUMENTAIRE
                       && this.DossierMicen.RoleUtilisateur == RoleNotaire.notaireInstrumentaire;
            }
        }

        public GenerateCopieWindowViewModel GenerateCopieWindowViewModel { get; internal set; }
        public UserParametres UserParametres { get; internal set; }
        public UserPathes UserPathes { get; internal set; }

        public DossierMicenParametres DossierMicen { get; private set; }

        /// <summary>
        /// The previous envelope is disposed before it is replaced, so the model owns the envelope
        /// it is given from this point on.
        /// </summary>
        public void SetNewDossierMicen(DossierMicenParametres newDossierMicen)
        {
            this.DossierMicen?.Dispose();
            this.DossierMicen = newDossierMicen;
        }

        public Certificats CertificatsMinute { get; internal set; }
        public string Objet { get; internal set; }

        #region Scellement

        /* Minute à sceller uniquement pour le clerc (f(x))*/
        public string MinuteAScellerBase64NonZippe {get; private set;}

        public LireMetadonneesSeanceSignatureRequestRequestViewModel.RecueilMetaCollection RecueilsMeta { get; internal set; }
        #endregion Scellement

        public bool ForceValidation { get; internal set; }

        #region Metadonnees

        /// <summary>
        /// Estimates the size of the signed minute: the size of the minute rebuilt with its annexes
        /// plus a fixed allowance per recueil. It returns null on success. On any exception it
        /// logs, returns a size-too-large error with the out value null, and hides the progress bar
        /// in every case.
        /// </summary>
        public OSFErreurArgs EstimerFluxSigne(FluxMinuteFacade fluxMinuteFacade, ProgressionViewModel progression, out long? simulationMinuteSigneeLength)
        {
            try
            {
                simulationMinuteSigneeLength = null;

                /* Estimer la taille en prenant en compte les signatures, les tampons de temps, et les cartouches.
                   Avec 130 kb pour les signatures, 1490 kb pour les Horodatages et pour les cartouches   */
                long metaDatasLength = 0;
                #region Metadonnees 
                // Fixed allowances in bytes: 130 × 1024 = 133,120 per signature, 1490 × 1024 =
                // 1,525,760 per timestamp and the same per cartouche.
                long signatureLength = 130 * 1024;
                long horodatageLength = 1490 * 1024;
                long cartoucheLength = 1490 * 1024;

                RecueilType[] recueils = fluxMinuteFacade.GetRecueils();
                if (recueils != null)
                {
                    bool doesClercWillSign = false;
                    // The cartouche allowance is added only when the deed's minute data names a
                    // clerk, meaning a clerk will sign as well.
                    if (this.Acte?.DonneesTechniques != null)
                    {
                        DonneesTechniquesMinute donneesTechniques = this.Acte.DonneesTechniques as DonneesTechniquesMinute;
                        doesClercWillSign = !string.IsNullOrWhiteSpace(donneesTechniques.ClercRef);
                    }

                    // Each recueil adds its signer count times the signature allowance plus one
                    // timestamp, plus one cartouche when a clerk signs. For example, two recueils
                    // with three signers each and a clerk give 2 × (399,360 + 1,525,760 +
                    // 1,525,760) = 6,901,760 bytes.
                    foreach (RecueilType recueil in recueils)
                    {
                        metaDatasLength = metaDatasLength + (recueil.SignaturePartiesTemoins.Count() * signatureLength);
                        metaDatasLength = metaDatasLength + horodatageLength;
                        if (doesClercWillSign)
                            metaDatasLength = metaDatasLength + cartoucheLength;
                    }
                }
                #endregion

                /* Estimer la taille en prenant en compte les fichiers pdf, le zippage des fichiers et le base 64 */

                /* Exportation du fluxMinute en XML */
                string worktempFilePath = FileUtil.NewRandomFileName(this.UserPathes.DiversTempPath, ".MinuteSansAnnexe.xml");
                string worktempfilePathWithDiffers = FileUtil.NewRandomFileName(this.UserPathes.DiversTempPath, ".MinuteAvecAnnexes.xml");

                // The minute is first saved without annexes to one temporary file. InsertDocuments
                // then writes a second file with the external annexes inserted, applying whatever
                // optimisation it performs.
                fluxMinuteFacade.SaveMinuteToFile(worktempFilePath, false);

                /* Simuler les tailles, suivant les optimisations effectuées avant le dépot sur le serveur Micen */
                SchemaEcaase schema = this.DossierMicen.ActeASignerArgs.SchemaEcaase;
                string annexesSourcesPath = this.UserPathes.AnnexesExternesLocalPath;
                AnnexesActeController annexeFactory = new AnnexesActeController(schema);

                bool outIsOptimized;
                annexeFactory.InsertDocuments(worktempFilePath, worktempfilePathWithDiffers, annexesSourcesPath, out outIsOptimized);
                // The estimate is the actual size of the rebuilt file plus the metadata allowance.
                // The optimisation flag returned by InsertDocuments is not used.
                simulationMinuteSigneeLength = new FileInfo(worktempfilePathWithDiffers).Length + metaDatasLength;

                return null;
            }
            catch (Exception e)
            {
                Log.Trace.TraceException(e);
                simulationMinuteSigneeLength = null;

                return OSFErreurArgs.OSFError(this.ChronoOffice,
                                              this.ChronoMicen,
                                              Evenements.CONTROLE_BLOCAGE_MEMOIRE,
                                              Erreurs.TAILLE_DOSSIER_SIGNE_TROP_IMPORTANTE,
                                              null,
                                              false);
            }
            finally
            {
                progression?.HideProgressBar();
            }
        }

        /// <summary>
        /// Folds each participant recueil into the imperfect deed in list order. It returns the
        /// extended deed and, through the out parameters, the concatenated signature-frame texts
        /// and the paths of the extracted recueil body PDFs. With no participant recueils the deed
        /// is returned unchanged with empty outputs.
        /// </summary>
        public String IncorporeRecueilNPtoActeImparfait(SchemaEcaase schema,
                                                        String acteImparfait,
                                                        out string texteRecueilsNP,
                                                        out List<string> corpsRecueilFiles)
        {
            texteRecueilsNP = String.Empty;
            corpsRecueilFiles = new List<string>();

            if (this.RecueilsNotairesParticipants == null
                ||
                !this.RecueilsNotairesParticipants.Any()
                )
                return acteImparfait;

            /* incorporation des recueils NP */
            string acteImparfaitAvecRecueils = acteImparfait;
            // The counter starts at 1 inside the loop, so the decompressed recueils are written as
            // recueil1.xml, recueil2.xml and so on in the extraction folder.
            int i = 0;
            foreach (string recueilNPcompresseBase64 in this.RecueilsNotairesParticipants)
            {
                i++;

                using (FluxRecueilSignatureNotaireParticipantFacade fluxRecueilSignatureNotaireParticipant = new FluxRecueilSignatureNotaireParticipantFacade(schema))
                {
                    string recueilNPBase64Decompresse = BZip2Helper.DecompressBase64String(recueilNPcompresseBase64);

                    File.WriteAllText(Path.Combine(this.UserPathes.ExtractionDocumentsOriginauxTempPath, string.Format("recueil{0}.xml", i)), recueilNPBase64Decompresse);

                    // Each incorporation starts from the result of the previous one, so the final
                    // deed contains every participant recueil.
                    acteImparfaitAvecRecueils = fluxRecueilSignatureNotaireParticipant.IncorporeRecueilNPtoActeImparfait(acteImparfaitAvecRecueils, recueilNPBase64Decompresse);

                    fluxRecueilSignatureNotaireParticipant.FillFromBase64UnzippeValue(recueilNPBase64Decompresse);
                    fluxRecueilSignatureNotaireParticipant.SaveRecueilSignatureToFile(this.UserPathes);

                    // The signature-frame text is built from the recueil's parties and its
                    // certificate and appended to the running text, one recueil after another.
                    RecueilType recueil = fluxRecueilSignatureNotaireParticipant.GetRecueilSignature();
                    Certificat certificat = fluxRecueilSignatureNotaireParticipant.GetCertificat();
                    PartiesTemoins partiesTemoins = this.ConvertPartiesTemoins(recueil);
                    string texteCadreSignatureRecueil = partiesTemoins.GetTextesCadresSignatureFromSignatureRecueil(certificat);
                    texteRecueilsNP += texteCadreSignatureRecueil;

                    /* Extraction du recueil contenant le corps du recueil afin de pouvoir fusionner en annexe */
                    fluxRecueilSignatureNotaireParticipant.ExtraireDocuments(this.UserPathes.ExtractionDocumentsOriginauxTempPath);
                    // Only the first RECUEIL_NATIONAL document of each recueil is kept; a recueil
                    // without one adds no body file.
                    DocumentFlux recueilDocumentFlux = fluxRecueilSignatureNotaireParticipant.GetDocuments()
                                                                                             .Where(d => d.DocumentType == DocumentType.RECUEIL_NATIONAL)
                                                                                             .FirstOrDefault();
                    if (recueilDocumentFlux != null)
                        corpsRecueilFiles.Add(recueilDocumentFlux.CheminFichier);
                }
            }

            // The extended deed is also written to the temporary file for the modified imperfect
            // deed, whether or not any recueil body was found.
            FileUtil.WriteFile(this.UserPathes.LocalTempPath.FluxSeanceActeImparfaitModifieFilePath, acteImparfaitAvecRecueils);

            return acteImparfaitAvecRecueils;
        }

        /// <summary>
        /// A participant notary in a remote session reads metadata from the participant recueil's
        /// serialization file, which is null when no facade exists. Everyone else reads from the
        /// minute file without documents.
        /// </summary>
        public string MetadonneesDatasource
        {
            get
            {
                // L'envoie des recueils de chaque participant à l'autre passe par la signature du nouveau participant du recueil
                if (this.DossierMicen.IsActeASignerADistance
                    && this.DossierMicen.RoleUtilisateur == RoleNotaire.notaireParticipant)
                    return this.FluxRecueilSignatureNotaireParticipant?.SerialisationFilePath(this.UserPathes);

                return this.UserPathes.MinuteSansDocumentsFilePath;
            }
        }
        #endregion Metadonnees

        public bool DossierMicenASignerModified { get; internal set; }
        public PartieTemoin LastSignataire { get; private set; }

        /// <summary>
        /// False when there is no annex list or it is empty. This flag goes with both the
        /// incomplete recueil deposit and the deed deposit.
        /// </summary>
        public bool HasAnnexes
        {
            get
            {
                if (this.AnnexesAll == null)
                    return false;

                return this.AnnexesAll.Count > 0;
            }
        }

        public long? MinuteDeposeeLength
        {
            get;

            internal set;

        }

        public bool MentionPreteAEtreDeposee { get; internal set; }

        public bool MainWindowEnabled
        {
            get
            {
                return this._mainWindowEnabled;
            }

            set
            {
                this._mainWindowEnabled = value;
                NotifyPropertyChanged("MainWindowEnabled");
            }
        }

        public double MainWindowOpacity
        {
            get
            {
                return this._mainWindowOpacity;
            }

            set
            {
                this._mainWindowOpacity = value;
                NotifyPropertyChanged("MainWindowOpacity");
            }
        }

        public double MainWindowBottomBarOpacity
        {
            get
            {
                return this._mainWindowBottomBarOpacity;
            }

            set
            {
                this._mainWindowBottomBarOpacity = value;
                NotifyPropertyChanged("MainWindowBottomBarOpacity");
            }
        }

        /// <summary>
        /// Enabling restores full opacity. Disabling dims the window to 0.4 and hides the bottom
        /// bar at opacity 0, and each setter raises its own change.
        /// </summary>
        public void EnableMainWindow(bool enable)
        {
            this.MainWindowEnabled = enable;
            this.MainWindowOpacity = enable == true ? 1 : 0.4;
            this.MainWindowBottomBarOpacity = enable == true ? 1 : 0;
        }

        #region IDisposable

        /// <summary>
        /// Implementation of <see cref="IDisposable.Dispose()"/>.
        /// </summary>
        public void Dispose()
        {
            // Always passes true, so the owned members are released on every explicit call.
            this.Dispose(true);
        }

        /// <summary>
        /// True if OSFModel has been released.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Release method implementation.
        /// </summary>
        /// <param name="disposing">
        /// Specifies if the call comes explicitely or with a GC call.
        /// </param>
        private void Dispose(bool disposing)
        {
            // If already disposed then return
            if (this.disposed)
            {
                return;
            }

            // Releases and clears the envelope, the three deposit facades, the recueil to sign and
            // the items of Documents and Recueils, and drops the sealing string. Nulling each one
            // makes later ?.-guarded calls in this class no-ops.
            if (disposing)
            {
                this.DossierMicen?.Dispose();
                this.DossierMicen = null;

                this.FluxMentionDepot?.Dispose();
                this.FluxMentionDepot = null;

                this.FluxNoteDepot?.Dispose();
                this.FluxNoteDepot = null;

                this.FluxRecueilSignatureNotaireParticipant?.Dispose();
                this.FluxRecueilSignatureNotaireParticipant = null;

                this.MinuteAScellerBase64NonZippe = null;

                this.RecueilASigner?.Dispose();
                this.RecueilASigner = null;

                this.Documents?.DisposeItems();
                this.Documents = null;

                this.Recueils?.DisposeItems();
                this.Recueils = null;
            }
            
            // Set even on the first call, so any later Dispose returns at once instead of
            // disposing already released members again.
            this.disposed = true;
        }
        #endregion
    }
}
