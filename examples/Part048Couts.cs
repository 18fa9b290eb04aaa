using System;
using System.Globalization;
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
    ///     duties, allowance and Île-de-France tax summed over every office (TeleactesBusiness.CalculDesDroits/CalculCoutAbattement/CalculTaxeIdf).
    /// </summary>
    public static partial class Part048
    {
        private static bool RunCouts(string[] args, out int code)
        {
            code = 0;
            var fr = CultureInfo.InvariantCulture;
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
    }
}
