using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Planete.Services;
using ZalsaRen.WinNotaires.Planete.Services.CommuneComedecService;

namespace Examples
{
    /// <summary>
    /// Planète messaging client (054) against the services' stand-in (stubs/PlaneteServices on 127.0.0.1:8098). The
    /// example does the host's part: a Winnot.ini of its own with RealSsl and the OpenTrust card off (the RealSsl host
    /// service is not part of the program), the WebPass proxy at the stand-in, and for the jobs that read the office
    /// settings (CRPCEN, reception folder) the office database of part 043 (MariaDB, ODBC).
    ///   envoyer <destinataire> <flux> <fichier>   sends a file as a message part (new conversation)
    ///   nombre <crpcen> [flux...]                  messages waiting for an office (Télé@ctes fluxes if none given)
    ///   utilisateur                                card holder id and role, and whether the office may download
    ///   recevoir [odbc]                            downloads and acknowledges the office's messages into its reception folder
    ///   communes [url]                             the COMEDEC communes (service address in the CommuneService setting)
    /// </summary>
    public static class Part054
    {
        const string Odbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            string dir = Path.Combine(Path.GetTempPath(), "winnot054");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "Winnot.ini");
            string proxy = Environment.GetEnvironmentVariable("PLANETE_PROXY") ?? "127.0.0.1:8098";
            string odbc = args.Length > 1 && job == "recevoir" ? args[1] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? Odbc;
            File.WriteAllText(ini, "[QUAVODEX]\r\nREALSSLACTIF=NON\r\nOTACTIF=NON\r\nPROXY_PLANETE=" + proxy + "\r\nBaseMySql=" + odbc
                + "\r\nrepertoiredossiers=" + dir + "\r\nRepertoireTempo=" + dir + "\r\nDernierConnecte=ADM\r\n");
            ParametresIni.WinIni = ini;
            var helper = new Helper();
            try
            {
                switch (job)
                {
                    case "envoyer":
                    {
                        DateTime horodatage;
                        string id = helper.send(File.ReadAllText(args[3], Encoding.UTF8), "", args[1], args[2], "flux", out horodatage, VersionProjet.Version2009);
                        Console.WriteLine("Message " + id + " envoyé le " + horodatage.ToString("dd/MM/yyyy HH:mm:ss"));
                        return 0;
                    }
                    case "nombre":
                        Console.WriteLine(helper.GetNumber(args[1], new string[0], VersionProjet.Version2009, TypeProjet.Teleactes) + " message(s) en attente");
                        return 0;
                    case "utilisateur":
                        Console.WriteLine("Identifiant : " + Helper.getUserID() + ", rôle : " + helper.getUserRole());
                        return 0;
                    case "recevoir":
                    {
                        string reception = Office(dir);
                        helper.DownloadProgress += (pos, max) => Console.WriteLine("  " + pos + "/" + max);
                        helper.DownloadAllMessages(VersionProjet.Version2009, new string[0], TypeProjet.Teleactes);
                        foreach (string fichier in Directory.GetFiles(reception, "*.xml"))
                            Console.WriteLine(Path.GetFileName(fichier));
                        return 0;
                    }
                    case "communes":
                    {
                        // The host's setting: the address of the communes service in the program's configuration.
                        Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        config.AppSettings.Settings.Remove("CommuneService");
                        config.AppSettings.Settings.Add("CommuneService", args.Length > 1 ? args[1] : "http://127.0.0.1:8098/communes");
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                        type_commune[] communes;
                        bool ok = Helper.RecupererListeCommuneComedec(out communes);
                        foreach (type_commune commune in communes ?? new type_commune[0])
                            Console.WriteLine(commune.insee + " " + commune.departement + " " + commune.nom_commune_enrichi);
                        Console.WriteLine(ok ? (communes ?? new type_commune[0]).Length + " commune(s)" : "Liste des communes non récupérée (voir le journal)");
                        return ok ? 0 : 1;
                    }
                    default:
                        Console.WriteLine("jobs: envoyer <destinataire> <flux> <fichier> | nombre <crpcen> | utilisateur | recevoir [odbc] | communes [url]");
                        return 2;
                }
            }
            catch (Helper.PlaneteException ex)
            {
                Console.WriteLine(ex.Message + (string.IsNullOrEmpty(ex.PlaneteErrorMessage) ? "" : Environment.NewLine + ex.PlaneteErrorMessage));
                return 1;
            }
            catch (System.Data.Common.DbException ex)
            {
                Console.WriteLine("Base de l'office inaccessible : " + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// The office settings in the database of part 043: the PARAM row with the CRPCEN of the user's card and the
        /// reception folder, the ini named in the registry key the program reads.
        /// </summary>
        private static string Office(string dir)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            string reception = Path.Combine(dir, "reception");
            Directory.CreateDirectory(reception);
            foreach (string fichier in Directory.GetFiles(reception)) File.Delete(fichier);
            string sql;
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (var r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            string param = sql.Split(';').Select(x => x.Trim()).First(x => x.StartsWith("CREATE TABLE PARAM "));
            WinnotDB.Connection.ExecuteSQL(param.Replace("CREATE TABLE PARAM ", "CREATE TABLE IF NOT EXISTS PARAM "));
            ParametresEtude.ResetCache();
            ParametresEtude office = ParametresEtude.Current;
            office.Crpcen = Helper.getUserID();
            office.RepertoireReceptionTAV2005 = reception;
            office.Save();
            ParametresEtude.ResetCache();
            return reception;
        }
    }
}
