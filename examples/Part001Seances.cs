/*
 * Runs one back-office job per command-line verb against the shared ProjetSignature instance. Each
 * job builds a view model, hands it to a ProjetSignature method or a controller, blocks on the
 * returned task and reports through Resultat, whose 0 or 1 becomes the exit code. Hote wires the
 * instance once: it sets the French culture, runs raised service requests synchronously, prints
 * messages, answers key re-read requests and fills the session chooser. Jobs that need a host
 * window attach a handler just before their call and detach it after. The chooser reads
 * _etatChoisi and _participant, which the choisir job sets before asking.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Controler;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;

namespace Examples
{
    // 001 as the OSF drives it: back-office queries, remote signing sessions and housekeeping through ProjetSignature.Instance
    // and its controllers, against the back office of the AdresseServeurMinutier setting (stubs/MinutierServeur). The
    // example does the host's part: it runs the back-office requests ProjetSignature hands it, reads the REAL key the
    // session steps ask for (the OpenTrust stand-in: OPENTRUST_CARD) and picks the session in the chooser.
    public static partial class Part001
    {
        // The drafting software calling the OSF, with its callback address (which these jobs do not call).
        private static readonly Logiciel LogicielOSF = new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", "http://127.0.0.1:9003/ServicesLRA/", null, true);
        /// <summary>
        /// Shared by every job. The anticiper job writes DateDerniereMAJDroitsMicen on it, so that
        /// value stays set for any later call in the same process.
        /// </summary>
        private static readonly UserParametres Utilisateur = new UserParametres(LogicielOSF, null);
        /// <summary>
        /// Every request uses this environment except the cle job, which asks for Production.
        /// </summary>
        private const Environnement Env = Environnement.Test;
        /// <summary>
        /// Set on the first Hote call so the handlers are attached once. Without it, a second call
        /// would subscribe them again, and each service request would then execute twice.
        /// </summary>
        private static bool _hote;
        /// <summary>
        /// Read by the chooser handler at the moment it runs. The choisir job may overwrite it, and
        /// the new value then persists for the rest of the process.
        /// </summary>
        private static EtatSeanceSignatureADistance _etatChoisi = EtatSeanceSignatureADistance.EnSignature;
        /// <summary>
        /// Makes the chooser list other offices' sessions instead of the key office's. The choisir
        /// job resets it on every call.
        /// </summary>
        private static bool _participant;

        /// <summary>
        /// Returns the singleton and wires its host events on the first call only; later calls
        /// return the same instance untouched.
        /// </summary>
        public static ProjetSignature Hote()
        {
            var ps = ProjetSignature.Instance;
            if (_hote) return ps;
            _hote = true;
            // The OSF runs on French desktops: the back office's dates (dd/MM/yyyy) are read in that culture.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            // Blocks until the service action completes, so the method that raised the request
            // sees its result when the handler returns. Senders that are not
            // ServiceRequestViewModelBase are skipped by the null-conditional.
            ps.OnServiceRequestView += (s, e) => (s as ServiceRequestViewModelBase)?.ExecuteServiceAction().GetAwaiter().GetResult();
            ps.OnMessageView += (s, e) => Console.WriteLine("Message : " + (s as MessageViewModel)?.Message);
            ps.OnRelireCleRealAttendue += (s, e) =>
            {
                // The key is read again on each request so the check reflects whatever card is in
                // the reader now.
                var vm = (RelireCleAttendueViewModel)s;
                CleRealManager.Instance.LireCleReal();
                // A null CrpcenAttendu accepts a key from any office. Otherwise the key must be
                // readable and its office must equal the expected one.
                vm.Success = CleRealManager.Instance.CleRealPresente && (vm.CrpcenAttendu == null || CleRealManager.Instance.Crpcen == vm.CrpcenAttendu);
                // An unreadable key takes precedence and reports the reader's last error. A
                // readable key from another office reports both the expected and the read office
                // numbers.
                vm.DescriptionEchec = vm.Success ? null : !CleRealManager.Instance.CleRealPresente
                    ? "Clé REAL illisible : " + CleRealManager.Instance.LastErreur : $"Une clé de l'office {vm.CrpcenAttendu} est attendue (clé lue : office {CleRealManager.Instance.Crpcen})";
            };
            // The session chooser: the sessions of the connected key's office (or, for a participant notary, of the other
            // offices) in the state asked for, the first one selected.
            ps.OnChoisirSeanceADistance += (s, e) =>
            {
                var choix = (ChoisirSeanceADistanceViewModel)s;
                // Re-reads the key so CurrentCrpcen is the office connected when the chooser
                // opens.
                CleRealManager.Instance.LireCleReal();
                using (var vm = new SeancesSignatureADistanceViewModel(choix.UserParametres, choix.Environnement)
                       { CurrentCrpcen = CleRealManager.Instance.Crpcen, FiltreEtatSeance = _etatChoisi, IsFiltreNotaireParticipant = _participant })
                {
                    // Loads the sessions matching the filters set in the initializer, then takes
                    // the first filtered one.
                    vm.GetListeSeancesByEtatAsync().GetAwaiter().GetResult();
                    var seance = vm.SeancesSignatureADistanceFiltrees?.FirstOrDefault();
                    // With no matching session, ErreurMessage is set and SeanceSelectionnee stays
                    // unset, which the choisir job reports as a failure.
                    if (seance == null) { choix.ErreurMessage = $"Aucune séance {_etatChoisi.GetDescription()} à choisir pour l'office {vm.CurrentCrpcen}."; return; }
                    vm.SelectionnerSeance(seance);
                    // Copied out before the using block disposes the list view model.
                    choix.SeanceSelectionnee = vm.SeanceSelectionnee;
                }
            };
            return ps;
        }

        /// <summary>
        /// Only non-empty Message changes are echoed, indented under the job's output; other
        /// property changes are ignored.
        /// </summary>
        private static ProgressionViewModel Progression()
        {
            var progression = new ProgressionViewModel();
            progression.PropertyChanged += (s, e) => { if (e.PropertyName == "Message" && !string.IsNullOrEmpty(progression.Message)) Console.WriteLine("  " + progression.Message); };
            return progression;
        }

        /// <summary>
        /// Prints the detail on success and "ERREUR" plus the error otherwise. The 0 or 1 it
        /// returns lets callers OR several steps together, for example 0 | 1 | 0 gives 1.
        /// </summary>
        private static int Resultat(string titre, bool succes, string detail, string erreur)
        {
            Console.WriteLine(titre + " : " + (succes ? detail : "ERREUR " + erreur));
            return succes ? 0 : 1;
        }

        /// <summary>
        /// A null string passes through as null. Anything else is Base64-decoded and read as UTF-8;
        /// invalid Base64 makes Convert throw a FormatException.
        /// </summary>
        private static string Texte(string base64) => base64 == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(base64));

        /// <summary>
        /// Dispatches on args[0]. A job given fewer arguments than it indexes throws
        /// IndexOutOfRangeException. A verb that matches no case falls out of the switch to the
        /// usage line and returns 2.
        /// </summary>
        private static int Seances(string[] args)
        {
            var ps = Hote();
            // No arguments maps to the empty string, which matches no case.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "annuaire": // annuaire <département> [nom] [crpcen] [notaires|collaborateurs]: the office directory, then the member picker
                {
                    var annuaire = new GetAnnuaireOfficesViewModel(args[1]);
                    // Loading completes through OnLoadAnnuaireDone rather than a task, so this
                    // event lets the job wait for it.
                    var charge = new System.Threading.ManualResetEventSlim();
                    annuaire.OnLoadAnnuaireDone += (s, e) => charge.Set();
                    if (annuaire.LoadAnnuaireCommand.CanExecute(annuaire)) annuaire.LoadAnnuaireCommand.Execute(annuaire);
                    // Waits at most 30 seconds. A timeout or a failed load is reported with the
                    // view model's message, or "pas de réponse" when it has none.
                    if (!charge.Wait(30000) || !annuaire.Success)
                        return Resultat("Annuaire", false, null, annuaire.ErreurMessage ?? "pas de réponse");
                    // A fifth argument of "notaires" selects NotaireOffice, and any other value
                    // selects CoordinateurOffice. Without a fifth argument the type stays null.
                    MembreOfficeType? type = args.Length > 4 ? (args[4] == "notaires" ? MembreOfficeType.NotaireOffice : MembreOfficeType.CoordinateurOffice) : (MembreOfficeType?)null;
                    var vm = new SelectMembreOfficeViewModel(type, args.Length > 3 ? args[3] : null, null, null, args[1], args.Length > 2 ? args[2] : null, false, true);
                    // The host's picker shows the cards of the directory just loaded.
                    EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> picker = (s, e) => ((SelectMembreOfficeViewModel)s).CartesOffices = annuaire.CartesOffices;
                    // Attached only around SelectMembreOffice so the picker sees this job's
                    // directory and no later job inherits the handler.
                    ps.OnSelectMembreOffice += picker;
                    ps.SelectMembreOffice(vm).GetAwaiter().GetResult();
                    ps.OnSelectMembreOffice -= picker;
                    Console.WriteLine($"{vm.TitreView} : {vm.NbSelection} carte(s) sur {vm.NbCartesTotales}");
                    foreach (var carte in vm.DataSourceFiltree)
                        Console.WriteLine($"  {carte.CarteDescription.Nom} {carte.CarteDescription.Prenom} ({(carte.CarteDescription.IsCarteNotaire ? "notaire" : "collaborateur")}, {carte.CarteDescription.IdSacre}) - {carte.OfficeDescription.Crpcen} {carte.OfficeDescription.Nom}, {carte.OfficeDescription.Ville}");
                    return 0;
                }
                case "cle": // cle: the REAL key connected to the card reader
                {
                    var vm = new GetCleRealConnecteeViewModel(Environnement.Production);
                    // Runs the read command only when it can execute; otherwise the view model
                    // keeps whatever state the read left.
                    EventHandler lire = (s, e) => { var commande = ((GetCleRealConnecteeViewModel)s).LireCleConnecteeCommand; if (commande.CanExecute(s)) commande.Execute(s); };
                    ps.OnGetCleRealConnectee += lire;
                    ps.GetCleRealConnecteeAsync(vm).GetAwaiter().GetResult();
                    ps.OnGetCleRealConnectee -= lire;
                    // Success is nullable, so a null counts as a failure here.
                    return Resultat(vm.Title, vm.Success == true, $"{vm.NomDetenteur}, n° {vm.IdSacre}, CRPCEN {vm.Crpcen}, rôle {vm.Role}", vm.ErreurMessage);
                }
                case "droits": // droits <idSacre> [6 droits 0/1: récupération, note, recueil sur l'archive, puis sur le coffre]: rights administration
                {
                    // A one-card list built from the given identifier; the window handler selects
                    // that card as Liste[0].
                    var cartes = new CartesLRA();
                    cartes.Ajouter(new CarteLRA { IdSacre = args[1] });
                    var vm = new AdministrerDroitsMicenViewModel(cartes, Utilisateur, Env);
                    // The host's window: the collaborator's card selected, his rights read, changed and saved when asked.
                    EventHandler fenetre = (s, e) =>
                    {
                        var droits = (AdministrerDroitsMicenViewModel)s;
                        droits.SetSelectedCarteLRA(droits.CartesLRA.Liste[0]);
                        Console.WriteLine("Droits lus : " + Droits(droits));
                        // More than seven arguments means all six flags args[2] to args[7] are
                        // present. With fewer, the rights are only read.
                        if (args.Length > 7)
                        {
                            // Only "1" means true. For example, "droits X 1 0 1 0 0 1" grants
                            // archive retrieval and archive collection plus vault collection, and
                            // revokes the other three.
                            var d = args.Skip(2).Take(6).Select(x => x == "1").ToArray();
                            droits.DroitRecuperationsArchive = d[0]; droits.DroitSignatureNoteInformationArchive = d[1]; droits.DroitRecueilSignaturesArchive = d[2];
                            droits.DroitRecuperationsCoffre = d[3]; droits.DroitSignatureNoteInformationCoffre = d[4]; droits.DroitRecueilSignaturesCoffre = d[5];
                            if (droits.ModifierDroitsMicenCommand.CanExecute(droits)) droits.ModifierDroitsMicenCommand.Execute(droits);
                            Console.WriteLine("Droits enregistrés : " + Droits(droits));
                        }
                    };
                    ps.OnAdministrerDroitsMicen += fenetre;
                    ps.AdministrerDroitsMicenAsync(vm).GetAwaiter().GetResult();
                    ps.OnAdministrerDroitsMicen -= fenetre;
                    // Exit code 0 needs both visible rights and a successful call.
                    return vm.DroitsVisible && vm.Success ? 0 : 1;
                }
                case "etat": // etat <chronoMicen>: the deed's state in the back office
                {
                    var vm = new GetEtatActeViewModel(null, args[1], Utilisateur, Env);
                    // The controller is disposed as soon as the query returns; the result stays on
                    // the view model.
                    using (var c = new GetEtatActeController(ps, vm, Progression(), false)) c.GetEtatActe().GetAwaiter().GetResult();
                    return Resultat("Etat de l'acte " + args[1], vm.Success, vm.EtatMicen + " (" + vm.EtatMicen.GetDescription() + ")", vm.ErreurMessage);
                }
                case "recherche": // recherche <chronoOffice>: the deed deposited for an office's chrono
                {
                    var vm = new SearchActeViewModel(args[1], Utilisateur, Env);
                    using (var c = new SearchActeController(ps, vm, Progression(), false)) c.SearchActe().GetAwaiter().GetResult();
                    return Resultat("Recherche " + args[1], vm.Success, $"{vm.ChronoMicen} « {vm.Libelle} » signé le {vm.DateSignature:d}, déposé le {vm.DateDepot:g}", vm.ErreurMessage);
                }
                case "chrono": // chrono <chronoOffice>: the Micen chrono of an office's deed
                {
                    var vm = new GetChronoMicenViewModel(args[1], Utilisateur, Env);
                    using (var c = new GetChronoMicenController(ps, vm, Progression(), false)) c.GetChronoMicen().GetAwaiter().GetResult();
                    // A null signing date prints as an empty string inside the parentheses.
                    return Resultat("Chrono Micen de " + args[1], vm.Success, vm.ChronoMicen + " (signé le " + vm.DateSignature?.ToString("d") + ")", vm.ErreurMessage);
                }
                case "liste-notes": // liste-notes <chronoMicen>: the notes deposited with a deed
                {
                    var vm = new GetListeNotesViewModel(null, args[1], Utilisateur, Env);
                    ps.GetListeNotes(vm).GetAwaiter().GetResult();
                    return Resultat("Notes de " + args[1], vm.Success,
                        string.Join(", ", vm.Liste?.Liste.Select(n => $"{n.Index} « {n.Libelle} » {n.Etat}") ?? new string[0]), vm.ErreurMessage);
                }
                case "preuves": // preuves <chronoMicen> [indexNote] [indexMention]: the proofs of deposit
                case "attestations": // attestations <chronoMicen> [indexNote] [indexMention]: the signing attestations
                {
                    // One block serves both verbs; this flag picks the proof calls or the
                    // attestation calls at each level.
                    bool preuves = args[0] == "preuves";
                    // Each result is ORed in, so every requested level still runs after a failure
                    // and the job returns 1 if any failed.
                    int code = 0;
                    if (preuves)
                    {
                        var acte = new GetPreuveDepotActeViewModel(null, args[1], Utilisateur, Env);
                        ps.GetPreuveDepotActeAsync(acte).GetAwaiter().GetResult();
                        code |= Resultat("Preuve de dépôt de l'acte", acte.Success, Texte(acte.PreuveDepot), acte.ErreurMessage);
                    }
                    else
                    {
                        var acte = new GetAttestationSignatureActeViewModel(null, args[1], Utilisateur, Env);
                        ps.GetAttestationSignatureActeAsync(acte).GetAwaiter().GetResult();
                        code |= Resultat("Attestation de signature de l'acte", acte.Success, Texte(acte.Attestation), acte.ErreurMessage);
                    }
                    // args[2] is a note index and args[3] a mention index. Asking for a mention
                    // therefore requires a note index first.
                    if (args.Length > 2)
                    {
                        if (preuves)
                        {
                            var note = new GetPreuveDepotNoteViewModel(null, args[1], args[2], Utilisateur, Env);
                            ps.GetPreuveDepotNoteAsync(note).GetAwaiter().GetResult();
                            code |= Resultat("Preuve de dépôt de la note " + args[2], note.Success, Texte(note.Attestation), note.ErreurMessage);
                        }
                        else
                        {
                            var note = new GetAttestationSignatureNoteViewModel(null, args[1], args[2], Utilisateur, Env);
                            ps.GetAttestationSignatureNoteAsync(note).GetAwaiter().GetResult();
                            code |= Resultat("Attestation de signature de la note " + args[2], note.Success, Texte(note.Attestation), note.ErreurMessage);
                        }
                    }
                    if (args.Length > 3)
                    {
                        if (preuves)
                        {
                            var mention = new GetPreuveDepotMentionViewModel(null, args[1], args[3], Utilisateur, Env);
                            ps.GetPreuveDepotMentionAsync(mention).GetAwaiter().GetResult();
                            code |= Resultat("Preuve de dépôt de la mention " + args[3], mention.Success, Texte(mention.PreuveDepot), mention.ErreurMessage);
                        }
                        else
                        {
                            var mention = new GetAttestationSignatureMentionViewModel(null, args[1], args[3], Utilisateur, Env);
                            ps.GetAttestationSignatureMention(mention).GetAwaiter().GetResult();
                            code |= Resultat("Attestation de signature de la mention " + args[3], mention.Success, Texte(mention.Attestation), mention.ErreurMessage);
                        }
                    }
                    return code;
                }
                case "seance": // seance <objet> <crpcenInstrumentaire> [crpcenParticipant ...]: a remote session initialised, started, suspended and resumed
                {
                    // The session list receives every office from args[2] on, so the instrumenting
                    // office is its first entry.
                    var init = new InitialisationSeance { Objet = args[1], DateInitialisation = new WCFDateTime(DateTime.Now), CrpcenNpListe = new InitialisationSeanceCrpcenNps() };
                    foreach (string crpcen in args.Skip(2)) init.CrpcenNpListe.Ajouter(new InitialisationSeanceCrpcenNp(crpcen));
                    var initialiser = new InitialiserSeanceADistanceViewModel(args[2], null, Utilisateur, Env, init);
                    ps.InitialiserSeanceADistanceAsync(initialiser).GetAwaiter().GetResult();
                    // Initialisation failure stops the job, since each later step needs IdSeance.
                    if (Resultat("Initialisation", initialiser.Success, "séance " + initialiser.IdSeance, initialiser.ErreurMessage) != 0) return 1;
                    string id = initialiser.IdSeance;
                    int code = EtatSeance(ps, id);
                    var demarrer = new DemarrerSeanceADistanceViewModel(Utilisateur, Env, id, null, args[2]);
                    ps.DemarrerSeanceADistanceAsync(demarrer).GetAwaiter().GetResult();
                    // The bitwise | makes the state query run even when the step itself failed,
                    // and both results reach the exit code.
                    code |= Resultat("Démarrage", demarrer.Success, "fait", demarrer.ErreurMessage) | EtatSeance(ps, id);
                    var suspendre = new SuspendreSeanceADistanceViewModel(Utilisateur, Env, id, null, args[2]);
                    ps.SuspendreSeanceADistanceAsync(suspendre).GetAwaiter().GetResult();
                    code |= Resultat("Suspension", suspendre.Success, "faite", suspendre.ErreurMessage) | EtatSeance(ps, id);
                    var reactiver = new ReactiverSeanceADistanceViewModel(Utilisateur, Env, id, null, args[2]);
                    ps.ReactiverSeanceADistanceAsync(reactiver).GetAwaiter().GetResult();
                    return code | Resultat("Réactivation", reactiver.Success, "faite", reactiver.ErreurMessage) | EtatSeance(ps, id);
                }
                case "supprimer": // supprimer <idSéance> <crpcenInstrumentaire>: deletes a remote session
                {
                    var supprimer = new SupprimerSeanceADistanceViewModel(Utilisateur, Env, args[1], null, args[2]);
                    ps.SupprimerSeanceADistanceAsync(supprimer).GetAwaiter().GetResult();
                    // The state is queried after deletion whatever the outcome, and its result is
                    // ORed into the exit code.
                    return Resultat("Suppression", supprimer.Success, "faite", supprimer.ErreurMessage) | EtatSeance(ps, args[1]);
                }
                case "seances": // seances [état]: the remote sessions, all or in one state
                {
                    // Without a state argument Etat returns null and the list is not filtered by
                    // state.
                    var vm = new ListeSeancesSignatureADistanceViewModel(Utilisateur, Env, Etat(args));
                    ps.ListeSeancesSignatureADistanceAsync(vm).GetAwaiter().GetResult();
                    // A null list counts as 0 sessions.
                    int code = Resultat("Séances", vm.Success, (vm.ListeSeances?.Liste.Count ?? 0) + " séance(s)", vm.ErreurMessage);
                    foreach (var s in vm.ListeSeances?.Liste ?? Enumerable.Empty<ListeSeancesSignatureADistanceItem>())
                        Console.WriteLine($"  {s.SeanceId} « {s.Objet} » {s.Etat.GetDescription()} - office {s.CrpcenOfficeInstrumentaire} {s.OfficeInstrumentaire}");
                    return code;
                }
                case "choisir": // choisir [état] [participant]: the session picked in the host's chooser (default: ouvertes à la signature, of the key's office)
                {
                    // Enum.Parse is case-sensitive and throws ArgumentException on an unknown
                    // name. The parsed state stays in the static field for later chooser calls in
                    // the process.
                    if (args.Length > 1) _etatChoisi = (EtatSeanceSignatureADistance)Enum.Parse(typeof(EtatSeanceSignatureADistance), args[1]);
                    // Only the literal "participant" turns the participant filter on.
                    _participant = args.Length > 2 && args[2] == "participant";
                    var vm = new ChoisirSeanceADistanceViewModel(Utilisateur, Env);
                    ps.ChoisirSeanceADistanceAsync(vm).GetAwaiter().GetResult();
                    return Resultat("Séance choisie", vm.Success && vm.SeanceSelectionnee != null, $"{vm.SeanceSelectionnee?.SeanceId} « {vm.SeanceSelectionnee?.Objet} » {vm.SeanceSelectionnee?.Etat.GetDescription()}", vm.ErreurMessage ?? "aucune séance choisie");
                }
                case "purge": // purge: the local database, the temporary folders and the minutes cache
                {
                    var progression = Progression();
                    string temp = Ralbenex.GALRONEX.Common.IO.RalbenexPath.LocalTempPath;
                    string cache = Ralbenex.GALRONEX.Services.DTO.CacheControllers.CacheControllerBase.DefaultCacheDirectory;
                    // Counts files recursively. A missing folder counts as 0 instead of throwing.
                    Func<string, int> fichiers = d => System.IO.Directory.Exists(d) ? System.IO.Directory.GetFiles(d, "*", System.IO.SearchOption.AllDirectories).Length : 0;
                    Action<string> etat = quand => Console.WriteLine($"{quand} : base locale {Ralbenex.GALRONEX.LocalDatabase.Data.ActesMicen.LoadAll().Count} acte(s), "
                                                                     + $"{fichiers(temp)} fichier(s) temporaire(s) ({temp}), {fichiers(cache)} fichier(s) en cache ({cache})");
                    // The same counts are printed before and after, so the effect of the three
                    // purges below can be compared.
                    etat("Avant la purge");
                    // Three purges run in sequence: the controller's purge, then the instance's
                    // PurgeLocalDatabase, then the minutes cache. The view model and controller
                    // are disposed before the second purge.
                    using (var vm = new PurgeLocalDatabaseViewModel(Utilisateur, Env))
                    using (var c = new PurgeLocalDatabaseController(ps, vm, progression, false))
                        c.Purge().GetAwaiter().GetResult();
                    ps.PurgeLocalDatabase(progression, Utilisateur, Env).GetAwaiter().GetResult();
                    ps.PurgeMinutesCache();
                    etat("Après la purge");
                    // Returns 0 whatever the purges did; only the before and after counts show
                    // their effect.
                    return 0;
                }
                case "anticiper": // anticiper <chronoMicen> [Micen|Coffre]: asks the back office to prepare a minute's download
                {
                    // Micen is the default place. Any given name must match a LieuStockage member
                    // exactly.
                    var lieu = args.Length > 2 ? (LieuStockage)Enum.Parse(typeof(LieuStockage), args[2]) : LieuStockage.Micen;
                    Utilisateur.DateDerniereMAJDroitsMicen = new WCFDateTime(DateTime.Now);
                    CleRealManager.Instance.LireCleReal();
                    // The outcome arrives through OnServiceRequestView rather than the returned
                    // task, which is never awaited.
                    var fait = new TaskCompletionSource<bool>();
                    EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> suivi = (s, e) =>
                    {
                        // Delegates run in subscription order, and Hote attached its executing
                        // handler first, so r.Success is already set here. TrySetResult ignores
                        // any later raise.
                        if (s is Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen.AnticiperTelechargementMinuteRequestViewModel r) fait.TrySetResult(r.Success);
                    };
                    ps.OnServiceRequestView += suivi;
                    ps.AnticiperTelechargementMinuteAsync(Progression(), new AnticiperTelechargementMinuteViewModel(null, args[1], Utilisateur, Env, lieu));
                    // Waits 10 seconds. The && short-circuit avoids reading Result when the wait
                    // timed out, which counts as not requested.
                    bool demande = fait.Task.Wait(10000) && fait.Task.Result;
                    ps.OnServiceRequestView -= suivi;
                    return Resultat("Téléchargement anticipé de " + args[1], demande, "demandé", "non demandé (clé REAL, droits ou service)");
                }
            }
            Console.WriteLine("jobs: acte, note, mention, ouvrir, signer, deposer, deposer-note, deposer-mention, copie, annuaire, cle, droits, etat, recherche, chrono, liste-notes, preuves, attestations, seance, supprimer, seances, choisir, purge, anticiper");
            return 2;
        }

        /// <summary>
        /// Prints "indisponibles" when the rights are not visible; otherwise all six flags, archive
        /// first and then vault.
        /// </summary>
        private static string Droits(AdministrerDroitsMicenViewModel vm) => !vm.DroitsVisible ? "indisponibles" :
            $"archive (récupération {vm.DroitRecuperationsArchive}, note {vm.DroitSignatureNoteInformationArchive}, recueil {vm.DroitRecueilSignaturesArchive}), "
            + $"coffre (récupération {vm.DroitRecuperationsCoffre}, note {vm.DroitSignatureNoteInformationCoffre}, recueil {vm.DroitRecueilSignaturesCoffre})";

        /// <summary>
        /// With no second argument the state filter is null. An unknown name throws from
        /// Enum.Parse.
        /// </summary>
        private static EtatSeanceSignatureADistance? Etat(string[] args) => args.Length > 1 ? (EtatSeanceSignatureADistance?)Enum.Parse(typeof(EtatSeanceSignatureADistance), args[1]) : null;

        /// <summary>
        /// Queries one session's state and prints it indented; returns 0 or 1 like Resultat, so
        /// callers can OR it in.
        /// </summary>
        private static int EtatSeance(ProjetSignature ps, string id)
        {
            var vm = new GetEtatSeanceADistanceViewModel(Utilisateur, Env, id, null);
            ps.GetEtatSeanceADistanceAsync(vm).GetAwaiter().GetResult();
            return Resultat("  état de la séance", vm.Success, vm.Etat.GetDescription(), vm.ErreurMessage);
        }
    }
}
