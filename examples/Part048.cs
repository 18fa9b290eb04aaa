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
    public static partial class Part048
    {
        /// <summary>
        /// A Télé@ctes flux stored in the history of its file and deed, the way a received reply is filed:
        ///   historique &lt;fichier flux&gt; [dossier] [acte] [TypeFlux] [numéro de message]
        /// The data folder is a Winnot.ini of the example's own (temp folder winnot048).
        /// </summary>
        private static int Historique(string[] args)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot048");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "Winnot.ini");
            File.WriteAllText(ini, "[QUAVODEX]\r\nrepertoiredossiers=" + dir + "\r\n");
            ParametresIni.WinIni = ini;
            int dossier = args.Length > 2 ? int.Parse(args[2]) : 0, acte = args.Length > 3 ? int.Parse(args[3]) : 0;
            var type = args.Length > 4 ? (ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux)Enum.Parse(typeof(ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux), args[4])
                : ZalsaRen.WinNotaires.Common.Teleactes.TypeFlux.AOP;
            string relatif = string.Empty;
            bool ok = Ralbenex.WinNotaires.Teleactes.Business.Historique.Historique.SauvegardeFlux(args[1], dossier, acte, string.Empty,
                args.Length > 5 ? int.Parse(args[5]) : 0, type, ref relatif);
            Console.WriteLine(ok ? "Flux historisé : " + Path.Combine(ParametresIni.RepertoireHistoriqueTeleactes, relatif.TrimStart('/', '\\'))
                : "Flux non historisé");
            return ok ? 0 : 1;
        }

        public static int Run(string[] args)
        {
            int code;
            if (RunPlusValues(args, out code)) // the jobs of Part048PlusValues.cs
                return code;
            if (RunCyteTra(args, out code)) // the job of Part048CyteTra.cs
                return code;
            if (RunEtatCivil(args, out code)) // the job of Part048EtatCivil.cs
                return code;
            if (RunFormalites(args, out code)) // the job of Part048Formalites.cs
                return code;
            if (RunFlux(args, out code)) // the job of Part048Flux.cs
                return code;
            if (RunCouts(args, out code)) // the jobs of Part048Couts.cs
                return code;
            if (args.Length >= 4 && args[0] == "pvi")
                return Pvi(args);
            if (args.Length >= 2 && args[0] == "historique")
                return Historique(args);
            if (args.Length >= 5 && args[0] == "casier")
                return Casier(args);
            if (args.Length >= 1 && args[0] == "signets")
                return Signets(args);
            if (args.Length >= 3 && args[0] == "referentiel")
                return Referentiel(args);
            if (args.Length >= 3 && args[0] == "requisition")
                return Requisition(args);
            if (args.Length >= 3 && args[0] == "copie")
                return Copie(args);
            if (args.Length < 2 || args[0] != "communes")
            {
                Console.WriteLine("usage: 048 communes <Aucun|ActesNaissance|ActesMariage|ActesDeces> [recherche] [url du service]");
                Console.WriteLine("       048 historique <fichier flux> [dossier] [acte] [TypeFlux] [numéro de message]");
                Console.WriteLine("       048 pvi <prix de cession> <prix d'acquisition> <années après la 5e> [frais d'acquisition] [France|CEelargie|Autre]");
                Console.WriteLine("       048 requisition <code SPF> <titre> [nom] [prénom] [odbc]");
                Console.WriteLine("       048 copie <code SPF> <année> <numéro> [odbc]");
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
            var fr = System.Globalization.CultureInfo.CurrentCulture;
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

        /// <summary>
        /// A criminal-record request (bulletin n°2) built as the request screen fills it, written as its CJN flux and
        /// checked (flux schema, then the request's rules):
        ///   casier <nom> <prénoms> <jj/mm/aaaa> <M|F> [commune de naissance] [son code INSEE]
        /// </summary>
        private static int Casier(string[] args)
        {
            DateTime naissance = DateTime.ParseExact(args[3], "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            string commune = args.Length > 5 ? args[5] : "PARIS";
            string insee = args.Length > 6 ? args[6] : "75056";
            var demande = new Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.DemandeCasierJudiciaire();
            demande.RefDemandeLigne1 = "1";
            demande.Titre = "CJN " + args[1];
            demande.Service = "B2";
            demande.MotifDemande = "ASPRO";
            demande.Nom = args[1];
            demande.Prenoms = args[2];
            demande.DateNaissanceJour = naissance.Day.ToString("00");
            demande.DateNaissanceMois = naissance.Month.ToString("00");
            demande.DateNaissanceAnnee = naissance.Year.ToString();
            demande.CodeISOPaysNaissance = "250";
            demande.PaysNaissance = "FRANCE";
            demande.LibelleVille = commune;
            demande.LibelleVilleEtrangere = commune;
            demande.CodeDeptCommuneNaissance = insee.Substring(0, 2);
            demande.CodeCommuneNaissance = insee.Substring(2);
            demande.Sexe = (Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire.typeCjnSexe)Enum.Parse(typeof(Ralbenex.WinNotaires.Teleactes.Common.CasierJudiciaire.typeCjnSexe), args[4]);
            demande.Crpcen = "012345";
            demande.DateDemande = DateTime.Now;
            demande.DemandeurIdSacre = "0123450001";
            demande.DemandeurNom = "NOTAIRE";
            demande.DemandeurPrenom = "Jean";
            Console.WriteLine(Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.DemandeCasierJudiciaireSend.GetUnsignedFlux(demande));
            string erreurs;
            bool valide = Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.DemandeCasierJudiciaire.IsDemandeValide(demande, out erreurs);
            Console.WriteLine(valide ? "Demande valide" : "Demande non valide :" + erreurs);
            return valide ? 0 : 1;
        }

        /// <summary>
        /// The merge-field bookmarks (RMT ou AUT ou MOD suivi de la table, puis çchampçindex1çindex2çindex3çrôle) of a deed saved as Word 2003 XML, read
        /// by the deed parser, with the deed text they hold; without a file, a small deed of one seller is written first:
        ///   signets [acte.xml]
        /// </summary>
        private static int Signets(string[] args)
        {
            string fichier = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "acte048.xml");
            if (args.Length < 2)
                File.WriteAllText(fichier, "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<w:wordDocument xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\" xmlns:aml=\"http://schemas.microsoft.com/aml/2001/core\">"
                    + "<w:body><ns0:acte xmlns:ns0=\"http://schemas.quavodex.fr/acte-vente-simple\"><w:p><w:r><w:t>VENDEUR : </w:t></w:r>"
                    + "<aml:annotation aml:id=\"1\" w:type=\"Word.Bookmark.Start\" w:name=\"RMTCLIçCLI_NOMç1ç2ç3çVENDEUR\"/>"
                    + "<w:r><w:t>DUPONT</w:t></w:r><aml:annotation aml:id=\"1\" w:type=\"Word.Bookmark.End\"/></w:p></ns0:acte></w:body></w:wordDocument>");
            var parser = new Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange.XmlActeParser().ParseFile(fichier);
            foreach (var signet in parser.BkmExtracted)
                Console.WriteLine(signet.CodeTable + " " + signet.FieldName + " " + signet.Index1 + "/" + signet.Index2 + "/" + signet.Index3
                    + " " + signet.Role + " : " + signet.Texte);
            Console.WriteLine(parser.BkmExtracted.Count + " signet(s)");
            Console.WriteLine(parser.Xml);
            return parser.BkmExtracted.Count > 0 ? 0 : 1;
        }

        /// <summary>
        /// The CJN reference data (towns and countries of birth): the JSON lists of the REF-LRA archive read and kept
        /// as the office's XML lists, the steps FichierReferentiel.RecupererReferentielCJN takes once the archive is
        /// unpacked (that method itself shows WPF message boxes, which Mono lacks), then the towns whose name starts
        /// with the one searched and the countries whose name holds it:
        ///   referentiel <communes.json> <pays.json> [recherche]
        /// </summary>
        private static int Referentiel(string[] args)
        {
            string dir = Path.Combine(Path.GetTempPath(), "winnot048cjn");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "Winnot.ini");
            File.WriteAllText(ini, "[QUAVODEX]\r\nrepertoiredossiers=" + dir + "\r\n");
            ParametresIni.WinIni = ini;
            var communes = Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionCommuneCasier.LoadFromJSonFile(args[1]);
            var pays = Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionPaysCasier.LoadFromJSonFile(args[2]);
            Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionCommuneCasier.ListToXml(communes);
            Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionPaysCasier.ListToXml(pays);
            Console.WriteLine(communes.Count + " commune(s), " + pays.Count + " pays dans "
                + Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionCommuneCasier.FichierDesCommunesPath() + " et "
                + Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionPaysCasier.FichierDesPaysPath());
            if (args.Length > 3)
            {
                foreach (var commune in Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionCommuneCasier.GetCommuneSearched(args[3]))
                    Console.WriteLine("commune " + commune.rcCodeDep + commune.rcCodeCom + " " + commune.ArticleAndNom);
                foreach (var p in Ralbenex.WinNotaires.Teleactes.Business.CasierJudiciaire.CollectionPaysCasier.GetPaysFromLibelle(args[3]))
                    Console.WriteLine("pays " + p.rpCodeNum3 + " " + p.rpLibCOG);
            }
            return 0;
        }

        /// <summary>
        /// The office database of part 043 (`E 043 schema` creates it) and its folders, as the host sets them.
        /// </summary>
        private static void Bureau(string[] args, int odbcIndex)
        {
            string odbc = args.Length > odbcIndex ? args[odbcIndex] : Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC")
                ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";
            string dir = Path.Combine(Path.GetTempPath(), "winnot048");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers="
                + Path.Combine(dir, "donnees") + "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            // The office's own settings (its PARAM row), entered once in the software's set-up screen.
            var etude = ParametresEtude.Current;
            if (string.IsNullOrEmpty(etude.TypeScpNotaire) || string.IsNullOrEmpty(etude.NomEtude))
            {
                etude.NomEtude = "OFFICE NOTARIAL";
                etude.TypeScpNotaire = "NOT";
                etude.VilleEtude = "PARIS";
                etude.Crpcen = "75001";
                etude.Save();
            }
        }

        /// <summary>
        /// A land-file requisition on one person, made as the requisition screen makes it, saved (REQUIS and DOCAACT
        /// rows, full XML in the file's archive), read back, checked against the 2009 rules and written as its 2005 flux:
        ///   requisition &lt;code SPF (7 caractères)&gt; &lt;titre&gt; [nom] [prénom] [odbc]
        /// </summary>
        private static int Requisition(string[] args)
        {
            Bureau(args, 5);
            // Filled as the requisition screen fills a requisition on persons (importing the deed's parties and
            // properties, GetInfoFromWinNotForCreation, reads the deed's properties through a query 043's schema lacks).
            var requisition = new Ralbenex.WinNotaires.Teleactes.Common.Requisition.RequisitionHF(48, 0)
            {
                CodeSages = args[1], Titre = args[2], ReferenceRequisition = args[2]
            };
            requisition.Demandeur.Nom = ParametresEtude.Current.NomEtude;
            requisition.Demandeur.Commune = ParametresEtude.Current.VilleEtude;
            requisition.Demandeur.Crpcen = ParametresEtude.Current.Crpcen;
            requisition.Cout.Total = 12;
            var personne = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType();
            personne.Etat_civil.Nom = args.Length > 3 ? args[3] : "DUPONT";
            personne.Etat_civil.PrenomCollection.Add(new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PrenomEtatCivilType { Prenom = args.Length > 4 ? args[4] : "Jean" });
            personne.Etat_civil.Date_naissance = "12/03/1960";
            personne.Etat_civil.Commune_naissance = "PARIS";
            personne.Etat_civil.Libelle_pays_naissance = "FRANCE";
            requisition.PersonneCollection.Add(new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType { Personne_physique = personne });

            var controleur = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition);
            Console.WriteLine("Réquisition enregistrée : " + controleur.Save() + " (n° " + requisition.Numero + ", document " + requisition.NumeroDocument + ")");
            var relue = new Ralbenex.WinNotaires.Teleactes.Business.Requisition.RequisitionControleur(requisition.Numero).Requisition;
            Console.WriteLine("Relue : " + relue.Titre + ", SPF " + relue.CodeSages + ", état " + relue.Etat + ", " + relue.PersonneCollection.Count + " personne(s)");

            var resultats = ZalsaRen.Common.Validation.ValidationFactory.CreateValidatorFromAttributes(relue.GetType(), "Ruleset2009").Validate(relue);
            foreach (var resultat in resultats)
                Console.WriteLine("Règle non respectée : " + resultat.Key + " : " + resultat.Message);
            Console.WriteLine(resultats.IsValid ? "Réquisition valide" : "Réquisition non valide");

            var label = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Label.LabelType
            {
                Code_sages = relue.CodeSages, Reference_externe_usager = relue.Numero.ToString(), Reference_externe_dossier = "48",
                Reference_dossier_systeme = relue.NumeroDocument.ToString(), Horodatage = DateTime.Now
            };
            var flux = Ralbenex.WinNotaires.Teleactes.Business.Requisition.FluxRequisition.CreateFlux(label, relue);
            var xml = new System.Text.StringBuilder();
            using (var writer = System.Xml.XmlWriter.Create(xml, new System.Xml.XmlWriterSettings { Indent = true }))
                Ralbenex.WinNotaires.Teleactes.Business.Serialisation.Serialisation2005.XmlWriteFluxRequisition2005(flux, writer);
            Console.WriteLine(xml);
            return resultats.IsValid ? 0 : 1;
        }

        /// <summary>
        /// A request for a copy of a published deed (type 1 reference: office, year, volume letter and number, date),
        /// saved (DDECOPIE and DOCAACT rows, full XML in the file's archive), read back and shown as stored:
        ///   copie &lt;code SPF&gt; &lt;année&gt; &lt;numéro&gt; [odbc]
        /// </summary>
        private static int Copie(string[] args)
        {
            Bureau(args, 4);
            var demande = new Ralbenex.WinNotaires.Teleactes.Common.DdeCopie.DemandeCopie();
            Ralbenex.WinNotaires.Teleactes.Business.DdeCopie.DdeCopieStorage.GetInfoFromWinNotForCreation(demande, 48, 0);
            demande.CodeSages = args[1];
            demande.Titre = "COPIE " + args[2] + " P " + args[3];
            demande.Document.CodeChDepot = args[1];
            demande.Document.ReferenceDocument.ReferenceFormaliteType1 = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.RefType1DateType
            {
                CodeSages = args[1], Annee = args[2], Lettre_enliassement = ZalsaRen.WinNotaires.Common.Teleactes.Enum_Lettre_Enliassement.P,
                Numero_enliassement = args.Length > 3 ? args[3] : "1", Date = new DateTime(int.Parse(args[2]), 1, 15)
            };
            var controleur = new Ralbenex.WinNotaires.Teleactes.Business.DdeCopie.DdeCopieControleur(demande);
            Console.WriteLine("Demande enregistrée : " + controleur.Save() + " (n° " + demande.Numero + ", document " + demande.NumeroDocument + ")");
            var relue = new Ralbenex.WinNotaires.Teleactes.Business.DdeCopie.DdeCopieControleur(demande.Numero).Demande;
            Console.WriteLine("Relue : " + relue.Titre + ", état " + relue.Etat + ", action " + relue.Action_ch.Type_action);
            Console.WriteLine(ZalsaRen.Common.Xml.XmlSerialization.ToXmlString(relue));
            return relue.Numero == demande.Numero ? 0 : 1;
        }

        private static void Ligne(string libelle, IResultat<decimal> resultat)
        {
            Console.WriteLine("{0,-45} {1,15}", libelle, resultat == null ? "-" : resultat.IsValid ? resultat.Valeur.ToString("N2") : "invalide");
        }
    }
}
