using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

namespace Examples
{
    // Part 043 (the WinNotaires data and business layer). The office database is a MySQL/MariaDB copy
    // (schema 043_ZalsaRen/schema/winnot.mysql.sql) reached through ODBC; its settings go in Winnot.ini,
    // found as the desktop program finds it (registry HKCU\Software\RALBENEX\WinNot, WinnotClient).
    // Jobs (each takes an optional ODBC connection string, else RALBENEX_MARIADB_ODBC, else the local one):
    //   schema        creates the tables in the database (drops them first)
    //   entites       a file, client, deed, co-ownership with address, parcel, statement, building and lot,
    //                 and a deposit: saved, read back and deleted
    public static class Part043
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            string odbc = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            switch (job)
            {
                case "schema": Setup(odbc); CreateSchema(); Console.WriteLine("schema created"); return 0;
                case "entites": Setup(odbc); return Entites();
                default:
                    Console.WriteLine("usage: 043 schema | entites [odbc connection string]");
                    return 2;
            }
        }

        /// <summary>
        /// The host's part: a Winnot.ini in a working folder (database, data and temporary folders,
        /// connected user), named in the registry key the program reads.
        /// </summary>
        public static string Setup(string odbc)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot043");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"),
                "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            return dir;
        }

        /// <summary>
        /// Runs the schema shipped with part 043 on the office database.
        /// </summary>
        public static void CreateSchema()
        {
            string sql;
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = r.ReadToEnd();
            sql = string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                string table = statement.Split(new[] { ' ', '\n', '(' }, StringSplitOptions.RemoveEmptyEntries)[2];
                WinnotDB.Connection.ExecuteSQL("DROP TABLE IF EXISTS " + table);
                WinnotDB.Connection.ExecuteSQL(statement);
            }
        }

        private static int Entites()
        {
            Dossier dossier = new Dossier { Nom = "VENTE DURAND / MARTIN" };
            Check(dossier.Save(), "dossier");
            Client client = new Client { Nom = "DURAND", Prenom = "Paul" };
            Check(client.Save(), "client");
            Acte acte = new Acte { Dosnum = dossier.Num, Nom1 = "Vente" };
            Check(acte.Save(), "acte");

            Bien copro = new Bien(TypeBien.Copropriete) { Texte = "Immeuble 12 rue des Lilas" };
            copro.Adresses.ImportAdresse("12 rue des Lilas", "", "75011", "PARIS");
            Cadastre cadastre = new Cadastre(copro) { Section = "AB", Numero = "123" };
            copro.Cadastres.Add(cadastre);
            Check(copro.Save(), "bien");
            Edd edd = new Edd(copro, TypeEdd.EddRcp) { DateSignature = new DateTime(1990, 3, 1), TotalDesTantiemes = 1000 };
            Check(edd.Save(), "edd");
            Batiment batiment = new Batiment(edd) { Denomination = "A" };
            Check(batiment.Save(), "batiment");
            Lot lot = new Lot(copro) { Numero = "12", Nature = "Appartement", Etage = "2" };
            Check(lot.Save(), "lot");
            Depot depot = new Depot { NumeroDossier = dossier.Num, NumeroActe = acte.Num, Titre = "Dépôt vente DURAND" };
            Check(depot.Save(), "depot");

            Bien relu = Bien.GetBien(copro.Id);
            Console.WriteLine("dossier {0}: {1}", dossier.Num, Dossier.GetDossier(dossier.Num).Nom);
            Console.WriteLine("client {0}: {1} {2}", client.Num, Client.GetClient(client.Num).Nom, Client.GetClient(client.Num).Prenom);
            Console.WriteLine("acte {0}: dossier {1}", acte.Num, Acte.GetActe(acte.Num).Dosnum);
            Console.WriteLine("bien {0}: {1}, adresse {2} {3} {4}", relu.Id, relu.Texte, relu.Adresses.GetAdressePrincipale().Ligne1,
                relu.Adresses.GetAdressePrincipale().CodePostal, relu.Adresses.GetAdressePrincipale().LibelleCommune);
            Console.WriteLine("cadastre: {0}", string.Join(", ", relu.Cadastres.Select(c => c.Section + " " + c.Numero)));
            Console.WriteLine("copropriete: {0} edd, batiment(s) {1}", relu.Copropriete.EddConstitutifs.Count,
                string.Join(", ", relu.Copropriete.EddConstitutifs.SelectMany(e => e.Batiments).Select(b => b.Denomination)));
            Console.WriteLine("lots: {0}", string.Join(", ", relu.Lots.Select(l => l.Numero + " " + l.Nature + " étage " + l.Etage)));
            Console.WriteLine("depot {0}: {1}", depot.Numero, Depot.GetDepot(depot.Numero).Titre);

            Check(depot.Delete() && lot.Delete() && batiment.Delete() && edd.Delete() && relu.Delete() && acte.Delete() && client.Delete() && dossier.Delete(), "suppression");
            Console.WriteLine("supprimés: dossier {0}, client {1}, acte {2}, bien {3}, depot {4}",
                Dossier.GetDossier(dossier.Num) == null, Client.GetClient(client.Num) == null, Acte.GetActe(acte.Num) == null,
                Bien.GetBien(copro.Id) == null, Depot.GetDepot(depot.Numero) == null);
            return 0;
        }

        private static void Check(bool ok, string what)
        {
            if (!ok)
                throw new InvalidOperationException(what + " : échec");
        }
    }
}
