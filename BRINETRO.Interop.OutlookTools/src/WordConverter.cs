using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Extensions.Logging;

namespace BRINETRO.Interop.OutlookTools
{
    /// <summary>
    /// Classe utilisée pour la conversion Word doc et docx vers le PDF format
    /// Il s'agit d'un wrapper de l'application docto
    /// </summary>
    public class WordConverter
    {
        public ILogger<WordConverter> Logger { get; }

        public WordConverter(ILogger<WordConverter>  logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// Convertit un fichier Word (doc ou docx) en fichier PDF grâce au logiciel tierce docto
        /// </summary>
        /// <param name="wordFileName">Chemin du fichier Word</param>
        /// <param name="pdfFileName">Chemin dans lequel sera crée le fichier pdf</param>
        public bool ConvertToPdf(String wordFileName, String pdfFileName)
        {
            var fil = new FileInfo(wordFileName);
            
            // The test is on the lower-cased start of the extension, so ".docx", ".DOCM" and any
            // extension beginning with ".cr" are accepted too.
            if (!fil.Extension.ToLower().StartsWith(".doc") 
                && !fil.Extension.ToLower().StartsWith(".act")
                && !fil.Extension.ToLower().StartsWith(".cr")
                && !fil.Extension.ToLower().StartsWith(".xml"))
            {
                Logger.LogWarning("File extension not supported : {0}",fil.Extension);
                return false;
            }


            try
            {
                // Un chemin Windows ne peut pas contenir de guillemets : on les retire pour ne pas casser les arguments
                string safeWordFileName = wordFileName.Replace("\"", "");
                // A null output path becomes an empty string, so docto receives an empty -O
                // argument rather than the call throwing.
                string safePdfFileName = (pdfFileName ?? "").Replace("\"", "");

                // Déclaration du processus qui lancera docto
                Process p = Process.Start("docto", " -f \"" + safeWordFileName + "\" -O \"" + safePdfFileName + "\" -T wdFormatPDF");
                // Attente de sa fermeture
                p.WaitForExit();
                // A non-zero exit code is only logged. The method still reaches the return of true
                // once docto has run to the end.
                if (p.ExitCode != 0)
                {
                    Logger.LogError("docto a retourné {code}", p.ExitCode);
                }

                return true;
            }
            catch (Exception e)
            {
                // This also covers Process.Start throwing, for example when no "docto" executable
                // can be found.
                Logger.LogError(e, "La conversion Word>Pdf à échoué");

                return false;
            }
        }
    }
}
