using System;
using Ralbenex.Notaires.RealCGU;

namespace Examples
{
    /// <summary>
    /// Terms of use (CGU) of the network services (032), against the CGU service's stand-in
    /// (stubs/RealCguService, on 127.0.0.1:8095 as the url_CguRestService setting says).
    ///   produits              active products
    ///   read PDT SRV          the CGU in force and the announced one, and who signed
    ///   sign PDT SRV          signs the CGU in force as the connected user, then checks it
    /// </summary>
    public static class Part032
    {
        public static int Run(string[] args)
        {
            var ws = new WebServices_RealCGU();
            switch (args.Length > 0 ? args[0] : "")
            {
                case "produits":
                    foreach (Produit p in ws.getListProduitsActifs()) Console.WriteLine(p.pdtCode + " : " + p.pdtLibelle);
                    return 0;
                case "read":
                    CGU cgu = ws.getCGU_ServiceProduit(args[1], args[2]);
                    if (cgu == null) { Console.WriteLine(ws.GetLastMessageError()); return 1; }
                    Console.WriteLine("CGU " + cgu.version + " du " + cgu.dateEffet.ToShortDateString() + " : " + cgu.texte);
                    CGU future = ws.getCGU_Future_ServiceProduit(args[1], args[2]);
                    Console.WriteLine(future == null ? "Pas de CGU annoncée." : "CGU annoncée " + future.version + " au " + future.dateEffet.ToShortDateString());
                    Console.WriteLine("Signée par l'office : " + ws.getIs_CguSigneParOffice(args[1], args[2]));
                    foreach (Signataire s in ws.getSignatairesCgu(args[1], args[2]) ?? new System.Collections.Generic.List<Signataire>())
                        Console.WriteLine("  " + s.cn + " le " + s.dateSignature);
                    return 0;
                case "sign":
                    ws.post_SignerCGU(args[1], args[2]);
                    Console.WriteLine("Signature : " + ws.GetLastHttpStatusCode() + " " + ws.GetLastMessageError());
                    Console.WriteLine("Signée par l'office : " + ws.getIs_CguSigneParOffice(args[1], args[2]));
                    return 0;
                default:
                    Console.WriteLine("usage: 032 produits | read PDT SRV | sign PDT SRV");
                    return 2;
            }
        }
    }
}
