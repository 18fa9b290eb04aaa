using System;
using System.IO;
using Ralbenex.WinNotaires.AAE.PiecesModel;
using Ralbenex.WinNotaires.Data;

namespace Examples
{
    // Part 038 (the AAE piece model). Job:
    //   extraire <fichier>   a MICEN annex of filing 42 held in a filing, copied to the temporary folder of
    //                        Winnot.ini (here a working folder under the system temp) as the program opens it
    public static class Part038
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2 || args[0] != "extraire") { Console.WriteLine("usage: 038 extraire <fichier>"); return 2; }
            string dir = Path.Combine(Path.GetTempPath(), "winnot038");
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\n");
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");

            var depot = new AaseDoc("Vente DURAND / MARTIN", 42);
            depot.AjouterMicenPiece(new MicenPiece(42001, "Plan", "Plan cadastral", Path.GetFullPath(args[1]), NatureMicenPieceType.AnnexeMicen, DateTime.Now));
            foreach (MicenPiece piece in depot.MicenPieces)
            {
                Console.WriteLine("{0} {1}: {2} ({3}, {4})", piece.Numero, piece.TitreDocument, piece.DocumentDisplayName, piece.DocumentCategory, piece.DocumentType);
                string copie = piece.ExtractDocument();
                Console.WriteLine("extrait: {0}", copie == string.Empty ? "(fichier absent)" : copie);
            }
            return 0;
        }
    }
}
