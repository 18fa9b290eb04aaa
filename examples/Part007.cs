/*
 * Drives the office's back-office services from the command line. Run picks a job from the first
 * argument. Each step builds a typed request and sends it with the matching Refs
 * ReponseService.Envoyer under the shared Contexte. It then wraps the reply in its typed response
 * and passes it to Afficher. Afficher prints either the error or a summary and hands the response
 * back, so later steps can reuse values read from earlier replies: the Micen chrono of a deposited
 * act, a session id, or the index of a listed note. The steps within a job therefore run in a
 * fixed order. The exit code is 2 for an unknown job and 1 when the job's key call reports an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Common.Convert;
using Ralbenex.GALRONEX.Common.Zip;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Autres;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.DroitsMicen;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Mention;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Note;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Services.APIRest.Model;
using Ralbenex.GALRONEX.Services.APIRest.Service;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Local = Ralbenex.GALRONEX.Modele.ServicesModel.DTO;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Examples
{
    // The typed requests and responses over the back office's "Minutier" REST services, as the signing service
    // sends them: each job sends its requests to the server of the AdresseServeurMinutier setting (the stand-in
    // stubs/MinutierServeur) and prints what the typed responses read from the replies.
    public static class Part007
    {
        /// <summary>
        /// Every request of every job goes out with this single context, built once. It describes
        /// the calling software as WinNot, SSII code "SSII01", code "WN", version "8.2", with no
        /// base addresses, and targets the Test environment.
        /// </summary>
        private static readonly MinutierContext Contexte =
            new MinutierContext(new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true), Environnement.Test);

        /// <summary>
        /// Each job reads its own arguments by position and throws if a required one is missing.
        /// </summary>
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "actes": // actes <chronoOffice> [flux] : dépôt, état, recherche, déplacement, copie, preuve, attestation
                {
                    // When no flux is given, a minimal act XML carrying the office chrono is
                    // encoded to base 64. For example, chrono "X1" sends the base 64 of <acte
                    // chronoOffice="X1"/>. A given third argument is sent as it stands.
                    string flux = args.Length > 2 ? args[2] : Base64Helper.EncodeString("<acte chronoOffice=\"" + args[1] + "\"/>");
                    // Deposits the act into Micen storage. The request carries the office chrono
                    // and the flux.
                    var depot = Afficher("Depot de l'acte", new SignerActeResponse(Refs.SignerActe.ReponseService.Envoyer(Contexte,
                        new SignerActeRequest(new Local.PostActeClientDTO(args[1], flux, LieuStockage.Micen, null)))),
                        r => "chrono Micen " + r.ChronoMicen);
                    // Every following step addresses the act by the Micen chrono the deposit
                    // returns, so a failed deposit ends the job with 1.
                    if (depot.HasErreur) return 1;
                    string chrono = depot.ChronoMicen;
                    Afficher("Etat", new GetEtatActeResponse(Refs.GetEtatActe.ReponseService.Envoyer(Contexte, new GetEtatActeRequest(chrono))),
                        r => r.EtatMicen + " (" + Ralbenex.GALRONEX.Services.DTO.Extensions.APIRestDTOExtensions.ToEtatMicen(r.EtatMicen) + ")");
                    // Searches by office chrono rather than Micen chrono. A reply without a list
                    // prints an empty line.
                    Afficher("Recherche", new RechercherActeResponse(Refs.RechercherActe.ReponseService.Envoyer(Contexte, new RechercherActeRequest { ChronoOffice = args[1] })),
                        r => string.Join(", ", r.Actes?.Select(a => a.ChronoMicen + " " + a.Libelle + " " + a.Etat) ?? new string[0]));
                    // Moves the deposited act to the Coffre storage level. The later copy, proof
                    // and attestation requests are made after this move.
                    Afficher("Deplacement au coffre", new DeplacerActeResponse(Refs.DeplacerActe.ReponseService.Envoyer(Contexte, new DeplacerActeRequest(chrono, LieuStockage.Coffre))),
                        r => "fait : " + r.ReponseDTO?.Resultat);
                    // The copy is decoded from MinuteBase64, and the cache file path shows where
                    // the response placed its local copy, if it did.
                    Afficher("Copie", new GetCopieActeOuMentionCouranteResponse(Refs.GetCopieActeOuMentionCourante.ReponseService.Envoyer(Contexte, new GetCopieActeOuMentionCouranteRequest(chrono, false, null))),
                        r => Base64Helper.Decode(r.MinuteBase64()) + ", mise en cache " + r.Cache?.FilePath);
                    Afficher("Preuve de depot", new GetPreuveDepotActeOuMentionCouranteResponse(Refs.GetPreuveDepotActeOuMentionCourante.ReponseService.Envoyer(Contexte, new GetPreuveDepotActeOuMentionCouranteRequest { ChronoMicen = chrono })),
                        r => Base64Helper.Decode(r.ReponseDTO.Preuve));
                    Afficher("Attestation", new GetAttestationSignatureActeOuMentionSpecifiqueResponse(Refs.GetAttestationSignatureActeOuMentionSpecifique.ReponseService.Envoyer(Contexte, new GetAttestationSignatureActeOuMentionSpecifiqueRequest { ChronoMicen = chrono })),
                        r => Base64Helper.Decode(r.ReponseDTO.Preuve));
                    // Queries a chrono that was never deposited. The summary is empty, so only an
                    // error reply prints anything beyond the title.
                    Afficher("Etat d'un acte inconnu", new GetEtatActeResponse(Refs.GetEtatActe.ReponseService.Envoyer(Contexte, new GetEtatActeRequest("INCONNU"))), r => "");
                    return 0;
                }
                case "notes": // notes <chronoMicen> <libelle> : note et mention signées, liste, état, copie, preuve
                {
                    // Here the first argument is an existing Micen chrono, and the note and
                    // mention are attached to it.
                    string chrono = args[1];
                    // The note's flux is sent as 001 deposits it (OSFModel.UpdateFluxNoteDepot): base 64, not compressed.
                    string flux = Base64Helper.EncodeString("<note>" + args[2] + "</note>");
                    Afficher("Note signee", new SignerNoteResponse(Refs.SignerNote.ReponseService.Envoyer(Contexte,
                        new SignerNoteRequest(new Local.PostNoteClientDTO { ChronoMicen = chrono, Libelle = args[2], Flux = flux }))), r => "chrono " + r.ReponseDTO?.ChronoMicen);
                    // The mention is posted under index "M1" with the same flux as the note. Its
                    // state is read back under that index at the end of the job.
                    Afficher("Mention signee", new SignerMentionResponse(Refs.SignerMention.ReponseService.Envoyer(Contexte,
                        new SignerMentionRequest(new Local.PostMentionClientDTO { ChronoMicen = chrono, Index = "M1", Flux = flux }))), r => "");
                    // ListeEmpty chooses "aucune" before the list is enumerated.
                    var liste = Afficher("Notes", new GetListeNotesResponse(Refs.GetListeNotes.ReponseService.Envoyer(Contexte, new GetListeNotesRequest(chrono))),
                        r => r.ListeEmpty ? "aucune" : string.Join(", ", r.Liste.Liste.Select(n => n.Index + " " + n.Libelle + " " + n.Etat)));
                    // The last listed note's index drives the state, copy and proof requests. When
                    // the reply holds no list object, the index falls back to "1".
                    string index = liste.Liste?.Liste.Last().Index ?? "1";
                    Afficher("Etat de la note " + index, new GetEtatNoteResponse(Refs.GetEtatNote.ReponseService.Envoyer(Contexte, new GetEtatNoteRequest(chrono, index))), r => r.EtatMicen.ToString());
                    Afficher("Copie de la note", new GetCopieNoteResponse(Refs.GetCopieNote.ReponseService.Envoyer(Contexte, new GetCopieNoteRequest(chrono, index))),
                        r => Base64Helper.Decode(r.NoteBase64()));
                    Afficher("Preuve de depot de la note", new GetAttestationDepotNoteResponse(Refs.GetAttestationDepotNote.ReponseService.Envoyer(Contexte, new GetAttestationDepotNoteRequest(chrono, index))),
                        r => Base64Helper.Decode(r.ReponseDTO.Preuve));
                    Afficher("Etat de la mention M1", new GetEtatMentionResponse(Refs.GetEtatMention.ReponseService.Envoyer(Contexte, new GetEtatMentionRequest(chrono, "M1"))), r => r.EtatMicen.ToString());
                    // The exit code depends only on the listing call. Errors in the other steps
                    // are printed but do not change it.
                    return liste.HasErreur ? 1 : 0;
                }
                case "seance": // seance <objet> <crpcenNp>... : initialiser, démarrer, recueillir, suspendre, réactiver, lister, déposer, supprimer
                {
                    // The session starts with the given subject, the current local time wrapped in
                    // a WCFDateTime, and an empty list of CRPCEN codes.
                    var init = new InitialisationSeance { Objet = args[1], DateInitialisation = new WCFDateTime(DateTime.Now), CrpcenNpListe = new InitialisationSeanceCrpcenNps() };
                    // Each argument after the subject becomes one participant. For example,
                    // "seance Vente 75001 75002" adds two CRPCEN entries.
                    foreach (string crpcen in args.Skip(2)) init.CrpcenNpListe.Ajouter(new InitialisationSeanceCrpcenNp(crpcen));
                    var ouverte = Afficher("Initialisation", new InitialiserSeanceSignatureResponse(Refs.InitialiserSeanceSignatureActeADistance.ReponseService.Envoyer(Contexte,
                        new InitialiserSeanceSignatureRequest(init))), r => "seance " + r.ReponseDTO?.IdSeance);
                    // Without a session id none of the later steps can be addressed, so a failed
                    // initialisation ends the job with 1.
                    if (ouverte.HasErreur) return 1;
                    string id = ouverte.ReponseDTO.IdSeance;
                    // The session state is printed between steps so each transition (started,
                    // collecting, suspended, closed) shows up in order.
                    Etat(id);
                    Afficher("Demarrage", new DemarrerSeanceSignatureResponse(Refs.DemarrerSeanceADistance.ReponseService.Envoyer(Contexte, new DemarrerSeanceSignatureRequest { IdSeance = id })), r => "");
                    // Deposits an incomplete collection of signatures: a base 64 XML flux with a
                    // null second field, addressed by session id.
                    Afficher("Recueil incomplet", new DeposerRecueilSignatureIncompletResponse(Refs.DeposerRecueilSignatureIncompletActeADistance.ReponseService.Envoyer(Contexte,
                        new DeposerRecueilSignatureIncompletRequest(new Local.FluxSeanceDTO(Base64Helper.EncodeString("<recueil/>"), null), id))), r => "");
                    Afficher("Etat du recueil", new GetEtatRecueilActeADistanceResponse(Refs.GetEtatRecueilActeADistance.ReponseService.Envoyer(Contexte, new GetEtatRecueilActeADistanceRequest { IdSeance = id })), r => r.EtatRecueil.ToString());
                    Etat(id);
                    Afficher("Suspension", new SuspendreSeanceSignatureResponse(Refs.SuspendreSeanceSignatureActeADistance.ReponseService.Envoyer(Contexte, new SuspendreSeanceSignatureRequest { IdSeance = id })), r => "");
                    Etat(id);
                    // Sends the suspension a second time on purpose, to show how the server
                    // answers for a session that is already suspended.
                    Afficher("Suspension d'une seance suspendue", new SuspendreSeanceSignatureResponse(Refs.SuspendreSeanceSignatureActeADistance.ReponseService.Envoyer(Contexte, new SuspendreSeanceSignatureRequest { IdSeance = id })), r => "");
                    Afficher("Reactivation", new ReactiverSeanceSignatureResponse(Refs.ReactiverSeanceSignatureActeADistance.ReponseService.Envoyer(Contexte, new ReactiverSeanceSignatureRequest { IdSeance = id })), r => "");
                    // The listing takes a null argument. The reply's DTO array is turned into the
                    // local model by ToListeSeances before being printed.
                    Afficher("Seances", new ListeSeancesSignatureADistanceResponse(Refs.ListeSeancesSignatureADistance.ReponseService.Envoyer(Contexte, new ListeSeancesSignatureADistanceRequest(null))),
                        r => string.Join(", ", r.ReponseDTO.Liste.ToListeSeances().Liste.Select(s => s.SeanceId + " " + s.Objet + " " + s.Etat + " (" + s.OfficeInstrumentaire + ")")));
                    // The complete collection is sent as base 64 XML that is not zipped. The reply
                    // carries the Micen chrono of the resulting act.
                    Afficher("Recueil complet signe et depose", new SignerDeposerRecueilSignatureCompletResponse(Refs.SignerDeposerRecueilSignatureCompletActeADistance.ReponseService.Envoyer(Contexte,
                        new SignerDeposerRecueilSignatureCompletRequest { IdSeance = id, FluxBaseNonZippe = Base64Helper.EncodeString("<acte objet=\"" + args[1] + "\"/>") })),
                        r => "acte " + r.ReponseDTO?.ChronoMicen);
                    Etat(id);
                    // Deletion is attempted after the deposit of the complete collection, when the
                    // session is closed.
                    Afficher("Suppression d'une seance cloturee", new SupprimerSeanceSignatureResponse(Refs.SupprimerSeanceSignatureActeADistance.ReponseService.Envoyer(Contexte, new SupprimerSeanceSignatureRequest { IdSeance = id })), r => "");
                    // Returns 0 whatever the outcome of the steps after initialisation.
                    return 0;
                }
                case "annuaire": // annuaire <codePostalOuDepartement> : annuaire des offices (puis depuis le cache), abonnement de chaque office
                {
                    // The argument is a postal code or a department. A reply without a directory
                    // counts as 0 offices.
                    var annuaire = Afficher("Annuaire " + args[1], new GetAnnuaireOfficesResponse(Refs.GetAnnuaireOffices.ReponseService.Envoyer(Contexte, new GetAnnuaireOfficesRequest(args[1]))),
                        r => (r.Annuaire?.Liste.Count ?? 0) + " office(s), cache valide " + r.Cache?.IsValide);
                    // Walks the returned offices, or nothing when the directory is absent. For
                    // each office it prints counts of notaries, cards and annexes, treating a null
                    // list as 0.
                    foreach (var office in annuaire.Annuaire?.Liste ?? Enumerable.Empty<Ralbenex.GALRONEX.Modele.CommonModel.Annuaire.OfficeNotariale>())
                    {
                        Console.WriteLine($"  {office.OfficeDescription.Crpcen} {office.OfficeDescription.Nom}, {office.OfficeDescription.Cp} {office.OfficeDescription.Ville} : "
                            + $"{office.Notaires?.Liste.Count ?? 0} notaire(s), {office.Cartes?.Liste.Count ?? 0} carte(s), {office.Annexes?.Liste.Count ?? 0} annexe(s)");
                        // Sends one metadata request per office. An office that is not subscribed
                        // shows the subscription state from the reply.
                        Afficher("  Abonnement " + office.OfficeDescription.Crpcen, new LireMetadonneesOfficeResponse(Refs.GetOfficeInformation.ReponseService.Envoyer(Contexte,
                            new LireMetadonneesOfficeRequest(office.OfficeDescription.Crpcen))), r => r.AbonnementOK ? "abonné" : "non abonné (" + r.ReponseDTO?.EtatAbonnement + ")");
                    }
                    // Reads the directory back from the local cache under the same key as the
                    // request just made. A null result prints "absent".
                    var cache = GetAnnuaireOfficesResponse.LoadFromCache(args[1]);
                    Console.WriteLine("Depuis le cache : " + (cache == null ? "absent" : cache.Annuaire?.Liste.Count + " office(s)"));
                    return annuaire.HasErreur ? 1 : 0;
                }
                case "droits": // droits <idSacre> : droits Micen d'un collaborateur (ajout, modification, lecture, suppression) et diagnostic
                {
                    string id = args[1];
                    // Grants minute retrieval at the Archive level to the collaborator identified
                    // by the argument.
                    Afficher("Ajout du droit de recuperation (archive)", new AjouterDroitCollaborateurResponse(Refs.AjouterDroitCollaborateur.ReponseService.Envoyer(Contexte,
                        new AjouterDroitCollaborateurRequest(id, DroitMicenFonction.RecuperationMinute, LieuStockage.Archive))), r => "");
                    // The modification carries a full set of two rights: note signature at the
                    // Coffre level and signature collection at the Archive level.
                    var droits = new Local.UtilisateurSacreSetDroitsDTO
                    {
                        IdCollaborateur = id, Nom = "Clerc", Prenom = "Paul", TypeUtilisateur = MembreOfficeType.Collaborateur,
                        Droits = new List<Local.SetDroitDTO>
                        {
                            new Local.SetDroitDTO { Fonction = DroitMicenFonction.SignatureNoteInformation, Niveau = LieuStockage.Coffre, Autorisation = true },
                            new Local.SetDroitDTO { Fonction = DroitMicenFonction.RecueilSignature, Niveau = LieuStockage.Archive, Autorisation = true },
                        },
                    };
                    Afficher("Modification", new ModifierDroitsCollaborateurResponse(Refs.ModifierDroitsCollaborateur.ReponseService.Envoyer(Contexte, new ModifierDroitsCollaborateurRequest(droits))), r => "");
                    // Removes the signature-collection right at the Archive level that the
                    // modification had just granted, so the read-back shows the effect of all
                    // three changes.
                    Afficher("Suppression du droit de recueil (archive)", new SupprimerDroitCollaborateurResponse(Refs.SupprimerDroitCollaborateur.ReponseService.Envoyer(Contexte,
                        new SupprimerDroitCollaborateurRequest(id, DroitMicenFonction.RecueilSignature, LieuStockage.Archive))), r => "");
                    var lus = Afficher("Droits de " + id, new GetDroitsCollaborateurResponse(Refs.GetDroitsCollaborateur.ReponseService.Envoyer(Contexte, new GetDroitsCollaborateurRequest(id))),
                        r => string.Join(", ", r.ReponseDTO.Droits.Select(d => d.Fonction + "/" + d.Niveau)));
                    // The three booleans are computed by the response from the rights it read, one
                    // per function and storage level.
                    Console.WriteLine("  Recuperation archive : " + lus.DroitRecuperationsArchive + ", note coffre : " + lus.DroitSignatureNoteInformationCoffre + ", recueil archive : " + lus.DroitRecueilSignaturesArchive);
                    // A static lookup in the cached rights by environment, collaborator, level and
                    // function. It does not send a request.
                    Console.WriteLine("  Autorisation en cache (note, coffre) : " + GetDroitsCollaborateurResponse.GetCacheAutorisation(Environnement.Test, id, LieuStockage.Coffre, DroitMicenFonction.SignatureNoteInformation, null));
                    // Runs a deep diagnostic. The printed cache flag is read afterwards from the
                    // static cache for the same environment and depth.
                    Afficher("Diagnostic", new DiagnostiquerResponse(Refs.Diagnostiquer.ReponseService.Envoyer(Contexte, new DiagnostiquerRequest(DiagnosticEtendue.Profond))),
                        r => "OK " + r.DiagnostiqueOK + ", version " + r.ReponseDTO?.Version + ", en cache " + DiagnostiquerResponse.GetCacheDiagnosticOK(Environnement.Test, DiagnosticEtendue.Profond));
                    return lus.HasErreur ? 1 : 0;
                }
                // Works without the server. It converts local DTOs to REST DTOs and prints the
                // JSON they would send, then parses literal JSON replies into local models.
                case "convertir": // convertir <chronoOffice> <idSacre> : DTO locaux vers DTO REST (JSON envoyé), réponses REST vers modèles locaux
                {
                    // ToAPIRestValue takes the shared context in addition to the local act DTO,
                    // here one stored at the MinuteLocal level.
                    var acte = new Local.PostActeClientDTO(args[1], Base64Helper.EncodeString("<acte/>"), LieuStockage.MinuteLocal, null).ToAPIRestValue(Contexte);
                    // Serialises with the same JSON settings the service layer uses, so the output
                    // matches what would be sent.
                    Console.WriteLine("PostActeClient  -> " + JsonConvert.SerializeObject(acte, ReponseServiceGenerique.JsonSettings));
                    var droits = new Local.UtilisateurSacreDroitsDTO
                    {
                        Crpcen = "75001", IdCollaborateur = args[2], Nom = "Clerc", Prenom = "Paul", TypeUtilisateur = MembreOfficeType.Collaborateur,
                        Droits = new List<Local.DroitDTO> { new Local.DroitDTO { Fonction = DroitMicenFonction.RecuperationMinute, Niveau = LieuStockage.Archive } },
                    }.ToAPIRestValue();
                    Console.WriteLine("Droits          -> " + JsonConvert.SerializeObject(droits, ReponseServiceGenerique.JsonSettings));
                    // Parses a one-note reply with the service's JSON settings, then maps the DTOs
                    // to the local notes model with ToListeNotes.
                    var notes = JsonConvert.DeserializeObject<GetListeNoteDTO[]>("[{\"ChronoMicen\":\"M-1\",\"Index\":\"1\",\"Libelle\":\"Frais\",\"Etat\":\"Securise\"}]", ReponseServiceGenerique.JsonSettings).ToListeNotes();
                    Console.WriteLine("Notes           <- " + string.Join(", ", notes.Liste.Select(n => n.Index + " " + n.Libelle + " " + n.Etat)));
                    // Same path for sessions. Only the date part of the closing time is printed.
                    var seances = JsonConvert.DeserializeObject<SeanceBaseDTO[]>("[{\"SeanceId\":\"S1\",\"Etat\":\"ClotureAutomatique\",\"Objet\":\"Vente\",\"DateCloture\":\"2026-01-02T03:04:05\"}]", ReponseServiceGenerique.JsonSettings).ToListeSeances();
                    Console.WriteLine("Seances         <- " + string.Join(", ", seances.Liste.Select(x => x.SeanceId + " " + x.Etat + " clôturée le " + x.DateCloture.Date)));
                    return 0;
                }
                default:
                    // The default branch also shows which server address the requests would be
                    // sent to.
                    Console.WriteLine("jobs: actes, notes, seance, annuaire, droits, convertir (serveur : " + ParametresServeur.AdresseBase + ")");
                    return 2;
            }
        }

        /// <summary>
        /// Prints both the session state read by the response and the nested state carried in the
        /// reply DTO, either of which may be absent.
        /// </summary>
        private static void Etat(string id) =>
            Afficher("Etat de la seance", new GetEtatSeanceSignatureResponse(Refs.GetEtatSeanceADistance.ReponseService.Envoyer(Contexte, new GetEtatSeanceSignatureRequest { IdSeance = id })),
                r => r.EtatSeance + ", acte " + r.ReponseDTO?.EtatSeance?.EtatSeance);

        /// <summary>
        /// The summary delegate runs only when the response reports no error. This is why delegates
        /// that read ReponseDTO.Preuve without a null check are reached only on success. On error,
        /// the technical and business messages are printed back to back.
        /// </summary>
        private static T Afficher<T>(string titre, T reponse, Func<T, string> resultat) where T : ParameterResponse
        {
            if (reponse.HasErreur)
                Console.WriteLine($"{titre} : ERREUR {reponse.ErreurTechnique}{reponse.ErreurMetier}");
            else
                Console.WriteLine($"{titre} : {resultat(reponse)}");
            // Returns the same response so callers can test HasErreur and read values from it for
            // the next request.
            return reponse;
        }
    }
}
