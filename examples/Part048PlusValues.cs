using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Business;

namespace Examples
{
    /// <summary>
    /// Part 048, the civil-status, criminal-record, capital-gains and WinNot-exchange half (helper file of Part048.cs).
    ///   winnot [odbc]   a client and a property of the office database turned into the filing's person and building
    ///                   (WinnotDataImporter), changed as the filing screens would, and written back (WinnotDataExporter).
    /// The office database is the MariaDB copy of part 043 (`E 043 schema` creates its tables). Addresses carry no town or
    /// postcode: their check needs 051's postcode list, which is absent.
    /// </summary>
    public static partial class Part048
    {
        private const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        private static bool RunPlusValues(string[] args, out int code)
        {
            code = 0;
            if (args.Length >= 1 && args[0] == "winnot")
            {
                code = Winnot(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc);
                return true;
            }
            return false;
        }

        /// <summary>The host's part: a Winnot.ini naming the office database, found through the registry as the program finds it.</summary>
        private static void OfficeDatabase(string odbc)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot048b");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees")
                + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
        }

        private static int Winnot(string odbc)
        {
            OfficeDatabase(odbc);
            Client client = new Client { Qualite = "Monsieur", Nom = "DURAND", Prenom = "Paul", Prenoms2 = "Louis", DateNaissance = new DateTime(1970, 3, 12),
                LieuNaissance = "LYON", PaysNaissance = "FRANCE", Profession = "Ingénieur", Adresse1 = "3 rue des Lilas" };
            if (!client.Save()) { Console.WriteLine("client non enregistré"); return 1; }
            Bien bien = new Bien(ZalsaRen.WinNotaires.Common.TypeBien.BienClassique) { Texte = "Maison 3 rue des Lilas", Genre = "Maison" };
            bien.Adresses.ImportAdresse("3 rue des Lilas", "", "", "");
            bien.Cadastres.Add(new Cadastre(bien) { Section = "AB", Numero = "12" });
            bien.Cadastres.Add(new Cadastre(bien) { Section = "AB", Numero = "13" });
            if (!bien.Save()) { Console.WriteLine("bien non enregistré"); return 1; }
            try
            {
                PersonnePhysiqueType personne = WinnotDataImporter.Client2PersonnePhysique(client);
                Console.WriteLine("personne {0}: {1} {2} {3}, née le {4} à {5} ({6}, {7}), {8}", personne.Identifiant, personne.Etat_civil.Civilite,
                    personne.Etat_civil.Nom, personne.Etat_civil.Prenoms, personne.Etat_civil.Date_naissance, personne.Etat_civil.Commune_naissance,
                    personne.Etat_civil.Departement_naissance, personne.Etat_civil.Libelle_pays_naissance, personne.Profession);
                ImmeubleType immeuble = WinnotDataImporter.BienToImmeubles(bien, WinnotDataImporter.ImportType.Depot).Single();
                Console.WriteLine("immeuble {0}: {1}, cadastre {2}", immeuble.Identifiant, immeuble.Description,
                    string.Join(", ", immeuble.VolumeCollection.SelectMany(v => v.CadastreCollection).Select(c => c.Section + " " + c.Numero + " (" + c.Identifiant + ")")));

                // As the filing screens change them: the name and first names, the description and one parcel, the other gone.
                personne.Etat_civil.Nom = "DURAND-MARTIN";
                personne.Etat_civil.Prenoms = "Paul, Louis, Marie";
                immeuble.Description = "Maison d'habitation";
                var parcelles = immeuble.VolumeCollection[0].CadastreCollection;
                parcelles[0].Numero = "14";
                parcelles.RemoveAt(1);
                bool pp = WinnotDataExporter.SaveClientPersonnePhysiqueToWinnot(personne);
                bool bi = WinnotDataExporter.SaveBienToWinnot(immeuble);
                Client relu = Client.GetClient(client.Num);
                Bien bienRelu = Bien.GetBien(bien.Id);
                Console.WriteLine("client réécrit ({0}): {1} {2} / {3}", pp, relu.Nom, relu.Prenom, relu.Prenoms2);
                Console.WriteLine("bien réécrit ({0}): {1}, cadastre {2}", bi, bienRelu.Genre, string.Join(", ", bienRelu.Cadastres.Select(c => c.Section + " " + c.Numero)));
                return pp && bi ? 0 : 1;
            }
            finally
            {
                Bien.GetBien(bien.Id)?.Delete();
                client.Delete();
            }
        }
    }
}
