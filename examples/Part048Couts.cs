using System;
using System.Globalization;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Business.Inscriptions;
using Ralbenex.WinNotaires.Teleactes.Business.Radiations;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Examples
{
    /// <summary>
    /// Part 048, costs of filings (helper file of Part048.cs, needs 048's core cluster in the build):
    ///   inscription &lt;montant du prêt&gt; &lt;accessoires&gt; [HCON|PRPD|PVEN|PRIV|HCOR] — a mortgage registration's cost
    ///     (InscriptionHypothecaire.CalculCoutTotalAuto: mortgage tax 0.7 % + 2.14 % of it, floor 25; registrar 0.05 %, floor 8);
    ///   radiation &lt;assiette&gt; [plein|reduit] [simple] — a release's cost (full: registrar 0.1 %/0.05 %, simplified 0.05 %/0.025 %, floor 15);
    ///   droits &lt;acte&gt; &lt;droits:abattement:taxe IdF&gt;... [odbc] — a deed's duty calculations saved per office (CALCDROI rows), then its
    ///     duties, allowance and Île-de-France tax summed over every office (TeleactesBusiness.CalculDesDroits/CalculCoutAbattement/CalculTaxeIdf);
    ///   cout-depot &lt;code SPF&gt; &lt;prix&gt;[:&lt;prix&gt;...] [odbc] — a sale deed of the office database (one designation per price, the duty
    ///     calculation its drafting saved, CALCDROI) filed in the 2009 version: its duties taken from the deed (GetDroitsFromActNum) and
    ///     its cost computed as the filing screen does (DepotCalculCoutTotalAuto: TeleactesBusiness.CalculCoutTotalAuto, CalculCSI).
    /// </summary>
    public static partial class Part048
    {
        private static bool RunCouts(string[] args, out int code)
        {
            code = 0;
            var fr = CultureInfo.CurrentCulture;
            if (args.Length >= 3 && args[0] == "inscription")
            {
                var inscription = new InscriptionHypothecaire();
                inscription.Formalite.CreanceGarantie.MontantPret = decimal.Parse(args[1], fr);
                inscription.Formalite.CreanceGarantie.MontantAccessoires = decimal.Parse(args[2], fr);
                if (args.Length > 3) inscription.Depot.NatureFormalite = (NatureFormaliteInscription)Enum.Parse(typeof(NatureFormaliteInscription), args[3]);
                inscription.CalculCoutTotalAuto();
                var c = inscription.CoutInscription;
                Console.WriteLine("Taxe et frais d'assiette : " + c.CoutHypotheques + ", contribution de sécurité immobilière : " + c.CoutSalaireConservateur
                    + ", prorogations : " + c.CoutProrogation + ", total : " + c.Cout);
                return true;
            }
            if (args.Length >= 2 && args[0] == "radiation")
            {
                bool plein = args.Length < 3 || args[2] != "reduit";
                double cout;
                if (args.Length > 3 && args[3] == "simple")
                {
                    var r = new Ralbenex.WinNotaires.Teleactes.Common.Radiations.CoutRadiation { Assiette = double.Parse(args[1], fr), TauxPlein = plein };
                    cout = RadiationHypothequaireSimple.CalculCoutTotalAuto(r);
                }
                else
                {
                    var radiation = new RadiationHypothequaire();
                    radiation.CoutRadiation.Assiette = double.Parse(args[1], fr);
                    radiation.CoutRadiation.TauxPlein = plein;
                    cout = RadiationHypothequaire.CalculCoutTotalAuto(radiation);
                }
                Console.WriteLine("Coût de la radiation : " + cout);
                return true;
            }
            if (args.Length >= 3 && args[0] == "cout-depot")
            {
                code = CoutDepot(args);
                return true;
            }
            if (args.Length >= 3 && args[0] == "droits")
            {
                int odbc = Array.FindIndex(args, a => a.StartsWith("Driver=", StringComparison.OrdinalIgnoreCase));
                Bureau(args, odbc < 0 ? args.Length : odbc);
                decimal acte = decimal.Parse(args[1], fr);
                for (int i = 2; i < args.Length && i != odbc; i++)
                {
                    string[] v = args[i].Split(':');
                    var calcul = new ZalsaRen.WinNotaires.Business.CalculDroits
                    {
                        Num = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.DroitsPourActe),
                        ActNum = acte, TotalDroit = decimal.Parse(v[0], fr),
                        Abattaxd = v.Length > 1 ? decimal.Parse(v[1], fr) : 0m, Taxidf = v.Length > 2 ? decimal.Parse(v[2], fr) : 0m
                    };
                    calcul.Save();
                }
                Console.WriteLine("Droits : " + Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculDesDroits(acte)
                    + ", abattement : " + Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculCoutAbattement(acte)
                    + ", taxe IdF : " + Ralbenex.WinNotaires.Teleactes.Business.TeleactesBusiness.CalculTaxeIdf(acte));
                return true;
            }
            return false;
        }

        /// <summary>
        /// A sale deed of the office database: its file, its designations (one per price), and the duty calculation its
        /// drafting saved (CALCDROI: clause DRTVTE on the whole price, department 75 at 4.5 %); the deed library's row that
        /// maps that clause to article 1594 D of the tax code (ARTCGI) and the department's rates (TX) are the office's
        /// reference rows, written when absent.
        /// </summary>
        internal static decimal ActeVente(decimal[] prix)
        {
            Reference("ARTCGI", new[] { "ART_NUM", "ART_BIBLE", "ART_MODCALC", "ART_MODELE", "ART_ARTICLE", "ART_PARAG", "ART_ALINEA", "ART_LIBELLE" },
                new object[] { 48001m, "VTE", "DRTVTE", "1594D", "1594", "D", "*1", "Article 1594 D du CGI" }, 1);
            if (ZalsaRen.WinNotaires.Business.Tx.GetTx("75") == null)
                new ZalsaRen.WinNotaires.Business.Tx { NumDepartement = "75", Td1594fq = 0.715m, Tc = 1.2m, Fr1647a = 2.37m, Fr1647b = 2.14m }.Save();
            var dossier = new ZalsaRen.WinNotaires.Business.Dossier { Nom = "VENTE MARTIN / DURAND" };
            dossier.Save();
            var acte = new ZalsaRen.WinNotaires.Business.Acte { Dosnum = dossier.Num, Sufb = "VTE", Nom1 = "Vente", Dats = DateTime.Today, Desc = "<acte><clause id=\"1594D\"/></acte>" };
            acte.Save();
            decimal total = 0;
            foreach (decimal p in prix)
            {
                new ZalsaRen.WinNotaires.Business.DesignationActe { ActNum = acte.Num, Code = "DESGN", Texte = "Lot", PrixVente = p }.Save();
                total += p;
            }
            new ZalsaRen.WinNotaires.Business.CalculDroits
            {
                Num = Ralbenex.WinNotaires.Data.WinnotTools.GetID(Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.DroitsPourActe),
                ActNum = acte.Num, Clause = "DRTVTE", Assiette = total, CodeDepartement = "75", CodeCommune = "056", Commune = "PARIS", N1594D = 4.5m
            }.Save();
            return acte.Num;
        }

        private static int CoutDepot(string[] args)
        {
            var fr = CultureInfo.CurrentCulture;
            Bureau(args, 3);
            decimal acte = ActeVente(args[2].Split(':').Select(p => decimal.Parse(p, fr)).ToArray());
            var depot = new Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente
            {
                CodeSages = args[1], Titre = "VENTE MARTIN / DURAND", VersionCH = VersionProjet.Version2009, TypeDeDepot = TypeDepot.DepotActe, NumeroActe = acte
            };
            Ralbenex.WinNotaires.Teleactes.Business.Depots.DepotActeVente.GetDroitsFromActNum(depot, acte);
            foreach (var droit in depot.Droits2008)
                Console.WriteLine("Droit : " + droit.Articlecgi + " sur " + droit.Basetaxable.ToString(fr) + " (département " + droit.CodeDepartement + ")");
            depot.DepotCalculCoutTotalAuto();
            var c = depot.CoutDuDepot;
            Console.WriteLine("Droits : " + c.CoutDroits + ", contribution de sécurité immobilière : " + c.CoutSalaireConservateur
                + ", prorogations : " + c.CoutProrogation + ", total : " + c.Cout);
            return 0;
        }
    }
}
