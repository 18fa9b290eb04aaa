using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Business.Rules;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.AnnuaireOffices;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Refs = Ralbenex.GALRONEX.Services.APIRest.References;

namespace Examples
{
    // The signing service's business core (001): the checks made before signing, the office directory picker and the
    // connected REAL key. The OSF that hosts it is not in the first commit: the example does its part.
    public static class Part001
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
                case "annuaire": // annuaire <département> [nom] [crpcen] [notaires|collaborateurs]: the office directory picker
                {
                    var contexte = new MinutierContext(new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true), Environnement.Test);
                    var reponse = new GetAnnuaireOfficesResponse(Refs.GetAnnuaireOffices.ReponseService.Envoyer(contexte, new GetAnnuaireOfficesRequest(args[1])));
                    if (reponse.HasErreur)
                    {
                        Console.WriteLine("Annuaire : ERREUR " + reponse.ErreurTechnique + reponse.ErreurMetier);
                        return 1;
                    }
                    MembreOfficeType? type = args.Length > 4 ? (args[4] == "notaires" ? MembreOfficeType.NotaireOffice : MembreOfficeType.CoordinateurOffice) : (MembreOfficeType?)null;
                    var vm = new SelectMembreOfficeViewModel(type, args.Length > 3 ? args[3] : null, null, null, args[1], args.Length > 2 ? args[2] : null, false, true);
                    // The cards of each office as the OSF lists them for the picker.
                    vm.CartesOffices = new CartesOffices
                    {
                        Liste = new ObservableCollection<CarteOffice>((reponse.Annuaire?.Liste ?? new ObservableCollection<OfficeNotariale>())
                            .SelectMany(o => (o.Cartes?.Liste ?? new ObservableCollection<CarteDescription>()).Select(c => new CarteOffice { CarteDescription = c, OfficeDescription = o.OfficeDescription })))
                    };
                    Console.WriteLine($"{vm.TitreView} : {vm.NbSelection} carte(s) sur {vm.NbCartesTotales}");
                    foreach (var carte in vm.DataSourceFiltree)
                        Console.WriteLine($"  {carte.CarteDescription.Nom} {carte.CarteDescription.Prenom} ({(carte.CarteDescription.IsCarteNotaire ? "notaire" : "collaborateur")}, {carte.CarteDescription.IdSacre}) - {carte.OfficeDescription.Crpcen} {carte.OfficeDescription.Nom}, {carte.OfficeDescription.Ville}");
                    return 0;
                }
                case "cle": // cle: reads the REAL key connected to the card reader
                {
                    var vm = new GetCleRealConnecteeViewModel(Environnement.Production);
                    var commande = new LireCleConnecteeCommand();
                    if (commande.CanExecute(vm))
                        commande.Execute(vm);
                    if (vm.Success == true)
                        Console.WriteLine($"{vm.Title} : {vm.NomDetenteur}, n° {vm.IdSacre}, CRPCEN {vm.Crpcen}, rôle {vm.Role}");
                    else
                        Console.WriteLine($"{vm.Title} : ERREUR {vm.ErreurMessage}");
                    return vm.Success == true ? 0 : 1;
                }
                case "droits": // droits <idSacre> [6 droits 0/1: récupération, note, recueil sur l'archive, puis sur le coffre]: rights administration
                {
                    var logiciel = new Logiciel(LRA.WinNot, "SSII01", "WN", "8.2", null, null, true);
                    var cartes = new CartesLRA();
                    cartes.Ajouter(new CarteLRA { IdSacre = args[1] });
                    var vm = new AdministrerDroitsMicenViewModel(cartes, new UserParametres(logiciel, null), Environnement.Test);
                    vm.SetSelectedCarteLRA(cartes.Liste[0]);
                    Console.WriteLine("Droits lus : " + Droits(vm));
                    if (args.Length > 7)
                    {
                        var d = args.Skip(2).Take(6).Select(x => x == "1").ToArray();
                        vm.DroitRecuperationsArchive = d[0]; vm.DroitSignatureNoteInformationArchive = d[1]; vm.DroitRecueilSignaturesArchive = d[2];
                        vm.DroitRecuperationsCoffre = d[3]; vm.DroitSignatureNoteInformationCoffre = d[4]; vm.DroitRecueilSignaturesCoffre = d[5];
                        var commande = new ModifierDroitsMicenCommand();
                        if (commande.CanExecute(vm))
                            commande.Execute(vm);
                        Console.WriteLine("Droits enregistrés : " + Droits(vm));
                    }
                    return vm.DroitsVisible ? 0 : 1;
                }
                default:
                    Console.WriteLine("jobs: acte, note, mention, annuaire, cle, droits");
                    return 2;
            }
        }

        private static string Droits(AdministrerDroitsMicenViewModel vm) => !vm.DroitsVisible ? "indisponibles" :
            $"archive (récupération {vm.DroitRecuperationsArchive}, note {vm.DroitSignatureNoteInformationArchive}, recueil {vm.DroitRecueilSignaturesArchive}), "
            + $"coffre (récupération {vm.DroitRecuperationsCoffre}, note {vm.DroitSignatureNoteInformationCoffre}, recueil {vm.DroitRecueilSignaturesCoffre})";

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
