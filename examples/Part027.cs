using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.Connecteur.Plugin.Core;
using Ralbenex.WinNotaires.Data;

namespace Examples
{
    // Part 027 (the WINnotaires connector plug-in), with its loader (026). The host's part: the plug-in is
    // created by PluginFactory.CreatePlugin() from the factory's own folder, where the plug-in dll
    // (Ralbenex.Connecteur.WinNotaires.Plugin.dll, named *.Connecteur.*.Plugin*.dll) sits, as the COM caller does.
    // The office database is 043's MariaDB copy (run `043 schema` once first); Winnot.ini is found through the
    // registry as the program finds it. The GED Online is SQL Server (server set to this machine): filing runs
    // up to its connection and the result carries the error.
    // Jobs (each takes an optional ODBC connection string, else RALBENEX_MARIADB_ODBC, else the local one):
    //   charger      the plug-in found and loaded
    //   rechercher   a file, client, deed, property and user saved, searched through the plug-in, then deleted
    //   classer      a document filed into a GED Online library of a file, with its index fields
    //   documents    a file whose deed text is archived: its documents listed and the first one downloaded
    //   trace        the plug-in's XML trace log (Ralbenex.ConnecteurMetier.Trace.Xml, current folder) shown
    public static class Part027
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            string odbc = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            switch (job)
            {
                case "charger": return Charger();
                case "rechercher": Setup(odbc); return Rechercher();
                case "classer": Setup(odbc); return Classer();
                case "documents": Setup(odbc); return Documents();
                case "trace": return Trace();
                default:
                    Console.WriteLine("usage: 027 charger | rechercher | classer | documents | trace [odbc connection string]");
                    return 2;
            }
        }

        /// <summary>
        /// Winnot.ini in a working folder (database, folders, connected user, GED Online on this machine),
        /// named in the registry key the program reads.
        /// </summary>
        public static void Setup(string odbc)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot027");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
                "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\nGedOnline=OUI\r\nServeurGedOnline=127.0.0.1\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            // A file's mails (045's tables) are listed with its documents.
            Ralbenex.WinNotaires.Mail.Data.MailTables.CreateMissing();
        }

        /// <summary>
        /// The host's call: the factory scans its own folder.
        /// </summary>
        public static IPlugin CreerPlugin()
        {
            IPlugin plugin = new PluginFactory().CreatePlugin();
            if (plugin == null)
                throw new InvalidOperationException("aucun plug-in dans " + Path.GetDirectoryName(typeof(PluginFactory).Assembly.Location));
            return plugin;
        }

        private static int Charger()
        {
            IPlugin plugin = CreerPlugin();
            Console.WriteLine("plug-in {0} ({1}, {2})", plugin.GetPluginName(), plugin.GetType().FullName, Path.GetFileName(plugin.GetType().Assembly.Location));
            return 0;
        }

        private static T Check<T>(GlobalObject<T> result, string what) where T : IBaseObject
        {
            if (result.Exception != null)
                Console.WriteLine("{0}: erreur {1}", what, result.Exception.Message);
            else
                Console.WriteLine("{0} ({1}): {2}", what, result.MaxReturnValues, string.Join(" | ", (result.ReturnValue ?? new System.Collections.Generic.List<T>()).Select(o => Decrire(o))));
            return result.ReturnValue == null ? default(T) : result.ReturnValue.FirstOrDefault();
        }

        private static string Decrire(IBaseObject o)
        {
            if (o is IClient c) return c.Identifiant + " " + c.NomPrenoms + " " + c.DateDeNaissance?.ToShortDateString();
            if (o is IDossier d) return d.Identifiant + " " + d.Reference + " " + d.Intitule;
            if (o is IActe a) return a.Identifiant + " " + a.Intitule + (a.IsSigned ? " signé" : " non signé");
            if (o is IImmeuble i) return i.Identifiant + " " + i + " cad. " + i.SectionCadastrale + " " + i.NumeroDePlanCadastral;
            if (o is IUtilisateur u) return u.Identifiant + " " + u.GetName();
            if (o is ITitreDocument t) return t.Titre;
            if (o is IGenericDocument g) return g.Identifiant + " " + g.Intitule + " (" + g.TypeDocument + ", " + g.Parent?.TypeParent + " " + g.Parent?.Identifiant + ")";
            if (o is IBibliothequesGedOnline b) return b.Identifiant + " " + b.Libelle;
            return o.Identifiant;
        }

        /// <summary>
        /// A sample file with a client, a deed, a document, a property and a user, saved in the office database.
        /// </summary>
        public sealed class Exemple : IDisposable
        {
            public ZalsaRen.WinNotaires.Business.Dossier Dossier;
            public ZalsaRen.WinNotaires.Business.Client Client;
            public ZalsaRen.WinNotaires.Business.Acte Acte;
            public ZalsaRen.WinNotaires.Business.DocaAct Document;
            public ZalsaRen.WinNotaires.Business.Bien Bien;
            public ZalsaRen.WinNotaires.Business.Utilisateur Utilisateur;

            public Exemple()
            {
                Dossier = new ZalsaRen.WinNotaires.Business.Dossier { Nom = "VENTE DURAND / MARTIN", Reference = "2026-0427" };
                Sauver(Dossier.Save(), "dossier");
                Client = new ZalsaRen.WinNotaires.Business.Client { Nom = "DURAND", Prenom = "Paul", Type = ZalsaRen.WinNotaires.Common.TypeClientWinnot.PersonnePhysique, DateNaissance = new DateTime(1970, 5, 12) };
                Sauver(Client.Save(), "client");
                Acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = Dossier.Num, Nom1 = "Vente DURAND", Desc = "Projet de vente" };
                Sauver(Acte.Save(), "acte");
                Document = new ZalsaRen.WinNotaires.Business.DocaAct { DosNum = Dossier.Num, ActNum = Acte.Num, Titre = "Compromis de vente" };
                Sauver(Document.Save(), "document");
                Bien = new ZalsaRen.WinNotaires.Business.Bien(ZalsaRen.WinNotaires.Common.TypeBien.BienSimple) { Texte = "Maison" };
                Bien.Adresses.ImportAdresse("12 rue des Lilas", "", "75011", "PARIS");
                Bien.Cadastres.Add(new ZalsaRen.WinNotaires.Business.Cadastre(Bien) { Section = "AB", Numero = "123" });
                Sauver(Bien.Save(), "bien");
                Utilisateur = new ZalsaRen.WinNotaires.Business.Utilisateur { Initiales = "PDU", Nom = "DUPONT", Prenom = "Pierre", MotDePasse = "secret" };
                Sauver(Utilisateur.Save(), "utilisateur");
            }

            private static void Sauver(bool ok, string what)
            {
                if (!ok) throw new InvalidOperationException(what + " non enregistré");
            }

            public void Dispose()
            {
                Utilisateur.Delete(); Bien.Delete(); Document.Delete(); Acte.Delete(); Client.Delete(); Dossier.Delete();
            }
        }

        private static int Rechercher()
        {
            IPlugin plugin = CreerPlugin();
            using (var exemple = new Exemple())
            {
                Check(plugin.GetClient("dur", "pa", EnumPersonnes.PersonnePhysique, 10), "clients \"dur\" \"pa\"");
                IDossier dossier = Check(plugin.GetDossierByReference("2026-04", 10), "dossiers de référence \"2026-04\"");
                Check(plugin.GetDossierByIntituleOrReference("DURAND", "2026", 0), "dossiers \"DURAND\" ou \"2026\"");
                Check(plugin.GetActesByDossier(dossier, EnumSigned.Tous, 0, false), "actes du dossier");
                Check(plugin.GetActesByIntitule("Vente", EnumSigned.NonSignes, 10, false), "actes non signés \"Vente\"");
                Check(plugin.GetImmeuble("rue des Lilas", "75", null, null, null, "AB", null, 10), "immeubles rue des Lilas, section AB");
                IUtilisateur utilisateur = plugin.GetUtilisateurs().ReturnValue.First(u => u.Identifiant == "PDU");
                Console.WriteLine("utilisateur PDU {0}: mot de passe \"secret\" {1}, \"autre\" {2}", utilisateur.GetName(),
                    utilisateur.GetAuthentification("SECRET"), utilisateur.GetAuthentification("autre"));
                Check(plugin.GetTitresDocument(), "titres de documents");
            }
            return 0;
        }

        private static int Classer()
        {
            IPlugin plugin = CreerPlugin();
            using (var exemple = new Exemple())
            {
                string fichier = Path.Combine(Path.GetTempPath(), "compromis027.pdf");
                File.WriteAllText(fichier, "%PDF-1.4 compromis");
                IDossier dossier = plugin.GetDossierByIdentifiant(exemple.Dossier.Num.ToString()).ReturnValue.First();
                Console.WriteLine("GED Online active: {0}", plugin.IsGedOnlineEnabled().ReturnValue.First().Answer);
                Check(plugin.GetBibliothequesGedOnlineForAAE(), "bibliothèques AAE");
                var result = plugin.AjouterFichierDossier(dossier, "Compromis", 1, fichier, "Complements_dossier");
                Console.WriteLine("classement dans Complements_dossier: {0}", result.Exception == null ? "fait" : "erreur " + result.Exception.Message);
            }
            return 0;
        }

        private static int Documents()
        {
            IPlugin plugin = CreerPlugin();
            using (var exemple = new Exemple())
            {
                // The deed's text, kept in the file's archive as the word processor leaves it.
                string projet = Path.Combine(Path.GetTempPath(), "projet027.doc");
                File.WriteAllText(projet, "Projet d'acte de vente DURAND / MARTIN");
                if (!exemple.Acte.SaveDocument(projet))
                    throw new InvalidOperationException("document de l'acte non archivé");
                IGenericDocument document = Check(plugin.GetDocumentsOfFolder(exemple.Dossier.Num.ToString()), "documents du dossier");
                if (document == null)
                    return 1;
                IDocumentStream flux = Check(plugin.DownloadDocument(document), "téléchargement");
                if (flux == null)
                    return 1;
                string copie = Path.Combine(Path.GetTempPath(), "document027" + Path.GetExtension(document.Intitule));
                using (Stream source = flux.GetStream())
                using (Stream cible = File.Create(copie))
                    source.CopyTo(cible);
                Console.WriteLine("{0}: {1} octets", copie, new FileInfo(copie).Length);
            }
            return 0;
        }

        private static int Trace()
        {
            string fichier = Path.GetFullPath("Ralbenex.ConnecteurMetier.Trace.Xml");
            if (!File.Exists(fichier))
            {
                Console.WriteLine("pas de trace dans {0} (run `027 classer` from this folder first)", fichier);
                return 1;
            }
            var traces = System.Xml.Linq.XDocument.Load(fichier).Root.Elements("Trace").Take(5);
            foreach (var trace in traces)
                Console.WriteLine("{0} {1} {2} {3}.{4}: {5}", (string)trace.Attribute("Date"), (string)trace.Attribute("Time"), (string)trace.Attribute("Type"),
                    (string)trace.Attribute("Class"), (string)trace.Attribute("Method"), (string)trace.Attribute("Message"));
            return 0;
        }
    }
}
