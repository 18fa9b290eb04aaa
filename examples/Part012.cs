using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Ralbenex.GALRONEX.Common.LocalMachine;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.WCFContract;

namespace Examples
{
    // The drafting software's side of the signing service (OSF): WCFConnecteur calls, over REST/JSON, the service that
    // its start opens (mono Ralbenex.GALRONEX.WCFContract.Host/bin/Debug/Ralbenex.GALRONEX.WCFContract.Host.exe), and
    // WCFConnecteurCallback opens the callback host that receives the service's notices.
    public static class Part012
    {
        private const Environnement Env = Environnement.Test;
        // The office of the example's deed (Support/Part001Minute.xml of the tests: one recueil of office 99001).
        private const string Crpcen = "99001";

        private static string _lra;

        // Each job opens the callback host first, as the drafting software does, and prints the notices that come back.
        public static int Run(string[] args)
        {
            if (args.Length == 0 || args[0] == "rappels")
                return Job(args);
            using (var callback = Callback())
            {
                _lra = callback.BaseAddressLRA;
                int code = Job(args);
                Thread.Sleep(TimeSpan.FromSeconds(int.TryParse(Environment.GetEnvironmentVariable("ATTENTE_RAPPELS"), out int s) ? s : 3));
                return code;
            }
        }

