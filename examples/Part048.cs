using System;
using System.Configuration;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;

namespace Examples
{
    /// <summary>
    /// Télé@ctes business layer (048), the part of it in the build: the COMEDEC communes that take civil-status
    /// requests, fetched from the communes service (its stand-in, stubs/PlaneteServices started with --communes) into
    /// the office data folder, then searched by act and name. The example does the host's part: a Winnot.ini of its
    /// own (data folder, direct call) and the CommuneService setting in the program's configuration.
    ///   communes <Aucun|ActesNaissance|ActesMariage|ActesDeces> [recherche] [url du service]
    /// </summary>
    public static class Part048
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2 || args[0] != "communes")
            {
                Console.WriteLine("usage: 048 communes <Aucun|ActesNaissance|ActesMariage|ActesDeces> [recherche] [url du service]");
                return 2;
            }
            string dir = Path.Combine(Path.GetTempPath(), "winnot048");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "Winnot.ini");
            File.WriteAllText(ini, "[QUAVODEX]\r\nCOMEDECPLANETE=NON\r\nrepertoiredossiers=" + dir + "\r\n");
            ParametresIni.WinIni = ini;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("CommuneService");
            config.AppSettings.Settings.Add("CommuneService", args.Length > 3 ? args[3] : "http://127.0.0.1:8098/communes");
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");

            if (!CommuneComedec.RecupererListeCommuneComedec(false))
            {
                Console.WriteLine("Liste des communes non récupérée (voir le journal)");
                return 1;
            }
            Console.WriteLine("Liste enregistrée dans " + CollectionCommuneComedec.GetFichierDesCommunes());
            var service = (TypeService)Enum.Parse(typeof(TypeService), args[1]);
            CollectionCommuneComedec communes = CollectionCommuneComedec.GetListeCommunesFromService(service, args.Length > 2 ? args[2] : "");
            foreach (CommuneComedec commune in communes ?? new CollectionCommuneComedec())
                Console.WriteLine(commune.CodeInseeAffiche + " " + commune.NomCommuneEnrichi + " (" + commune.CodeDepartement + ")"
                    + (commune.ActeNaissance ? " naissance" : "") + (commune.ActeMariage ? " mariage" : "") + (commune.ActeDeces ? " décès" : ""));
            Console.WriteLine((communes == null ? 0 : communes.Count) + " commune(s)");
            return 0;
        }
    }
}
