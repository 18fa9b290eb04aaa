using System;
using ZalsaRen.Common.Adresse;

namespace Examples
{
    /// <summary>
    /// ZalsaRen.Common.Adresse: a four-line address split into number, extension, street type and name; a country
    /// name normalised; a postcode and town checked (this one needs the postcode list, absent from the sources).
    /// </summary>
    public static class Part051
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "adresse":
                {
                    // args: LIGNE1 [LIGNE2 [LIGNE3 [LIGNE4]]]
                    var ca = new ControleAdresse(Arg(args, 1), Arg(args, 2), Arg(args, 3), Arg(args, 4));
                    Console.WriteLine("numéro    : " + ca.Get_NumVoie());
                    Console.WriteLine("extension : " + ca.Get_Extension());
                    Console.WriteLine("type voie : " + ca.Get_TypeVoie());
                    Console.WriteLine("nom voie  : " + ca.Get_NomVoie());
                    Console.WriteLine("voie      : " + ca.Get_Voie());
                    Console.WriteLine("ligne 2   : " + ca.Get_Ligne2());
                    Console.WriteLine("lignes 3-5: " + ca.Get_Ligne3_5());
                    return 0;
                }
                case "pays":
                    Console.WriteLine(new ControlePays(Arg(args, 1)).Get_Pays());
                    return 0;
                case "codepostal":
                {
                    // args: VILLE CODE_POSTAL
                    ControleCodePostal ccp;
                    try
                    {
                        ccp = new ControleCodePostal(Arg(args, 1), Arg(args, 2));
                    }
                    catch (NullReferenceException)
                    {
                        // DataCP reads the postcode list from an embedded resource that the sources don't hold.
                        Console.WriteLine("liste des codes postaux absente (ressource cpcode.txt) : contrôle impossible");
                        return 1;
                    }
                    Console.WriteLine("code postal : " + ccp.Get_CP());
                    Console.WriteLine("ville       : " + ccp.Get_Ville());
                    Console.WriteLine("lieu-dit    : " + ccp.Get_LieuDit());
                    return 0;
                }
                default:
                    Console.WriteLine("jobs: adresse LIGNE1 [LIGNE2 [LIGNE3 [LIGNE4]]] | pays NOM | codepostal VILLE CP");
                    return 2;
            }
        }

        private static string Arg(string[] args, int i)
        {
            return args.Length > i ? args[i] : "";
        }
    }
}
