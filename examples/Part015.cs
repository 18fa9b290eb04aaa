using System;
using System.IO;
using Ralbenex.Common.AsposeTool;

namespace Examples
{
    /// <summary>
    /// AsposeHelper (015): conversions to PDF, watermarks and page images. Its instance first applies the Aspose
    /// licences (Aspose.Words.lic, Aspose.Pdf.lic), which are not shipped: every job stops there.
    /// </summary>
    public static class Part015
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            try
            {
                switch (job)
                {
                    case "pdf":
                        // args: input (document, image or text) output.pdf [watermark]
                        Console.WriteLine(AsposeHelper.Instance.ConvertToPdf(args[1], args[2], args.Length > 3 ? args[3] : null));
                        return 0;
                    case "filigrane":
                        // args: input.pdf output.pdf text
                        AsposeHelper.Instance.AddFiligraneToPdf(args[1], args[2], args[3]);
                        Console.WriteLine(args[2]);
                        return 0;
                    case "image":
                        // args: input.pdf output.jpg
                        File.WriteAllBytes(args[2], AsposeHelper.Instance.ConvertPdfToImage(File.ReadAllBytes(args[1])));
                        Console.WriteLine(args[2]);
                        return 0;
                    case "extensions":
                        Console.WriteLine(string.Join(" ", AsposeHelper.Instance.GetExtensionsSupported()));
                        return 0;
                    default:
                        Console.WriteLine("jobs: pdf <entrée> <sortie.pdf> [filigrane] | filigrane <entrée.pdf> <sortie.pdf> <texte> | image <entrée.pdf> <sortie.jpg> | extensions");
                        return 2;
                }
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is InvalidOperationException)
            {
                Console.WriteLine("Licence Aspose refusée : " + ex.Message);
                return 1;
            }
        }
    }
}
