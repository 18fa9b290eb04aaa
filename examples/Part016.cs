using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralbenex.Common.Authentification.WinUI;

namespace Examples
{
    // Part 016 (licence marker of the workstation). Jobs, as the office program calls them:
    //   verifier                                   is a valid marker (a SecuNav licence) present on this workstation
    //   ajouter <produit> <codeClient> <clé>       ask the licence service for the marker (stubs/LicenceService refuses)
    //   assistant [codeClient] [secondes]          the marker wizard (under xvfb-run); it is left after the given
    //                                              seconds (default 5), as a user who cancels, and tells the step shown
    public static class Part016
    {
        public static int Run(string[] args)
        {
            MarquageHelper helper = new MarquageHelper();
            switch (args.Length > 0 ? args[0] : "")
            {
                case "verifier":
                    bool present = helper.VerifierMarqueurLocal();
                    Console.WriteLine((present ? "Marqueur valide : " : File.Exists(MarquageHelper.CheminMarqueur) ? "Marqueur refusé (pas une licence valide) : " : "Aucun marqueur : ") + MarquageHelper.CheminMarqueur);
                    return present ? 0 : 1;
                case "ajouter":
                    bool ajoute = helper.AjouterMarqueurParLogiciel(args[1], args[2], args[3], "", null, null);
                    Console.WriteLine(ajoute ? "Marqueur enregistré" : "Marqueur refusé (par le service des licences, ou pas une licence valide)");
                    return ajoute ? 0 : 1;
                case "assistant":
                    int secondes = args.Length > 2 ? int.Parse(args[2]) : 5;
                    Timer timer = new Timer { Interval = secondes * 1000 };
                    timer.Tick += delegate
                    {
                        timer.Stop();
                        foreach (Form form in Application.OpenForms.OfType<MarqueurForm>().ToList())
                        {
                            Control etape = form.Controls.Cast<Control>().FirstOrDefault(c => c.Visible);
                            Console.WriteLine("Etape affichée : " + (etape == null ? "aucune" : etape.GetType().Name));
                            form.Close();
                        }
                    };
                    timer.Start();
                    bool marque = helper.AfficherSaisieMarqueur(true, args.Length > 1 ? args[1] : null, "", null, null);
                    Console.WriteLine(marque ? "Marqueur obtenu" : "Pas de marqueur");
                    return marque ? 0 : 1;
                default:
                    Console.WriteLine("usage: 016 verifier | ajouter <produit> <codeClient> <clé> | assistant [codeClient] [secondes]");
                    return 2;
            }
        }
    }
}
