using System;
using System.Configuration;
using System.IO;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil;
using Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math;

namespace Examples
{
    /// <summary>
    /// Télé@ctes business layer (048), the part of it in the build: the COMEDEC communes that take civil-status
    /// requests, fetched from the communes service (its stand-in, stubs/PlaneteServices started with --communes) into
    /// the office data folder, then searched by act and name. The example does the host's part: a Winnot.ini of its
    /// own (data folder, direct call) and the CommuneService setting in the program's configuration.
    ///   communes <Aucun|ActesNaissance|ActesMariage|ActesDeces> [recherche] [url du service]
    /// And the 2048 capital-gains tax lines of one sold property (one fraction), computed by Calculs2048 with the
    /// rules of February 2012 and shown as a table:
    ///   pvi <prix de cession> <prix d'acquisition> <années de détention après la 5e> [frais d'acquisition] [France|CEelargie|Autre]
    /// </summary>
    public static class Part048
    {
        public static int Run(string[] args)
        {
            if (args.Length >= 4 && args[0] == "pvi")
                return Pvi(args);
            if (args.Length < 2 || args[0] != "communes")
            {
                Console.WriteLine("usage: 048 communes <Aucun|ActesNaissance|ActesMariage|ActesDeces> [recherche] [url du service]");
                Console.WriteLine("       048 pvi <prix de cession> <prix d'acquisition> <années après la 5e> [frais d'acquisition] [France|CEelargie|Autre]");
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
   
        private static int Pvi(string[] args)
        {
            var fr = System.Globalization.CultureInfo.InvariantCulture;
            var constantes = new Constantes2012_Fevrier(0m);
            var calculs = new Calculs2048();
            calculs.Arguments.Cedant = new Arguments.Cedant(CedantPPConstituant.CedantSeul, CedantNature.PersonnePhysique,
                args.Length > 5 ? (CedantResidence)Enum.Parse(typeof(CedantResidence), args[5]) : CedantResidence.France, "FRANCE", "75001", "PARIS");
            int annees = int.Parse(args[3]);
            calculs.Arguments.Fractions.Add(new Fraction(constantes,
                new Arguments.PrixCession(decimal.Parse(args[1], fr)), new Arguments.ChargesCessionAcquereur(0m),
                new Arguments.FraisCessionVendeur(0m), new Arguments.PrixAcquisition(decimal.Parse(args[2], fr)),
                new Arguments.ChargesAcquisition(0m), new Arguments.FraisAcquisitionATitreGratuit(0m),
                new Arguments.FraisAcquisitionATitreOnereux(args.Length > 4 ? decimal.Parse(args[4], fr) : 0m),
                new Arguments.DepensesConstruction(0m), new Arguments.FraisVoirie(0m),
                new Arguments.NombreAnneesDetentionApresLa5emeAnnee(annees), new Arguments.ExonerationPlusValue(0m),
                new Arguments.NombreAnneesDetentionApresLa5emeAnneePS(annees), new Arguments.ExonerationPlusValuePS(0m)));
            // No building land in this sale: its two land taxes (TFCTC, TCTNRC) get zero amounts.
            Arguments2048 a = calculs.Arguments;
            a.TFCTCPrixCessionTerrain = new Arguments.TFCTC.PrixCessionTerrain(0m);
            a.TFCTCChargesAcquereur = new Arguments.TFCTC.ChargesAcquereur(0m);
            a.TFCTCFraisVendeur = new Arguments.TFCTC.FraisVendeur(0m);
            a.TFCTCPrixAcquisitionTerrain = new Arguments.TFCTC.PrixAcquisitionTerrain(0m);
            a.TFCTCPrixAcquisitionTerrainActualise = new Arguments.TFCTC.PrixAcquisitionTerrainActualise(0m);
            a.TFCTCMontantExoPartielle = new Arguments.TFCTC.MontantExoPartielle(0m);
            a.TCTNRCPrixCessionTerrain = new Arguments.TCTNRC.PrixCessionTerrain(0m);
            a.TCTNRCChargesAcquereur = new Arguments.TCTNRC.ChargesAcquereur(0m);
            a.TCTNRCFraisVendeur = new Arguments.TCTNRC.FraisVendeur(0m);
            a.TCTNRCPrixAcquisitionTerrain = new Arguments.TCTNRC.PrixAcquisitionTerrain(0m);
            a.TCTNRCPrixAcquisitionTerrainActualise = new Arguments.TCTNRC.PrixAcquisitionTerrainActualise(0m);
            a.TCTNRCNombreAnneesEcoulees = new Arguments.TCTNRC.NombreAnneesEcoulees(0m);
            calculs.Calculer(constantes);
            Resultats2048 r = calculs.Resultats;
            FractionResultats2048 f = calculs.Arguments.Fractions[0].Resultats;
            Console.WriteLine("{0,-45} {1,15}", "Ligne", "Montant");
            Ligne("Prix de cession corrigé", f.PrixCessionCorrige);
            Ligne("Prix d'acquisition corrigé", f.PrixAcquisitionCorrige);
            Ligne("Plus-value brute", f.PlusValueBrute);
            Ligne("Plus-value imposable", f.PlusValueImposable);
            Ligne("Plus-value nette imposable globale", r.PviGlobaleNette);
            Ligne("Impôt sur le revenu", r.ImpotApresAbattement);
            Ligne("CSG", r.Csg);
            Ligne("CRDS", r.Crds);
            Ligne("Prélèvement social", r.PrelevementSocial);
            Ligne("Total à payer", r.TotalAPayer);
            foreach (string erreur in calculs.Erreurs)
                Console.WriteLine("Erreur : " + erreur);
            return calculs.Erreurs.Count == 0 ? 0 : 1;
        }

        private static void Ligne(string libelle, IResultat<decimal> resultat)
        {
            Console.WriteLine("{0,-45} {1,15}", libelle, resultat == null ? "-" : resultat.IsValid ? resultat.Valeur.ToString("N2") : "invalide");
        }
    }
}
