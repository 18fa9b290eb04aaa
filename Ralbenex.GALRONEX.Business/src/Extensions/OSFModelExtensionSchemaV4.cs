/*
 * Fills an OSFModel, the model of one opened dossier, from everything that can describe it:
 * dossier parameters, a minute flux, mention and note deposit fluxes, note service responses,
 * remote session and recueil fluxes, and the copy arguments. The async FillFrom taking
 * DossierMicenParametres is the main path. It resets the documents, sets the user parameters and
 * paths, loads the minute flux, then calls the mention, note and copy loaders in a fixed order.
 * Each flux loader extracts files to disk before it reads the flux documents. AddDocuments then
 * turns those documents into model documents by DocumentType and attaches annexes to their parent
 * by key prefix. All state lives on the osfModel, so UserPathes and DossierMicen must be set
 * before any loader that writes files or reads the project type.
 */
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.Converters;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Flux.DTO;
using Ralbenex.GALRONEX.Flux.Extensions;
using Ralbenex.GALRONEX.Flux.Modele;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Flux;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Ralbenex.GALRONEX.Business.Extensions
{
    /// <summary>
    /// Toutes les fonctions OSFModeL
    /// </summary>
    public static class OSFModelExtensionSchemaV4
    {
        #region Traces de validation

        /// <summary>
        /// Rempli un StringBuilder de log pour toutes les erreurs de validations
        /// </summary>
        /// <param name="osfModel">OSFModel</param>
        /// <returns>StringBuilder</returns>
        public static StringBuilder ToTraces(this OSFModel osfModel, int indentLevel = 0)
        {
            // Each indent level adds five spaces, so level 2 gives 10 spaces. The same level is
            // passed to ToTracesKO and TraceAll so that their nested lines align with this header.
            var indent = new string(' ', indentLevel * 5);
            var sb = new StringBuilder();
            sb.AppendLine($"{indent}Validation : OSFModel");
            sb.AppendLine($"{indent}---------------------");
            // Each of the two validation sources writes either a placeholder line when it is null,
            // or its trace followed by a blank line. A null osfModel writes both placeholders
            // instead of throwing.
            if (osfModel?.Validators == null)
                sb.AppendLine($"{indent}Aucune validation exécutée (validator)");
            else
                sb.AppendLine(osfModel?.Validators?.ToTracesKO(indentLevel).ToString()).AppendLine();

            if (osfModel?.ValidableObjects == null)
                sb.AppendLine($"{indent}Aucune validation exécutée (ValidableObjects)");
            else
                sb.AppendLine(osfModel?.ValidableObjects?.TraceAll(indentLevel).ToString()).AppendLine();

            // The builder is returned as is, so callers can append more traces or call ToString
            // themselves.
            return sb;
        }

        #endregion

        #region FillFrom

        /// <summary>
        /// Chargement des liens avec les fichiers
        /// </summary>
        public static async Task FillFrom(this OSFModel osfModel, DossierMicenParametres dossierParametres, UserParametres userParametres, UserPathes userPathes, ProgressionViewModel progression)
        {
            // Existing documents are disposed and then removed, so a reload starts from an empty
            // list. If Documents is null, both calls are skipped and AddDocuments creates the
            // collection later.
            osfModel.Documents?.DisposeItems();
            osfModel.Documents?.Clear();
            // These two must be assigned before any loader below, because the extraction paths and
            // Logiciel are read from them.
            osfModel.UserParametres = userParametres;
            osfModel.UserPathes = userPathes;

            // Runs before the loaders, which read osfModel.DossierMicen (TypeProjet,
            // IsActeASigner, ChronoMicen, ActeASignerArgs).
            osfModel.SetNewDossierMicen(dossierParametres);

            // Null when the parameters carry no ActeASignerArgs.
            osfModel.SeanceSignatureADistanceID = dossierParametres.ActeASignerArgs?.SeanceADistanceID;

            #region Gestion du flux minute

            //on construit toujours un flux minute, quel que soit le mode (dépôt ou sécabilité)
            using (var fluxMinuteFacade = FluxMinuteControler.GetFluxMinute(dossierParametres))
            {
                // The minute branch runs only when a facade was built and it contains a minute.
                // Otherwise no minute documents, certificates or recueils are loaded, and only the
                // generated documents below can be added. The using block disposes the facade once
                // the synchronous FillFrom has returned.
                if (fluxMinuteFacade != null && fluxMinuteFacade.ContainsMinute())
                {
                    // External annexes are added into the facade before FillFrom extracts and
                    // reads its documents. The offline flag comes from the shared ProjetSignature
                    // instance.
                    await FluxMinuteControler.AjouteAnnexesExternes(progression, userParametres.Logiciel, dossierParametres, fluxMinuteFacade, osfModel.UserPathes, ProjetSignature.Instance.OSFHorsConnexion);

                    // For a deed to sign, ActeImparfait is replaced by the minute's unzipped
                    // base64 value, and the parameters are saved locally before the in-memory
                    // value is cleared at the end of this method.
                    if (dossierParametres.IsActeASigner)
                    {
                        //on met à jour les flux fonds de secu dans les dossierArgs pour supprimer le séperateur de contenu acte
                        dossierParametres.ActeASignerArgs.ActeImparfait = fluxMinuteFacade.MinuteBase64NonZippeValue();
                        dossierParametres.SaveLocal(userPathes);
                    }

                    // The synchronous overload extracts the documents and fills documents,
                    // certificates, objet, minute length and recueils from this facade.
                    FillFrom(osfModel, fluxMinuteFacade, progression);
                }
            }

            #endregion

            #region Documents Générés (Non minute, mention de dépôt, note)

            //on extrait l'acte de la mintue pour obtenir la date de l'acte
            if (osfModel?.Acte is not null &&osfModel.Acte.Existe())
            {
                // Called only when the model has an Acte whose Existe() is true, with the path of
                // its latest version.
                PDF.PDFNet.PDFHelper.FindDateActe(osfModel.Acte.CheminDerniereVersion);
            }

            // Each loader below returns at once when its argument or the project type does not
            // apply, so calling them all in sequence lets TypeProjet decide which one acts. The
            // mention loader must come before the copy loaders, because it sets
            // MentionPreteAEtreDeposee, which the copie exécutoire loader reads.
            osfModel.FillFrom(dossierParametres.MentionDepotArgs);

            osfModel.FillFrom(dossierParametres.NoteDepotArgs);

            // The three copy loaders are guarded by TypeProjet. The authentic one needs
            // CopiesAuthentiquesPapier, the executory one CopiesExecutoiresPapier, and the simple
            // one accepts both paper and electronic simple copies.
            osfModel.FillFrom(dossierParametres.CopieAuthentiquePapierArgs, dossierParametres.GenerationCopieArgs);

            osfModel.FillFrom(dossierParametres.CopieExecutoirePapierArgs, dossierParametres.GenerationCopieArgs);

            osfModel.FillFrom(dossierParametres.CopieSimplePapierArgs, dossierParametres.GenerationCopieArgs);

            #endregion

            // Cleared only after every loader has run, and only on the in-memory DossierMicen
            // arguments. The saved local copy was written earlier.
            if (osfModel.DossierMicen.ActeASignerArgs is not null)
            {
                // une fois les documents chargés, on supprime le flux de secu (atteste_acte, note, fin_dossier avec contenu vide)
                osfModel.DossierMicen.ActeASignerArgs.ActeImparfait = null;
            }

        }

        /// <summary>
        /// Charge le minute depuis un objet flux minute commun
        /// </summary>
        public static void FillFrom(this OSFModel osfModel, FluxMinuteFacade fluxMinuteFacade, ProgressionViewModel progression)
        {
            //ici on extrait les documents du flux minute, quel que soit le mode
            fluxMinuteFacade.ExtraireDocuments(osfModel.UserPathes, progression);

            // Documents, certificates, objet and the deposited minute length are all read from the
            // same facade, after the extraction above.
            if (fluxMinuteFacade != null)
            {
                // initialisation des documents à partir du flux minute (liste des documents synchronisée avec les documents json)
                osfModel.AddDocuments(fluxMinuteFacade.GetDocuments());

                // initialisation des certificats à partir du flux minute
                osfModel.CertificatsMinute = fluxMinuteFacade.GetCertificats();

                // initialisation de l'objet
                osfModel.Objet = fluxMinuteFacade.GetObjet();

                //Init taille du pdf acte déposé
                osfModel.MinuteDeposeeLength = fluxMinuteFacade.MinuteDeposeeLength;

                //Init recueils
                osfModel.Recueils?.Clear();
                // Recueils is reset to null on every call, so it stays null unless the dossier is
                // a deed to sign.
                osfModel.Recueils = null;

                //Recueils : covs
                if(osfModel.DossierMicen.IsActeASigner)
                {
                    // The recueils are read from the minute flux as RecueilType and converted
                    // against this model.
                    RecueilType[] recueilsType = fluxMinuteFacade.GetRecueils();
                    osfModel.Recueils = OSFModelConverter.ConvertRecueils(osfModel, recueilsType);
                }
            }

            if (osfModel.Recueils is not null)
            {
                // The current recueil is chosen only after conversion, and only when there are
                // recueils.
                osfModel.Recueils.SetCurrentRecueil();
            }

            //On est dans un contexte à distance, on passe les états des cov au bon etat
            if (osfModel.Recueils is not null && osfModel.Recueils.Any() && osfModel.RecueilsMeta is not null && osfModel.RecueilsMeta.Any())
            {
                // States coming from RecueilsMeta are applied by Crpcen. This happens only when
                // both lists are non-empty, so the remote metadata FillFrom must run before this
                // method for the states to take effect.
                foreach (var recueilMeta in osfModel.RecueilsMeta)
                {
                    osfModel.Recueils.SetEtatRecueilByCrpcen(recueilMeta.Crpcen, recueilMeta.Etat);
                }
            }

            // on lit les metadatas des pdf annexes pour chaque document (pour bien propager dans les droits les valeur de securité)
            if (osfModel.DossierMicen.IsActeASigner && osfModel.Documents is not null && !osfModel.SeanceLectureTerminee)
                osfModel.Documents.UpdatePropertyAnnexeLu(osfModel.UserParametres.Logiciel, osfModel.UserPathes.PDFDocumentsPropertiesLocalPath);
            // Runs on every call, after extraction and after the documents were read, writing to
            // MinuteSansDocumentsFilePath.
            fluxMinuteFacade.SaveMinuteToFile(osfModel.UserPathes.MinuteSansDocumentsFilePath, false);
        }

        /// <summary>
        /// Charge le minute depuis l'objet service de lecture de l'acte
        /// </summary>
        public static void FillFrom(this OSFModel osfModel, GetCopieActeOuMentionCouranteResponse serviceResponse, ProgressionViewModel progression)
        {
            // A null service response leaves the model unchanged.
            if (serviceResponse == null) return;

            // The schema comes from ActeDeposeArgs, so that argument must be set on the dossier
            // for this overload.
            var schematag = osfModel.DossierMicen.ActeDeposeArgs.SchemaEcaase;

            // The facade built from the response is disposed as soon as the model has been filled
            // from it.
            using (var fluxMinuteFacade = FluxMinuteControler.GetFluxMinute(serviceResponse, schematag))
            {
                if (fluxMinuteFacade != null)
                {
                    osfModel.FillFrom(fluxMinuteFacade, progression);
                }
            }
        }

        /// <summary>
        /// Chargement du flux complémentaire relatif à la mention de depot 
        /// </summary>
        public static void FillFrom(this OSFModel osfModel, ArgumentsMentionDepot mentionDepotArgs)
        {
            if (mentionDepotArgs == null) return;

            // Any earlier mention facade is replaced. Its schema is taken from the deposit
            // arguments.
            osfModel.FluxMentionDepot = new FluxMentionDepotFacade(mentionDepotArgs.SchemaEcaase);
            osfModel.FluxMentionDepot.FillFromBase64Value(mentionDepotArgs.MentionDepotBase64);
            // Extraction into the originals temp folder comes before GetDocuments reads the
            // documents.
            osfModel.FluxMentionDepot.ExtraireDocuments(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath);

            // Kept on the model because the copie exécutoire loader decides from it whether to
            // prepare and stamp the copy.
            osfModel.MentionPreteAEtreDeposee = mentionDepotArgs.MentionPreteAEtreDeposee;

            osfModel.AddDocuments(osfModel.FluxMentionDepot?.GetDocuments());

            // Only MPO projects get the later-mention cartouche, and it is added after the mention
            // documents have been registered.
            if (osfModel.DossierMicen.TypeProjet == TypeProjetSignature.MPO)
            {
                osfModel.AddCartoucheMentionPosterieure();
            }
        }

        /// <summary>
        /// Chargement d'une note depuis la note service 
        /// </summary>
        public static void FillFrom(this OSFModel osfModel, GetCopieNoteResponse serviceResponse, Note note, SchemaEcaase schema)
        {
            if (serviceResponse == null) return;
                        
            // Decodes the note copy with the schema the caller passes in, rather than one taken
            // from the dossier.
            var flux = new FluxNoteDepotFacade(schema);
            flux.FillFromBase64Value(serviceResponse.NoteBase64());

            if (flux != null)
            {
                // The annexes go onto the given note and not into osfModel.Documents. Adding the
                // note to the model is left to the caller.
                flux.ExtraireDocuments(false, osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath);
                // All the flux documents are passed in; AssocierAnnexes keeps only those of type
                // AnnexeNote.
                AssocierAnnexes(osfModel, note, flux.GetDocuments());

                //On evite le doublon du document méta non utilisé comme annexe
                note.DocumentAndAnnexes = null;                

                //on peut après récupération des annexes considérer le document lui même
                note.UseOriginalDocument();                                
            }

        }

        /// <summary>
        /// Chargement de la liste des notes supplémentaires du dossier depuis le service liste des notes
        /// </summary>
        public static void FillFrom(this OSFModel osfModel, GetListeNotesResponse serviceReponse, SchemaEcaase schema)
        {
            // Null-safe throughout: nothing happens when the response, its DTO or its Items list
            // is null or empty.
            var getListeNoteResponseDTO = serviceReponse?.ReponseDTO?.Items;
            if (getListeNoteResponseDTO != null && getListeNoteResponseDTO.Any())
            {
                var listeFlux = new List<DocumentFlux>();
                var notes = getListeNoteResponseDTO;
                //construction des notes
                foreach (var note in notes)
                {
                    // Only notes in state Traite or InProgress become documents; notes in any
                    // other state are skipped.
                    if (note.Etat == Services.DTO.APIRestDTO.Enumerations.RapportEtat.Traite || note.Etat == Services.DTO.APIRestDTO.Enumerations.RapportEtat.InProgress)
                    {
                        
                        //préparation des informations du document virtuel
                        var keyDocument = Constantes.KeyImageCorpsNote(note.ChronoMicen, note.Index.ToString());
                        // A placeholder PDF from the resources is written under a key built from
                        // the note's chrono and index, so each note gets its own file before the
                        // real copy is known.
                        var pathNote = System.IO.Path.Combine(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath, keyDocument);
                        FileUtil.WriteAllBytes(pathNote, Properties.Resources.noteEnAttente);

                        //création du fichier à l'emplacement attendu corpsalr_XXXXXXXX.pdf
                        Note noteaajouter = new Note(keyDocument, pathNote, DocumentType.Note, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, null)
                        {
                            Titre = note.Libelle,
                            Descriptif = "Note d'information",
                            IdentifiantFlux = keyDocument,
                            Texte = "-",
                            Index = note.Index,
                            ChronoMicenDocument = note.ChronoMicen,
                            LibelleNote= note.Libelle
                        };

                        // The copy is read from the cache by environment, chrono and index. If
                        // none is found, the next FillFrom returns at once and the note keeps its
                        // placeholder file and has no annexes.
                        var getCopieNote = GetCopieNoteResponse.LoadFromCache(osfModel.DossierMicen.Environnement,note.ChronoMicen, note.Index);

                        // Attaches the annexes from the cached copy and then calls
                        // UseOriginalDocument on the note.
                        osfModel.FillFrom(getCopieNote, noteaajouter, schema);

                        // Documents must already exist here, because this overload does not create
                        // the collection.
                        osfModel.Documents.Add(noteaajouter);

                    }
                }

            }
        }

        /// <summary>
        /// Rempli les documents de l'OSF à partir du fluxSeance 
        /// </summary>
        public static async Task FillFrom(this OSFModel osfModel, GetFluxSeanceDTO reponseService, ProgressionViewModel progression)
        {
            // A null response does nothing. A response without recueils still has its act flux
            // decompressed and written to disk.
            if (reponseService != null)
            {
                // FluxActeImparfait is BZip2-compressed. The result is still a base64 string,
                // which is both saved and passed on.
                string fluxActeImparfaitBase64 = BZip2Helper.DecompressBase64String(reponseService?.FluxActeImparfait);
                //je l'écrit en local pour le mode hors connexion
                FileUtil.WriteFile(osfModel.UserPathes.FluxSeanceActeImparfaitFilePath, fluxActeImparfaitBase64);

                // The recueils of the participating notaries; the merge below runs only when at
                // least one is present.
                var listeRecuilsNotairesParticipants = reponseService?.FluxRecueils?.ToList();

                if (listeRecuilsNotairesParticipants != null && listeRecuilsNotairesParticipants.Any())
                {

                    osfModel.RecueilsNotairesParticipants = listeRecuilsNotairesParticipants;

                    // These initial values are overwritten by the out parameters of the next call.
                    string getAdaClassementOuGELA = string.Empty;
                    List<string> lesIndexMentionsPrefixes = new List<string>();
                    SchemaEcaase schemaEcaase = osfModel.DossierMicen.ActeASignerArgs.SchemaEcaase;

                    // Returns the act flux with the recueils merged in, and outputs the
                    // classification string and the mention index prefixes that the minute flux
                    // update needs.
                    string fluxActeImparfaitAvecRecueilNPBase64 = osfModel.IncorporeRecueilNPtoActeImparfait(schemaEcaase, fluxActeImparfaitBase64, out getAdaClassementOuGELA, out lesIndexMentionsPrefixes);

                    // Awaited, so the minute flux is complete before this method returns.
                    await osfModel.AjouterActeImparfaitEtRecueilsNPDansFluxMinute(fluxActeImparfaitAvecRecueilNPBase64, lesIndexMentionsPrefixes, getAdaClassementOuGELA, schemaEcaase, progression);
                }
            }
        }

        /// <summary>
        /// Rempli l'OSF depuis le FluxRecueilSeanceDTO
        /// </summary>       
        public static void FillFrom(this OSFModel osfModel, GetFluxRecueilDTO reponseService)
        {
            // A null response leaves the model unchanged. The recueil facade is not created here,
            // so it must already exist on the model.
            if (reponseService == null) return;

            // chargement du flux R.S.
            //init des documents compris dans le flux RPCEN et init certificats compris dans le flux minute
            osfModel.FluxRecueilSignatureNotaireParticipant.FillFromBase64ZippeValue(reponseService.FluxRecueil);
            // Order matters: the flux is decoded, then saved with the user paths, then extracted,
            // and only then are its documents registered.
            osfModel.FluxRecueilSignatureNotaireParticipant.SaveRecueilSignatureToFile(osfModel.UserPathes);
            osfModel.FluxRecueilSignatureNotaireParticipant.ExtraireDocuments(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath);
            osfModel.AddDocuments(osfModel.FluxRecueilSignatureNotaireParticipant?.GetDocuments());
            
            //on complète le recueil à signer
            Certificats certificats = null;
            // The recueil to sign is converted with no certificates, no technical data, no errors
            // and contientLeRecueil false; only the RecueilType comes from the flux.
            bool contientLeRecueil = false;            
            string recueilErrors = null;
            DonneesTechniquesMinute donneesTechniques = null;
            RecueilType recueilTypeCredi = osfModel.FluxRecueilSignatureNotaireParticipant?.GetRecueilSignature();                          
            osfModel.RecueilASigner = OSFModelConverter.ConvertRecueil(osfModel, recueilTypeCredi, certificats, donneesTechniques, contientLeRecueil, recueilErrors);

            // on lit les metadatas des pdf annexes pour chaque document (pour bien propager dans les droits les valeur de securité)
            if (osfModel.DossierMicen.IsActeASigner)
                osfModel.Documents.UpdatePropertyAnnexeLu(osfModel.UserParametres.Logiciel,osfModel.UserPathes.PDFDocumentsPropertiesLocalPath);
        }

        #endregion

        /// <summary>
        /// Chargement de la note a déposer si présence de son argument associé
        /// </summary>
        /// <param name="osfModel"></param>
        /// <param name="noteDepotArgs"></param>
        public static void FillFrom(this OSFModel osfModel, ArgumentsNoteDepot noteDepotArgs)
        {
            if (noteDepotArgs == null) return;

            // Any earlier note facade is replaced. The flux uses the schema from the deposit
            // arguments.
            osfModel.FluxNoteDepot = new FluxNoteDepotFacade(noteDepotArgs.SchemaEcaase);
            osfModel.FluxNoteDepot.FillFromBase64Value(noteDepotArgs.NoteDepotBase64);
            // Extraction runs with true, while the copy-note loader passes false for the same
            // parameter.
            osfModel.FluxNoteDepot.ExtraireDocuments(true, osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath);

            osfModel.AddDocuments(osfModel.FluxNoteDepot?.GetDocuments());
            // Unlike the mention loader, the cartouche is added for every note deposit, after the
            // note documents are registered.
            osfModel.AddCartoucheNote();
        }

        /// <summary>
        ///  Chargement complémentaire de la Copie simple sur papier s'il y a lieu
        /// </summary>        
        /// <param name="copieSimplePapierArgs">copieSimplePapierArgs</param>
        public static void FillFrom(this OSFModel osfModel, ArgumentsCopieSimplePapier copieSimplePapierArgs, ArgumentsGenerationCopie generationCopieArgs)
        {
            // The simple-copy arguments themselves are not read; only the generation options are.
            // generationCopieArgs must be non-null.
            if (osfModel.DossierMicen.TypeProjet != TypeProjetSignature.CopiesSimplesPapier && osfModel.DossierMicen.TypeProjet != TypeProjetSignature.CopiesSimplesElectroniques) return;

            // Only the copy generation view model is set up; no document is added for simple
            // copies.
            osfModel.GenerateCopieWindowViewModel = new GenerateCopieWindowViewModel
            {
                Logiciel = osfModel.UserParametres.Logiciel,
                UITextActionButton = "Copie Simple",
                UITitre = "Générer une copie simple",
                OptionsGenerationCopie = generationCopieArgs.OptionsGenerationCopie
            };
        }

        /// <summary>
        /// Chargement complémentaire de la mention de copie exécutoire s'il y a lieu
        /// </summary>        
        /// <param name="copieExecutoirePapierArgs">copieExecutoirePapierArgs</param>
        public static void FillFrom(this OSFModel osfModel, ArgumentsCopieExecutoirePapier copieExecutoirePapierArgs, ArgumentsGenerationCopie generationCopieArgs)
        {
            // Only executory paper copies continue past this point.
            if (osfModel.DossierMicen.TypeProjet != TypeProjetSignature.CopiesExecutoiresPapier) return;

            // The recipient and the cartouche page number are copied from the arguments into the
            // view model along with the options.
            osfModel.GenerateCopieWindowViewModel = new GenerateCopieWindowViewModel
            {
                Logiciel = osfModel.UserParametres.Logiciel,
                DestinataireCopieExecutoire = copieExecutoirePapierArgs.Destinataire,
                UITextActionButton = "Copie Exécutoire",
                UITitre = "Générer une copie exécutoire",
                OptionsGenerationCopie = generationCopieArgs.OptionsGenerationCopie,
                NumPageCartoucheCopieExecutoire = copieExecutoirePapierArgs.NumPageCartoucheMention
            };

            #region gestion du cas onePDF


            // When the mention is ready to be deposited, the prepared copy is decoded to a file
            // named from the chrono, set as the pre-cartouche path with the complete path cleared,
            // and then stamped. A false result throws ApplicationException, which aborts the whole
            // load.
            if (osfModel.MentionPreteAEtreDeposee)
            {

                var keyDocument = Constantes.KeyImageCorpsCopieExecutoireSansCartouche(osfModel.DossierMicen.ChronoMicen);
                var pathCopieExecutoire = System.IO.Path.Combine(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath, keyDocument);
                Base64Helper.DecodeCorpsDocument(copieExecutoirePapierArgs.CopieExecutoire, pathCopieExecutoire);

                // Both paths are set before AddCartoucheMentionExecutoire is called.
                osfModel.GenerateCopieWindowViewModel.CopiePrepareeCompletePath = null;
                osfModel.GenerateCopieWindowViewModel.CopiePrepareeAvantCartouchePath = pathCopieExecutoire;

                var resultCartouche = osfModel.AddCartoucheMentionExecutoire();
                if (!resultCartouche)
                    throw new System.ApplicationException("L'insertion du cartouche de signature de la copie exécutoire a échoué");

            }
            #endregion

            // The mention and header documents are created only when all four values are present.
            // If any is null, only the view model, and possibly the stamped copy, remain.
            if (copieExecutoirePapierArgs == null) return;
            if (copieExecutoirePapierArgs.MentionDelivranceDocument == null || copieExecutoirePapierArgs.EnteteDocument == null) return;
            if (copieExecutoirePapierArgs.MentionDelivranceTexte == null || copieExecutoirePapierArgs.EnteteTexte == null) return;
            if (osfModel == null) return;
            // Created when missing, so this loader can run before any flux has filled the model.
            if (osfModel.Documents == null)
                osfModel.Documents = new Documents();

            // The mention and the header are each decoded to their own file under keys derived
            // from the chrono, in the originals temp folder.
            var keyCorps = Constantes.KeyImageCorpsMentionDelivranceCopieExecutoire(osfModel.DossierMicen.ChronoMicen);
            var pathCorps = System.IO.Path.Combine(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath, keyCorps);
            Base64Helper.DecodeCorpsDocument(copieExecutoirePapierArgs.MentionDelivranceDocument, pathCorps);


            var keyEntete = Constantes.KeyImageCorpsEnteteCopieExecutoire(osfModel.DossierMicen.ChronoMicen);
            var pathEntete = System.IO.Path.Combine(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath, keyEntete);
            Base64Helper.DecodeCorpsDocument(copieExecutoirePapierArgs.EnteteDocument, pathEntete);

            // IdentifiantFlux is null because these documents come from the arguments and not from
            // a flux.
            MentionCopieExecutoire copieExecutoireSansMentionDelivrance =
                new MentionCopieExecutoire(keyCorps, pathCorps, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, null)
                {
                    Titre = "Mention de délivrance",
                    Descriptif = "Mention de délivrance",
                    IdentifiantFlux = null,
                    Texte = copieExecutoirePapierArgs.MentionDelivranceTexte
                };

            // The header is attached to the mention as MentionEntete instead of being added to
            // Documents, so only one entry appears in the list.
            copieExecutoireSansMentionDelivrance.MentionEntete = new Document(keyEntete, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, DocumentType.MentionEntete, pathEntete, null)
            {
                Titre = "Entête",
                Descriptif = "Entête de la copie exécutoire",
                IdentifiantFlux = null,
                Texte = copieExecutoirePapierArgs.EnteteTexte
            };

            osfModel.Documents.Add(copieExecutoireSansMentionDelivrance);

        }

        /// <summary>
        /// Chargement complémentaire de la copie authentifiée sur papier s'il y a lieu
        /// </summary>        
        /// <param name="copieAuthentiquePapierArgs">copieAuthentiquePapierArgs</param>
        public static void FillFrom(this OSFModel osfModel, ArgumentsCopieAuthentiquePapier copieAuthentiquePapierArgs, ArgumentsGenerationCopie generationCopieArgs)
        {

            // Any missing piece returns before the view model is built, so without a conformity
            // mention no authentic copy view model exists.
            if (osfModel.DossierMicen.TypeProjet != TypeProjetSignature.CopiesAuthentiquesPapier) return;
            if (copieAuthentiquePapierArgs == null) return;
            if (copieAuthentiquePapierArgs.MentionConformiteDocument == null) return;
            if (osfModel == null) return;
            if (osfModel.Documents == null)
                osfModel.Documents = new Documents();

            // The conformity mention is decoded under a chrono-based key and then added as a
            // MentionCopieAuthentique.
            var keyImageCorpsMention = Constantes.KeyImageCorpsMentionConformiteCopieAuthentique(osfModel.DossierMicen.ChronoMicen);
            var pathImageMention = System.IO.Path.Combine(osfModel.UserPathes.ExtractionDocumentsOriginauxTempPath, keyImageCorpsMention);
            Base64Helper.DecodeCorpsDocument(copieAuthentiquePapierArgs.MentionConformiteDocument, pathImageMention);

            osfModel.Documents.Add(new MentionCopieAuthentique(keyImageCorpsMention, pathImageMention, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, null)
            {
                Titre = "Mention de conformité",
                Descriptif = "Mention de conformité",
                IdentifiantFlux = null,
                Texte = copieAuthentiquePapierArgs.MentionConformiteTexte
            });

            // Unlike the executory loader, the view model is built after the document has been
            // added.
            osfModel.GenerateCopieWindowViewModel = new GenerateCopieWindowViewModel
            {
                Logiciel = osfModel.UserParametres.Logiciel,
                UITextActionButton = "Copie Authentique",
                UITitre = "Générer une copie authentique",
                OptionsGenerationCopie = generationCopieArgs.OptionsGenerationCopie
            };
        }

        #region Gestion à distance

        public static void FillFrom(this OSFModel osfModel, LireMetadonneesSeanceSignatureRequestRequestViewModel viewmodel)
        {
            // RecueilsMeta stored here is what the minute loader and ChargerNotaireParticipant
            // apply to Recueils, so it has an effect only if this runs before them.
            osfModel.EtatSeanceSignatureADistance = viewmodel.EtatSeance.Value;
            osfModel.ObjetSeanceADistance = viewmodel.ObjetSeance;
            osfModel.RecueilsMeta = viewmodel.RecueilsMeta;
        }

        /// <summary>
        /// Rebuilds the minute flux from DossierMicen just to read certificates. CertificatsMinute
        /// is replaced only when the flux holds a minute; otherwise it keeps its earlier value.
        /// </summary>
        public static void ExtraireCertificats(this OSFModel osfModel)
        {
            // initialisation du flux minute
            using (var fluxMinuteFacade = FluxMinuteControler.GetFluxMinute(osfModel.DossierMicen))
            {
                if (fluxMinuteFacade != null && fluxMinuteFacade.ContainsMinute())
                {
                    fluxMinuteFacade.ExtraireCertificats();
                    osfModel.CertificatsMinute = fluxMinuteFacade.GetCertificats();
                }
            }
        }
        #endregion
        #region Méthodes privés


        internal static void AddDocuments(this OSFModel osfModel, DocumentsFlux documentsFlux)
        {
            // A null or empty flux list, or a null model, adds nothing.
            if (documentsFlux == null || documentsFlux.Count == 0) return;
            if (null == osfModel) return;
            if (osfModel.Documents == null)
                osfModel.Documents = new Documents();

            // Each flux document goes through one branch by type. Bodies collect their annexes by
            // key prefix: a body keyed "M1" takes an annex "M1_A1" but not "M2_A1".
            foreach (var docFlux in documentsFlux)
            {
                // Both administration bodies and act bodies become MentionPosterieure entries with
                // their AnnexeMention items.
                if (docFlux.DocumentType == DocumentType.CorpsDocumentDAdministration || docFlux.DocumentType == DocumentType.CorpsActe)
                {
                    osfModel.AddDocumentTypeMentionPosterieure(docFlux, documentsFlux.Where(d => d.DocumentType == DocumentType.AnnexeMention && d.KeyDocument.StartsWith(docFlux.KeyDocument)));
                }
                else if (docFlux.DocumentType == DocumentType.Note || docFlux.DocumentType == DocumentType.CorpsNote)
                {
                    // Note and CorpsNote bodies become Note entries with their AnnexeNote items.
                    osfModel.AddDocumentTypeNote(docFlux, documentsFlux.Where(d => d.DocumentType == DocumentType.AnnexeNote && d.KeyDocument.StartsWith(docFlux.KeyDocument)));
                }
                else if (docFlux.DocumentType == DocumentType.Minute)
                {
                    // Only the minute gets a text, taken from TexteCorps when the metadata is
                    // MetadonneesActeDocument; otherwise its text is null.
                    osfModel.Documents.Add(new Document(docFlux.KeyDocument, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, docFlux.DocumentType, docFlux.CheminFichier, docFlux.DonneesTechniques)
                    {
                        Titre = docFlux.Metadonnees.Titre,
                        Descriptif = docFlux.Metadonnees.Descriptif,
                        IdentifiantFlux = docFlux.Metadonnees.Identifiant,
                        Texte = (docFlux.Metadonnees as MetadonneesActeDocument)?.TexteCorps
                    });
                }
                else if (docFlux.DocumentType == DocumentType.AnnexeMention || docFlux.DocumentType == DocumentType.AnnexeNote)
                {
                    // do nothing, les annexes sont traitées avec les mentions posterieures, les notes ou leur contenu
                    continue;
                }
                else
                {
                    // Any other type becomes a plain Document without text. Annexes skipped above
                    // appear only inside a parent, so an annex whose key matches no body is not
                    // added anywhere.
                    osfModel.Documents.Add(new Document(docFlux.KeyDocument, osfModel.UserPathes.ExtractionDocumentsDraftTempPath, docFlux.DocumentType, docFlux.CheminFichier, docFlux.DonneesTechniques)
                    {
                        Titre = docFlux.Metadonnees.Titre,
                        Descriptif = docFlux.Metadonnees.Descriptif,
                        IdentifiantFlux = docFlux.Metadonnees.Identifiant,
                        Texte = null
                    });
                }
            }
        }

        private static void AddDocumentTypeMentionPosterieure(this OSFModel osfModel, DocumentFlux docFluxMention, IEnumerable<DocumentFlux> docFluxAnnexesMention)
        {
            string corpsMentionPrepareeDirectory = osfModel.UserPathes.ExtractionDocumentsDraftTempPath;
            // Titre, Descriptif, Identifiant, NatureMention and Index are read without a null
            // check, so the metadata must be a MetadonneesMentionDocument.
            MetadonneesMentionDocument metadonnees = docFluxMention.Metadonnees as MetadonneesMentionDocument;
            MentionPosterieure mentionPosterieure = new MentionPosterieure(docFluxMention.KeyDocument, docFluxMention.CheminFichier, docFluxMention.DocumentType, corpsMentionPrepareeDirectory, docFluxMention.DonneesTechniques)
            {
                Titre = metadonnees.Titre,
                Descriptif = metadonnees.Descriptif,
                IdentifiantFlux = metadonnees.Identifiant,
                Texte = metadonnees?.TexteCorps,
                Nature = metadonnees.NatureMention,
                IndexMention = metadonnees.Index
            };

            // Where never returns null, so a list is always created, and it is empty when no annex
            // matches.
            if (null != docFluxAnnexesMention)
            {
                mentionPosterieure.Annexes = new List<Document>();
                // Each annex gets the parent mention's DonneesTechniques and no title or
                // description.
                foreach (var annexe in docFluxAnnexesMention)
                    mentionPosterieure.Annexes.Add(new Document(annexe.KeyDocument, corpsMentionPrepareeDirectory, annexe.DocumentType, annexe.CheminFichier, docFluxMention.DonneesTechniques));
            }

            osfModel.Documents.Add(mentionPosterieure);
        }


        private static void AddDocumentTypeNote(this OSFModel osfModel, DocumentFlux docFluxNote, IEnumerable<DocumentFlux> docFluxAnnexesNote)
        {
            string corpsMentionPrepareeDirectory = osfModel.UserPathes.ExtractionDocumentsDraftTempPath;
            // Titre and its neighbours come from the base metadata, but Index is read from the
            // cast, so the metadata must be a MetadonneesNoteDocument.
            MetadonneesNoteDocument metadonnees = docFluxNote.Metadonnees as MetadonneesNoteDocument;
            Note note = new Note(docFluxNote.KeyDocument, docFluxNote.CheminFichier, docFluxNote.DocumentType, corpsMentionPrepareeDirectory, docFluxNote.DonneesTechniques)
            {
                Titre = docFluxNote.Metadonnees.Titre,
                Descriptif = docFluxNote.Metadonnees.Descriptif,
                IdentifiantFlux = docFluxNote.Metadonnees.Identifiant,
                Texte = metadonnees?.TexteCorps,
                Index = metadonnees.Index,
                LibelleNote = (docFluxNote.DonneesTechniques as DonneesTechniquesNote)?.LibelleNote
            };

            AssocierAnnexes(osfModel, note, docFluxAnnexesNote);

            osfModel.Documents.Add(note);
        }

        private static void AssocierAnnexes(this OSFModel osfModel, Note note, IEnumerable<DocumentFlux> docFluxNote)
        {
            string corpsMentionPrepareeDirectory = osfModel.UserPathes.ExtractionDocumentsDraftTempPath;
            // A null sequence leaves the note's Annexes as they were. Otherwise they are replaced
            // by a new list.
            if (null == docFluxNote) return;

            note.Annexes = new List<Document>();
            foreach (var item in docFluxNote)
            {
                // Only AnnexeNote items are kept. Each one keeps its own technical data, title and
                // description.
                if (item.DocumentType == DocumentType.AnnexeNote)
                {
                    Document annexeNote = new Document(item.KeyDocument, corpsMentionPrepareeDirectory, item.DocumentType, item.CheminFichier, item.DonneesTechniques)
                    {
                        Titre = item.Metadonnees.Titre,
                        Descriptif = item.Metadonnees.Descriptif,
                    };
                    note.Annexes.Add(annexeNote);
                }
            }
        }

        /// <summary>
        /// Completes an opened dossier on a deposited deed: its minute comes from the back office when the dossier's
        /// flux did not hold it. Null when done, else the error.
        /// </summary>
        public static Modele.Evenements.OSFErreurArgs ChargerDossierMicen(OSFModel osfModel, ProgressionViewModel progression)
        {
            var dossier = osfModel.DossierMicen;
            // Nothing to do for a deed to sign, a dossier without a chrono, or a model whose Acte
            // is already loaded.
            if (dossier.IsActeASigner || string.IsNullOrEmpty(dossier.ChronoMicen) || osfModel.Acte != null)
                return null;
            // Tries to load the deposited minute through the shared ProjetSignature instance.
            // Success returns null.
            if (ProjetSignature.Instance.LoadMinuteDeposee(osfModel, progression))
                return null;
            // On failure, builds an opening-dossier error carrying both chronos, the
            // MicenServiceFailed code and a message naming the chrono.
            return Modele.Evenements.OSFErreurArgs.OSFError(dossier.ChronoOffice, dossier.ChronoMicen, Evenements.OuvretureDossier, Erreurs.MicenServiceFailed,
                                          "La minute " + dossier.ChronoMicen + " n'a pas pu être chargée depuis le Micen.", true);
        }

        /// <summary>
        /// The participating notaries of a remote deed: the state the remote session gives each one's recueil is set on
        /// the deed's recueils. Null when done.
        /// </summary>
        public static Modele.Evenements.OSFErreurArgs ChargerNotaireParticipant(OSFModel osfModel, ProgressionViewModel progression)
        {
            // Returns null when either list is missing. Unlike the minute loader, it still runs
            // the empty loop when the lists exist but are empty.
            if (osfModel.Recueils == null || osfModel.RecueilsMeta == null)
                return null;
            progression?.Notify("Chargement des recueils des notaires participants...");
            foreach (var recueilMeta in osfModel.RecueilsMeta)
                osfModel.Recueils.SetEtatRecueilByCrpcen(recueilMeta.Crpcen, recueilMeta.Etat);
            return null;
        }

        /// <summary>
        /// Retourne le titre de l'ouverture OSF
        /// </summary>
        /// <param name="osfModel"></param>
        /// <returns></returns>
        public static string GetSplashScreenTitre(this OSFModel osfModel)
        {
            // Falls back in this order: the remote session objet for a remote deed to sign, then
            // Objet, then the Acte title, then the product title. For example, a remote deed with
            // a blank session objet and Objet "Vente" shows "Vente".
            string titre = ProgressionViewModel.ProductTitle;            
            if (osfModel is not null)
            {
                if(osfModel.DossierMicen is not null && osfModel.DossierMicen.IsActeASignerADistance)
                {
                    if(!string.IsNullOrWhiteSpace(osfModel.ObjetSeanceADistance))
                        return osfModel.ObjetSeanceADistance;
                }

                if(!string.IsNullOrWhiteSpace(osfModel.Objet))
                    return osfModel.Objet;

                string titreActe = osfModel.Documents?.Acte?.Titre;
                if(!string.IsNullOrWhiteSpace(titreActe))
                    return titreActe;
            }
            return titre;
        }

        #endregion Méthodes privés
    }
}
