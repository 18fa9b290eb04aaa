/*
 * A console dispatcher for the PDF and RTF helpers: the first argument picks a job, the remaining
 * arguments are file paths or text passed straight to PdfUtil or RtfUtil, and each job prints a
 * result and returns 0, 1 (merge refused) or 2 (unknown job).
 */
using System;
using System.IO;
using Ralbenex.Common.FileHandling;
using Ralbenex.Common.Text;

namespace Examples
{
    // 014: the PDF and RTF helpers that no other part calls.
    public static class Part014
    {
        public static int Run(string[] args)
        {
            // A missing first argument falls to the default branch, which prints the job list.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "pages": // pages <fichier.pdf>
                    Console.WriteLine(PdfUtil.GetNumberOfPages(args[1]) + " page(s)");
                    return 0;
                case "fusionner": // fusionner <destination.pdf> <source.pdf>...
                {
                    // Sources are every argument after the destination: for "fusionner out.pdf
                    // a.pdf b.pdf" this copies {a.pdf, b.pdf}.
                    string[] sources = new string[args.Length - 2];
                    Array.Copy(args, 2, sources, 0, sources.Length);
                    if (!PdfUtil.MergePDFs(sources, args[1], false))
                    {
                        Console.WriteLine("Il faut au moins deux fichiers à fusionner.");
                        return 1;
                    }
                    // Reading the page count of the destination shows what the merge produced.
                    Console.WriteLine(args[1] + " : " + PdfUtil.GetNumberOfPages(args[1]) + " page(s)");
                    return 0;
                }
                case "supprimer-pages": // supprimer-pages <fichier.pdf> <pages, ex. "2;4-5"> (le fichier est réécrit)
                {
                    bool modifie = false;
                    PdfUtil.DeletePagesInPDF(args[1], args[2], ref modifie);
                    Console.WriteLine(args[1] + " : " + PdfUtil.GetNumberOfPages(args[1]) + " page(s)");
                    return 0;
                }
                case "rtf": // rtf <fichier.rtf> <texte>
                    // The text comes first and the path second, the reverse of the command-line
                    // order; the file is then printed raw, RTF markup included.
                    RtfUtil.SavePlainTextToRTFfile(args[2], args[1]);
                    Console.WriteLine(File.ReadAllText(args[1]));
                    return 0;
                default:
                    Console.WriteLine("jobs: pages, fusionner, supprimer-pages, rtf");
                    return 2;
            }
        }
    }
}
