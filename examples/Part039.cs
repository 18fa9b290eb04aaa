using System;
using System.IO;
using Ralbenex.WinNotaires.AAE.Services;

namespace Examples
{
    // Part 039 (the AAE services). Jobs:
    //   preuve <xml> [V1|V3|V4] [PreuveDepotActe|AttestationSignatureActe|...]   the proof rendered to HTML beside the
    //            XML with its stylesheet; the stylesheets, CSS, fonts and logos are written to a working folder
    //   callback   the OSF callback server (012's WCFConnecteurCallback) started, its address shown, then stopped
    public static class Part039
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "preuve" when args.Length > 1:
                    var version = args.Length > 2 ? (PreuvesHelper.VersionXSL)Enum.Parse(typeof(PreuvesHelper.VersionXSL), args[2]) : PreuvesHelper.VersionXSL.V4;
                    var type = args.Length > 3 ? (PreuvesHelper.PreuveType)Enum.Parse(typeof(PreuvesHelper.PreuveType), args[3]) : PreuvesHelper.PreuveType.PreuveDepotActe;
                    string temp = Path.Combine(Path.GetTempPath(), "winnot039");
                    string xml = Path.GetFullPath(args[1]);
                    PreuvesHelper.TransformXSL(temp, xml, version, type);
                    string html = PreuvesHelper.GetHtmlPath(xml);
                    Console.WriteLine("HTML: {0}", html);
                    Console.WriteLine(File.ReadAllText(html));
                    Console.WriteLine("vue: {0}", PreuvesHelper.PreparerView(temp, html));
                    return 0;
                case "callback":
                    var serveur = CallbackOSFServeur.Instance;
                    serveur.Start();
                    Console.WriteLine("démarré: {0}, adresse {1}", serveur.IsStarted, serveur.OSFCallbackBaseAddress);
                    serveur.Dispose();
                    Console.WriteLine("arrêté");
                    return 0;
                default:
                    Console.WriteLine("usage: 039 preuve <xml> [V1|V3|V4] [type] | callback");
                    return 2;
            }
        }
    }
}
