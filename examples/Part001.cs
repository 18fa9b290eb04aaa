using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Ralbenex.GALRONEX.Business;
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Business.Rules;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.PDF.RecueilsModel;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Examples
{
    // The signing service's business core (001): the checks made before signing, the office directory picker and the
    // connected REAL key. The OSF that hosts it is not in the first commit: the example does its part.
    public static partial class Part001
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "acte": // acte <dossier de travail> <acte.pdf> [annexe.pdf ...]: the deed's checks before signing
                {
                    Directory.CreateDirectory(args[1]);
                    var acte = new Document("acte", args[1], DocumentType.Acte, args[2], null);
                    var annexes = args.Skip(3).Select((f, i) => new Document("annexe" + (i + 1), args[1], DocumentType.Annexe, f, null) { Titre = Path.GetFileName(f) }).ToList();
                    return Controler(new Validators
                    {
                        new ActePDFAbleValidator(acte),
                        new PresenceMentionLanLeValidator(acte),
                        new AnnexesPdfAValidator(annexes),
                        new NotDoublonsAnnexesValidator(annexes),
                        new CopieSimpleRealisableValidator(acte, annexes),
                    });
                }
                case "note": // note <libellé de la note à déposer> [libellé d'une note déjà déposée ...]
                {
                    string dossier = Dossier();
                    var notes = args.Skip(2).Select((t, i) => (Document)new Note("note" + i, Fichier(dossier, "note" + i + ".pdf"), DocumentType.Note, dossier, null) { Titre = t }).ToList();
                    return Controler(new Validators { new LibelleNoteUniqueValidator(args[1], notes) });
                }
                case "mention": // mention <index de la nouvelle mention> [index d'une mention déjà portée ...]
                {
                    string dossier = Dossier();
                    var mentions = args.Skip(2).Select((x, i) => (Document)new MentionPosterieure("mention" + i, Fichier(dossier, "mention" + i + ".pdf"), DocumentType.MentionPosterieure, dossier, null) { IndexMention = x }).ToList();
                    return Controler(new Validators { new IndexNewMentionValidator(args[1], mentions) });
                }
                case "ouvrir": // ouvrir <minute.xml> [chronoMicen]: opens the dossier of a deed to sign (of a deed deposited, with its chrono) and shows the state held
                {
                    var ps = Ouvrir(args[1], args.Length > 2 ? TypeProjetSignature.CopieSimple : TypeProjetSignature.DR, args.Length > 2 ? args[2] : null);
                    if (ps.OSFModel == null) return 1;
                    Etat(ps);
                    return ps.ProjectOpened ? 0 : 1;
                }
                case "signer": // signer <minute.xml>: validates the deed to sign (back office's prevalidation), then asks to sign its notary's recueil
                {
                    var ps = Ouvrir(args[1], TypeProjetSignature.DR);
                    if (ps.OSFModel == null) return 1;
                    var vm = new ValiderActeASignerViewModel(null, DossierOuvert(ps), Utilisateur, null);
                    ps.ValiderActeASigner(Progression(), vm).GetAwaiter().GetResult();
                    Console.WriteLine("Validation de l'acte à signer : " + (vm.Success ? "réussie, code " + Convert.ToBase64String(vm.DigestControl ?? new byte[0]) : "ERREUR " + vm.ErreurMessage + " " + vm.ErreurDetails));
                    // The reading of the deed ends (the host's confirmation), then the notary asks to sign his recueil.
                    ps.TerminerSeanceLecture(true, Progression()).GetAwaiter().GetResult();
                    var recueil = ps.OSFModel.Recueils.First(r => r.RoleNotaire == RoleNotaire.NotaireInstrumentaire);
                    var refus = ps.LancerSignature(recueil, recueil.NotaireRecueil).GetAwaiter().GetResult();
                    Console.WriteLine("Signature du recueil " + recueil.CrpcenRecueil + " : " + (refus == null ? "autorisée" : "refusée, " + refus.CodeErreur + " " + refus.MessageErreur));
                    return vm.Success ? 0 : 1;
                }
                case "deposer": // deposer <minute.xml>: deposits the deed's flux in the back office (DepotActeSigneAsync)
                {
                    var ps = Ouvrir(args[1], TypeProjetSignature.DR);
                    if (ps.OSFModel == null) return 1;
                    var m = ps.OSFModel;
                    var depot = new DeposerActeRequestViewModel(0, DossierOuvert(ps).ActeASignerArgs.ActeImparfait, m.ChronoOffice, null, m.DossierMicen.LieuStockage, LogicielOSF, Env, DateTime.Now,
                                                                m.UserPathes.AnnexesExternesLocalPath, m.Documents.HasAnnexes(), SchemaEcaase.EcaaseV4);
                    ps.DepotActeSigneAsync(Progression(), depot).GetAwaiter().GetResult();
                    return Resultat("Dépôt de l'acte " + m.ChronoOffice, depot.Success, "chrono MICEN " + depot.ChronoMicen, depot.ServiceMessageErreurTrace);
                }
                case "deposer-note": // deposer-note|deposer-mention <minute.xml> <chronoMicen>: prepares and deposits the dossier's note or mention
                case "deposer-mention":
                {
                    bool note = args[0] == "deposer-note";
                    var ps = Ouvrir(args[1], note ? TypeProjetSignature.FluxNote : TypeProjetSignature.FluxMention, args[2]);
                    if (ps.OSFModel == null) return 1;
                    ps.PreparerEtDeposerNoteOuMentionAsync(Progression()).GetAwaiter().GetResult();
                    Console.WriteLine((note ? "Note" : "Mention") + " : " + (ps.OSFModel == null ? "déposée, dossier fermé" : "non déposée, dossier ouvert"));
                    return 0;
                }
                case "copie": // copie <simple|authentique|executoire|integrale> <minute.xml> <chronoMicen>: produces a copy of the deed deposited (deposer); executoire deposits mention-v4.xml beside the minute
                {
                    var type = args[1] == "authentique" ? TypeProjetSignature.CopiesAuthentiquesPapier : args[1] == "executoire" ? TypeProjetSignature.CopiesExecutoiresPapier : TypeProjetSignature.CopiesSimplesPapier;
                    var ps = Ouvrir(args[2], type, args[3]);
                    if (ps.OSFModel == null) return 1;
                    var fenetre = ps.OSFModel.GenerateCopieWindowViewModel;
                    if (args[1] == "integrale")
                    {
                        var pathes = ps.OSFModel.UserPathes;
                        string integrale = pathes.CopieSimpleLocalPath(NatureDocument.CopieSimpleIntegraleAvecAnnexe);
                        if (File.Exists(integrale)) File.Delete(integrale);
                        // The full copy is asked for the dossier opened: its parameters, as the OSF keeps them in its folder.
                        ps.OSFModel.Save();
                        ps.GetCopieSimpleIntegrale(Progression(), new GetCopieSimpleIntegraleViewModel(DossierOuvert(ps), Utilisateur, null)).GetAwaiter().GetResult();
                        // The copy is kept in the dossier's outputs before it is sent to the drafting software.
                        return Copie("Copie simple intégrale", integrale);
                    }
                    // The host's copy window: every annex, mention and note chosen, the enforceable copy's recipient given.
                    EventHandler<Ralbenex.GALRONEX.Modele.Evenements.OSFEventArgs> choix = (s, e) =>
                    {
                        var w = (GenerateCopieWindowViewModel)s;
                        w.ExecuteGeneration = true;
                        w.Logiciel = LogicielOSF;
                        w.AnnexesSelectionnees = ps.OSFModel.AnnexesAll;
                        w.MentionsSelectionnees = ps.OSFModel.MentionsPosterieuresDeposees;
                        w.NotesSelectionnees = ps.OSFModel.NotesAll;
                        w.DestinataireCopieExecutoire = "Maître Durand";
                    };
                    ps.OnShowGenerateCopieWindow += choix;
                    ps.GenerateCopieAuthentiquePapier(Progression()).GetAwaiter().GetResult();
                    ps.OnShowGenerateCopieWindow -= choix;
                    // The enforceable copy goes to the drafting software with its mention to deposit (both are stamped on deposit, the copy on this page).
                    if (type == TypeProjetSignature.CopiesExecutoiresPapier && ps.OSFModel.FluxMentionDepot != null)
                        Console.WriteLine("Mention à déposer : " + ps.OSFModel.FluxMentionDepot.SaveMentionDepotToFile(ps.OSFModel.UserPathes) + ", cartouche de la copie en page " + fenetre.NumPageCartoucheCopieExecutoire);
                    return Copie("Copie " + args[1], fenetre.CopiePrepareeCompletePath ?? fenetre.CopiePrepareeAvantCartouchePath);
                }
                default: // the back-office queries, remote sessions and housekeeping (Part001Seances.cs)
                    return Seances(args);
            }
        }

        // The dossier the drafting software hands over: the deed's flux (the minute) and the state of its signing; the
        // OSF opens it (OuvrirDossierOSFAsync; the software's own services have no address here, nothing is sent to them).
        public static ProjetSignature Ouvrir(string minute, TypeProjetSignature type, string chronoMicen = null, string chronoOffice = "2024-15")
        {
            var ps = Hote();
            if (ps.OSFModel != null) ps.FermerDossier(null, false).GetAwaiter().GetResult();
            var key = new DossierMicenKeyParametres { ChronoOffice = chronoOffice, TypeProjet = type, DateDerniereModificationActeASigner = new WCFDateTime(DateTime.Now) };
            string flux = Convert.ToBase64String(Encoding.UTF8.GetBytes(AvecPdf(minute, type.IsActeASigner())));
            // The drafting software keeps the annexes of the deed to sign apart, in the dossier's annexes folder (those of a
            // deposited deed are taken out by the OSF when it downloads the deed).
            if (type.IsActeASigner())
            using (var facade = new Ralbenex.GALRONEX.Flux.Modele.FluxMinuteFacade(SchemaEcaase.EcaaseV4))
            {
                facade.FillFromBase64Value(flux);
                string annexes = new Ralbenex.GALRONEX.Modele.CommonModel.Dossiers.UserPathes(chronoOffice).AnnexesExternesLocalPath;
                if (Directory.Exists(annexes)) Directory.Delete(annexes, true);
                Directory.CreateDirectory(annexes);
                facade.ExtraireAnnexes(annexes);
                flux = facade.MinuteBase64NonZippeValue();
            }
            var dossier = new DossierMicenParametres
            {
                Key = key, Environnement = Env, LieuStockage = LieuStockage.Archive, RoleUtilisateur = RoleNotaire.NotaireInstrumentaire, CrpcenUtilisateur = "99001",
                ActeDeposeArgs = new ArgumentsActeDepose { ChronoMicen = chronoMicen, SchemaEcaase = SchemaEcaase.EcaaseV4, ChargementNotesInutile = true },
                GenerationCopieArgs = new ArgumentsGenerationCopie { OptionsGenerationCopie = new OptionsGenerationCopie { NbCopiesSimple = 1, CopieOrdonnancement = OrdonnancementCopie.ActeAnnexesMentionsMentionConformiteNotes } },
            };
            if (type.IsActeASigner())
                dossier.ActeASignerArgs = new ArgumentsActeASigner { ActeImparfait = flux, SchemaEcaase = SchemaEcaase.EcaaseV4 };
            else
            {
                // The office's mentions for the copies, as the drafting software gives them.
                dossier.CopieSimplePapierArgs = new ArgumentsCopieSimplePapier { SchemaEcaase = SchemaEcaase.EcaaseV4 };
                dossier.CopieAuthentiquePapierArgs = new ArgumentsCopieAuthentiquePapier
                {
                    SchemaEcaase = SchemaEcaase.EcaaseV4, MentionConformiteTexte = "Copie certifiée conforme à la minute, comprenant [NB_PAGES] pages.",
                    MentionConformiteDocument = PdfA("Copie certifiee conforme a la minute."),
                };
                dossier.CopieExecutoirePapierArgs = new ArgumentsCopieExecutoirePapier
                {
                    SchemaEcaase = SchemaEcaase.EcaaseV4, Destinataire = "Maître Durand", MentionDelivranceTexte = "Copie exécutoire délivrée en XX PAGES à XXXXX.",
                    MentionDelivranceDocument = PdfA("En consequence, la Republique francaise mande et ordonne."), EnteteTexte = "République française", EnteteDocument = PdfA("Republique francaise"),
                };
                // The enforceable copy deposits its delivery mention: the mention flux beside the minute (003 exemples), its body the office's.
                string mention = Path.Combine(Path.GetDirectoryName(minute), "mention-v4.xml");
                if (type == TypeProjetSignature.CopiesExecutoiresPapier && File.Exists(mention))
                    dossier.MentionDepotArgs = new ArgumentsMentionDepot { SchemaEcaase = SchemaEcaase.EcaaseV4, MentionDepotBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(AvecPdf(mention)
                        .Replace("<ImageCorps />", "<TexteCorps>Copie exécutoire délivrée en XX PAGES à XXXXX.</TexteCorps><ImageCorps>" + Convert.ToBase64String(PdfA("Mention de delivrance de copie executoire")) + "</ImageCorps>"))) };
            }
            ps.OnDossierCompleted += (s, e) => Console.WriteLine("Ouverture refusée : " + (e as Ralbenex.GALRONEX.Modele.Evenements.OSFErreurArgs)?.FriendlyMessage);
            ps.OuvrirDossierOSFAsync(key, dossier, Utilisateur, false, null, Progression()).GetAwaiter().GetResult();
            return ps;
        }

        // The flux of `Examples.exe 003 exemples` carries short placeholders for its PDFs ("%PDF-1.4 <texte>"): each
        // becomes a one-page PDF/A showing that text (a deed's documents are PDF/A, so its copies can be saved as PDF/A).
        // A deed still to sign carries no signature of its parties yet: those of the example's recueils are taken off.
        public static string AvecPdf(string minute, bool aSigner = false)
        {
            var xml = new System.Xml.XmlDocument { PreserveWhitespace = true };
            xml.Load(minute);
            if (aSigner)
                foreach (System.Xml.XmlNode n in xml.SelectNodes("//*[local-name()='SignaturePartiesTemoins']"))
                    n.ParentNode.RemoveChild(n);
            foreach (System.Xml.XmlElement e in xml.SelectNodes("//*[not(*)]"))
                if (e.InnerText.StartsWith("JVBERi0xLjQg"))
                    e.InnerText = Convert.ToBase64String(PdfA(Encoding.ASCII.GetString(Convert.FromBase64String(e.InnerText)).Substring(9)));
            return xml.OuterXml;
        }

        // The office's mentions are PDF/A (the copies fill them in and save them as PDF/A): a page whose text, in an embedded
        // TrueType font, gives the text area, converted as the program converts (PDFHelper.SaveAsPdfA).
        public static byte[] PdfA(string texte)
        {
            string dossier = Dossier(), chemin = Path.Combine(dossier, Path.GetRandomFileName() + ".pdf");
            using (var doc = new pdftron.PDF.PDFDoc())
            {
                var page = Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.CreatePageA4(doc);
                using (var builder = new pdftron.PDF.ElementBuilder())
                using (var writer = new pdftron.PDF.ElementWriter())
                {
                    writer.Begin(page);
                    var font = pdftron.PDF.Font.CreateTrueTypeFont(doc.GetSDFDoc(), new System.Drawing.Font("Times New Roman", 1f), true, true);
                    writer.WriteElement(builder.CreateTextBegin(font, 12));
                    var ligne = builder.CreateTextRun(texte);
                    ligne.SetTextMatrix(1, 0, 0, 1, 72, 780);
                    writer.WriteElement(ligne);
                    writer.WriteElement(builder.CreateTextEnd());
                    writer.End();
                }
                doc.PagePushBack(page);
                doc.Save(chemin, pdftron.SDF.SDFDoc.SaveOptions.e_remove_unused);
            }
            return File.ReadAllBytes(Ralbenex.GALRONEX.PDF.PDFNet.PDFHelper.SaveAsPdfA(dossier, chemin));
        }

        private static DossierMicenParametres DossierOuvert(ProjetSignature ps) => DossierMicenParametres.GetEnveloppe(ps.OSFModel.UserPathes);

        private static int Copie(string titre, string chemin)
        {
            bool faite = chemin != null && File.Exists(chemin);
            return Resultat(titre, faite, faite ? chemin + " (" + new Document("copie", Path.GetDirectoryName(chemin), DocumentType.Acte, chemin, null).NombreDePages + " page(s))" : null, "aucune copie produite");
        }

        public static void Etat(ProjetSignature ps)
        {
            var m = ps.OSFModel;
            Console.WriteLine($"Dossier {m.ChronoOffice} ({m.DossierMicen.TypeProjet}), chrono MICEN {m.ChronoMicen}, ouvert : {ps.ProjectOpened}");
            Console.WriteLine($"  Acte : {m.Acte?.Titre} ({m.Acte?.NombreDePages} page(s)) ; objet : {m.Objet}");
            foreach (var d in m.Documents.Where(d => d != m.Acte))
                Console.WriteLine($"  {d.DocumentType} : {d.Titre}");
            foreach (var r in m.Recueils ?? Enumerable.Empty<Recueil>())
                Console.WriteLine($"  Recueil {r.CrpcenRecueil} ({r.RoleNotaire}) : {r.EtatRecueil}, {r.Signataires?.Count ?? 0} signataire(s)");
            Console.WriteLine($"  {m.Recueils?.Count ?? 0} recueil(s) ; séance de lecture terminée : {m.SeanceLectureTerminee} ; valide : {m.IsValide()}");
            foreach (var regle in (m.Validators ?? new Validators()).Where(v => v.ValidationResult != null && !v.ValidationResult.IsValid))
                Console.WriteLine($"  {regle.GetType().Name} : {regle.ValidationResult.CodeErreur} {regle.ValidationResult.Remark}");
        }

        private static int Controler(Validators regles)
        {
            bool valide = regles.ValidateRules();
            foreach (var regle in regles)
                Console.WriteLine($"{regle.GetType().Name} : " + (regle.ValidationResult.IsValid ? "OK" : $"{regle.ValidationResult.CodeErreur} - {regle.ValidationResult.CodeErreur.GetDescription()} {regle.ValidationResult.Remark}"));
            Console.WriteLine(valide ? "Contrôles réussis" : "Contrôles en échec");
            return valide ? 0 : 1;
        }

        private static string Dossier()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "part001");
            Directory.CreateDirectory(dossier);
            return dossier;
        }

        // The documents already in the dossier: only their title or index counts for these checks.
        private static string Fichier(string dossier, string nom)
        {
            string chemin = Path.Combine(dossier, nom);
            File.WriteAllText(chemin, nom);
            return chemin;
        }
    }
}