        private static int Job(string[] args)
        {
            string a1 = Arg(args, 1), a2 = Arg(args, 2), a3 = Arg(args, 3);
            switch (args.Length > 0 ? args[0] : "")
            {
                case "rappels": // rappels [secondes]: opens the callback host and prints the notices it receives
                    using (var callback = Callback())
                    {
                        Console.WriteLine("BaseAddressLRA: " + callback.BaseAddressLRA);
                        Thread.Sleep(TimeSpan.FromSeconds(a1 != null ? int.Parse(a1) : 60));
                    }
                    return 0;
                case "ping": // ping: the service answers, and posts the Ping event to this program's callback host
                    return Code(Show(Connecteur().PingAsync(new PingContractParameter(User(), false) { BaseAddressNotificationOSF = _lra }).Result));
                case "ouvrir": // ouvrir <chronoOffice> <chronoMicen>
                    return Code(Show(Connecteur().OuvrirDossierAsync(Dossier(a1, a2, TypeProjetSignature.CopieSimple)).Result));
                case "fermer": // fermer <chronoOffice>
                    return Code(Show(Connecteur().FermerDossierAsync(new FermerDossierContractParameter(User(), a1)).Result));
                case "valider-acte": // valider-acte <chronoOffice> <minute.xml>: the deed to sign (its flux); the result comes back as a validation notice
                    var acte = Dossier(a1, null, TypeProjetSignature.DR);
                    acte.DossierMicenParametres.ActeASignerArgs = new ArgumentsActeASigner { ActeImparfait = SansAnnexes(a1, a2), SchemaEcaase = SchemaEcaase.EcaaseV4 };
                    return Code(Show(Connecteur().ValiderActeASignerAsync(acte).Result));
                case "valider-note": // valider-note <chronoOffice> <chronoMicen> <note.xml> [corps.pdf]: the note to sign on a deposited deed (its body: a PDF/A)
                    var note = Dossier(a1, a2, TypeProjetSignature.NoteASigner);
                    note.DossierMicenParametres.NoteDepotArgs = new ArgumentsNoteDepot { NoteDepotBase64 = Flux(a3, Arg(args, 4)), SchemaEcaase = SchemaEcaase.EcaaseV4 };
                    return Code(Show(Connecteur().ValiderNoteASignerAsync(note).Result));
                case "valider-mention": // valider-mention <chronoOffice> <chronoMicen> <mention.xml> [corps.pdf]: the mention to sign on a deposited deed
                    var mention = Dossier(a1, a2, TypeProjetSignature.MentionPosterieureASigner);
                    mention.DossierMicenParametres.MentionDepotArgs = new ArgumentsMentionDepot { MentionDepotBase64 = Flux(a3, Arg(args, 4)), SchemaEcaase = SchemaEcaase.EcaaseV4 };
                    return Code(Show(Connecteur().ValiderMentionASignerAsync(mention).Result));
                case "valider-copie-executoire": // valider-copie-executoire <chronoOffice> <chronoMicen> <copie.pdf> <page> <mention.xml>: an enforceable copy, the page of its stamp and its mention to deposit (as `E 001 copie executoire` prints them)
                    var executoire = Dossier(a1, a2, TypeProjetSignature.CopiesExecutoiresPapier);
                    executoire.DossierMicenParametres.CopieExecutoirePapierArgs = new ArgumentsCopieExecutoirePapier { CopieExecutoire = System.IO.File.ReadAllBytes(a3), Destinataire = "Maître Durand",
                        NumPageCartoucheMention = int.Parse(Arg(args, 4)), SchemaEcaase = SchemaEcaase.EcaaseV4 };
                    executoire.DossierMicenParametres.MentionDepotArgs = new ArgumentsMentionDepot { MentionDepotBase64 = Flux(Arg(args, 5), null), MentionPreteAEtreDeposee = true, SchemaEcaase = SchemaEcaase.EcaaseV4 };
                    return Code(Show(Connecteur().ValiderCopieExecutoireAsync(executoire).Result));
                case "etat-acte": // etat-acte <chronoOffice> <chronoMicen>
                    return Code(Show(Connecteur().GetEtatActeAsync(new GetEtatActeContractParameter(User(), a2, Env, a1)).Result));
                case "etat-note": // etat-note <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetEtatNoteAsync(new GetEtatNoteContractParameter(User(), a2, Env, a1, a3)).Result));
                case "etat-mention": // etat-mention <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetEtatMentionAsync(new GetEtatMentionContractParameter(User(), a2, Env, a1, a3)).Result));
                case "preuve-acte": // preuve-acte <chronoOffice> <chronoMicen>
                    return Code(Show(Connecteur().GetPreuveDepotActeAsync(new GetPreuveDepotActeContractParameter(User(), a2, Env, a1)).Result));
                case "preuve-note": // preuve-note <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetPreuveDepotNoteAsync(new GetPreuveDepotNoteContractParameter(User(), a2, Env, a1, a3)).Result));
                case "preuve-mention": // preuve-mention <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetPreuveDepotMentionAsync(new GetPreuveDepotMentionContractParameter(User(), a2, Env, a1, a3)).Result));
                case "attestation-acte": // attestation-acte <chronoOffice> <chronoMicen>
                    return Code(Show(Connecteur().GetAttestationSignatureActeAsync(new GetAttestationSignatureActeContractParameter(User(), a2, Env, a1)).Result));
                case "attestation-note": // attestation-note <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetAttestationSignatureNoteAsync(new GetAttestationSignatureNoteContractParameter(User(), a2, a3, Env, a1)).Result));
                case "attestation-mention": // attestation-mention <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetAttestationSignatureMentionAsync(new GetAttestationSignatureMentionContractParameter(User(), a2, a3, Env, a1)).Result));
                case "copie-simple": // copie-simple <chronoOffice> <chronoMicen>: the copy comes back as a document notice
                    return Code(Show(Connecteur().GetCopieSimpleIntegraleAsync(Dossier(a1, a2, TypeProjetSignature.CopieSimple)).Result));
                case "copie-note": // copie-note <chronoOffice> <chronoMicen> <index>
                    return Code(Show(Connecteur().GetCopieNoteAsync(new GetCopieNoteContractParameter(User(), a2, a3, Env, a1)).Result));
                case "seance-initialiser": // seance-initialiser <chronoOffice> <crpcenNotaireInstrumentaire> <objet> [crpcenParticipant ...]
                    var init = new InitialisationSeance { Objet = a3, DateInitialisation = new WCFDateTime(DateTime.Now), CrpcenNpListe = new InitialisationSeanceCrpcenNps() };
                    foreach (string crpcen in args.Skip(2).Where((c, i) => i != 1)) init.CrpcenNpListe.Ajouter(new InitialisationSeanceCrpcenNp(crpcen));
                    return Code(Show(Connecteur().InitialiserSeanceADistanceAsync(new InitialiserSeanceADistanceContractParameter(a2, a1, User(), Env, init)).Result));
                case "seance-demarrer": // seance-demarrer <chronoOffice> <crpcen> <seanceId>
                    return Code(Show(Connecteur().DemarrerSeanceADistanceAsync(new DemarrerSeanceADistanceContractParameter(a2, a3, a1, User(), Env)).Result));
                case "seance-etat": // seance-etat <chronoOffice> <seanceId>
                    return Code(Show(Connecteur().GetEtatSeanceADistanceAsync(new GetEtatSeanceADistanceContractParameter(a1, User(), Env, a2)).Result));
                case "seance-suspendre": // seance-suspendre <chronoOffice> <crpcen> <seanceId>
                    return Code(Show(Connecteur().SuspendreSeanceADistanceAsync(new SuspendreSeanceADistanceContractParameter(a2, a3, a1, User(), Env)).Result));
                case "seance-reactiver": // seance-reactiver <chronoOffice> <crpcen> <seanceId>
                    return Code(Show(Connecteur().ReactiverSeanceADistanceAsync(new ReactiverSeanceADistanceContractParameter(a2, a3, a1, User(), Env)).Result));
                case "seance-supprimer": // seance-supprimer <chronoOffice> <crpcen> <seanceId>
                    return Code(Show(Connecteur().SupprimerSeanceADistanceAsync(new SupprimerSeanceADistanceContractParameter(a2, a3, a1, User(), Env)).Result));
                case "seances": // seances: the remote signing sessions
                    return Code(Show(Connecteur().ListeSeancesSignatureADistanceAsync(new ListeSeancesSignatureADistanceContractParameter(User(), Env, null)).Result));
                default:
                    Console.WriteLine("jobs: rappels [s] | ping | ouvrir|copie-simple <office> <micen> | fermer <office> | valider-acte <office> <minute.xml> | "
                        + "valider-note|valider-mention <office> <micen> <flux.xml> [corps.pdf] | valider-copie-executoire <office> <micen> <copie.pdf> <page> <mention.xml> | etat-|preuve-|attestation-(acte|note|mention) <office> <micen> [index] | "
                        + "copie-note <office> <micen> <index> | seance-initialiser <office> <crpcen> <objet> [crpcenParticipant ...] | "
                        + "seance-(demarrer|suspendre|reactiver|supprimer) <office> <crpcen> <seance> | seance-etat <office> <seance> | seances");
                    return 2;
            }
        }

        private static WCFConnecteur Connecteur() => new WCFConnecteur(CommunicationTechnology.REST, ServicesAddresses.WCFBaseAddressOSF(null, "9002"));

        private static UserParametres User() =>
            new UserParametres(new Logiciel(LRA.WinNot, "SSII01", "WN", "2024.1", _lra, ServicesAddresses.WCFBaseAddressOSF(null, "9002"), true), DateTime.Now);

        private static OuvrirDossierContractParameter Dossier(string chronoOffice, string chronoMicen, TypeProjetSignature type)
        {
            var key = new DossierMicenKeyParametres();
            key.InitialiseAutresProjets(type, chronoOffice);
            var dossier = new DossierMicenParametres { Key = key, Environnement = Env, LieuStockage = LieuStockage.Archive, RoleUtilisateur = RoleNotaire.NotaireInstrumentaire, CrpcenUtilisateur = Crpcen,
                ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = chronoMicen, SchemaEcaase = SchemaEcaase.EcaaseV4, NombreMentionsDeposeesConnu = true },
                GenerationCopieArgs = new ArgumentsGenerationCopie { OptionsGenerationCopie = new OptionsGenerationCopie { NbCopiesSimple = 1, CopieOrdonnancement = OrdonnancementCopie.ActeAnnexesMentionsMentionConformiteNotes } } };
            return new OuvrirDossierContractParameter(key, dossier, User(), false);
        }

        // The drafting software keeps the deed's annexes apart, in the dossier's annexes folder, and sends the rest of the flux.
        private static string SansAnnexes(string chronoOffice, string minute)
        {
            using (var facade = new Ralbenex.GALRONEX.Flux.Modele.FluxMinuteFacade(SchemaEcaase.EcaaseV4))
            {
                facade.FillFromBase64Value(Convert.ToBase64String(System.IO.File.ReadAllBytes(minute)));
                string annexes = new Ralbenex.GALRONEX.Modele.CommonModel.Dossiers.UserPathes(chronoOffice).AnnexesExternesLocalPath;
                System.IO.Directory.CreateDirectory(annexes);
                facade.ExtraireAnnexes(annexes);
                return facade.MinuteBase64NonZippeValue();
            }
        }

        private static WCFConnecteurCallback Callback()
        {
            var callback = new WCFConnecteurCallback();
            callback.OnDocumentReceived += (p, r) => { Console.WriteLine("Document  : " + p.NatureDocument + " " + p.IdentifiantDocument + " (" + p.ChronoOffice + ", " + (p.Document?.Length ?? 0) + " car.)"); r.SetSuccess(); };
            callback.OnValidationReceived += (p, r) => { Console.WriteLine("Validation: " + p.ChronoOffice + " acte valide " + p.ActeASignerValide + " " + p.ErreurMessage + " " + p.ErreurDetails); r.SetSuccess(); };
            callback.OnErreur += (p, r) => { Console.WriteLine("Erreur    : " + p.ChronoOffice + " " + p.CodeErreur + " " + p.MessageErreur); r.SetSuccess(); };
            callback.OnEvenementSimple += (p, r) => { Console.WriteLine("Evenement : " + p.ChronoOffice + " " + p.Evenement); r.SetSuccess(); };
            callback.InitializeServiceHostManager();
            return callback;
        }

        private static T Show<T>(T reponse)
        {
            Console.WriteLine(JsonConvert.SerializeObject(reponse, Formatting.Indented));
            return reponse;
        }

        private static int Code(Ralbenex.GALRONEX.Services.DataContracts.Common.ContractReponseBase reponse) => reponse.Success ? 0 : 1;

        // The flux of a note or mention (as `Examples.exe 003 exemples` writes them), its empty body filled with the PDF given.
        private static string Flux(string fichier, string corps)
        {
            string xml = System.IO.File.ReadAllText(fichier);
            if (corps != null) xml = xml.Replace("<ImageCorps />", "<ImageCorps>" + Convert.ToBase64String(System.IO.File.ReadAllBytes(corps)) + "</ImageCorps>");
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml));
        }

        private static string Arg(string[] args, int i) => args.Length > i ? args[i] : null;
    }
}
