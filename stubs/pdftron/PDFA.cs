// A stand-in for the PDFNet SDK's PDF/A module (pdftron.PDF.PDFA.PDFACompliance). It checks a few PDF/A rules on the file
// (no encryption, XMP metadata naming the PDF/A part, an output intent, embedded fonts) and converts with PDFsharp's
// PDF/A output (metadata, sRGB output intent, embedded fonts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pdftron.Common;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace pdftron.PDF.PDFA
{
    public class PDFACompliance : IDisposable
    {
        public enum Conformance { e_Level1A, e_Level1B, e_Level2A, e_Level2B, e_Level2U, e_Level3A, e_Level3B, e_Level3U }

        /// <summary>The rules this stand-in checks.</summary>
        public enum ErrorCode { e_PDFA0_1_0 = 1, e_PDFA_Encrypted, e_PDFA_NoMetadata, e_PDFA_NoOutputIntent, e_PDFA_FontNotEmbedded }

        private readonly List<ErrorCode> _errors = new List<ErrorCode>();
        private readonly byte[] _converted;

        /// <summary>
        /// The password, conformance level and maxRefObjs are not read, so the checks and the
        /// conversion are the same for every level, while the SDK opens the file with the password
        /// and checks or converts against the chosen level.
        /// </summary>
        public PDFACompliance(bool convert, string filePath, string password, Conformance conformance, ErrorCode[] exceptions, int maxRefObjs, bool firstStop)
        {
            byte[] bytes;
            try { bytes = File.ReadAllBytes(filePath); }
            catch (Exception ex) { throw new PDFNetException("Fichier illisible : " + filePath, ex); }
            if (convert)
            {
                try
                {
                    FontFiles.Install();
                    var doc = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                    // Replaced by the conversion (PDFsharp cannot read back the viewer preferences it wrote itself).
                    foreach (var key in new[] { "/ViewerPreferences", "/Metadata", "/OutputIntents" })
                        doc.Internals.Catalog.Elements.Remove(key);
                    doc.SetPdfA();
                    var ms = new MemoryStream();
                    doc.Save(ms, false);
                    bytes = _converted = ms.ToArray();
                }
                catch (Exception) { _errors.Add(ErrorCode.e_PDFA0_1_0); return; }
            }
            Check(bytes, exceptions ?? new ErrorCode[0], firstStop);
        }

        private void Add(ErrorCode code, ErrorCode[] exceptions)
        {
            if (Array.IndexOf(exceptions, code) < 0 && !_errors.Contains(code)) _errors.Add(code);
        }

        private void Check(byte[] bytes, ErrorCode[] exceptions, bool firstStop)
        {
            PdfDocument doc;
            try { doc = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import); }
            catch (PdfReaderException ex) when (ex.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0) { Add(ErrorCode.e_PDFA_Encrypted, exceptions); return; }
            catch (Exception) { Add(ErrorCode.e_PDFA0_1_0, exceptions); return; }

            if (Encoding.ASCII.GetString(bytes).Contains("/Encrypt")) Add(ErrorCode.e_PDFA_Encrypted, exceptions);
            var metadata = doc.Internals.Catalog.Elements.GetDictionary("/Metadata");
            string xmp = metadata?.Stream?.Value == null ? null : Encoding.UTF8.GetString(metadata.Stream.UnfilteredValue);
            if (xmp == null || xmp.IndexOf("pdfaid:part", StringComparison.Ordinal) < 0) Add(ErrorCode.e_PDFA_NoMetadata, exceptions);
            var intents = doc.Internals.Catalog.Elements.GetArray("/OutputIntents");
            if (intents == null || intents.Elements.Count == 0) Add(ErrorCode.e_PDFA_NoOutputIntent, exceptions);
            // With firstStop, the encryption, metadata and output-intent checks above all still
            // run and only the font scan is skipped, while the SDK stops at the first error it
            // finds.
            if (firstStop && _errors.Count > 0) return;
            foreach (PdfPage page in doc.Pages)
                if (!FontsEmbedded(page.Elements.GetDictionary("/Resources"), 0)) { Add(ErrorCode.e_PDFA_FontNotEmbedded, exceptions); break; }
        }

        private static bool FontsEmbedded(PdfDictionary resources, int depth)
        {
            if (resources == null || depth > 5) return true;
            var fonts = resources.Elements.GetDictionary("/Font");
            if (fonts != null)
                foreach (var key in fonts.Elements.Keys)
                {
                    var font = fonts.Elements.GetDictionary(key);
                    if (font == null) continue;
                    var descendants = font.Elements.GetArray("/DescendantFonts");
                    if (descendants != null && descendants.Elements.Count > 0) font = descendants.Elements.GetDictionary(0);
                    if (font.Elements.GetName("/Subtype") == "/Type3") continue;
                    var descriptor = font.Elements.GetDictionary("/FontDescriptor");
                    if (descriptor == null || !(descriptor.Elements.ContainsKey("/FontFile") || descriptor.Elements.ContainsKey("/FontFile2") || descriptor.Elements.ContainsKey("/FontFile3")))
                        return false;
                }
            var xobjects = resources.Elements.GetDictionary("/XObject");
            if (xobjects != null)
                foreach (var key in xobjects.Elements.Keys)
                {
                    var x = xobjects.Elements.GetDictionary(key);
                    if (x != null && x.Elements.GetName("/Subtype") == "/Form" && !FontsEmbedded(x.Elements.GetDictionary("/Resources"), depth + 1))
                        return false;
                }
            return true;
        }

        /// <summary>True when a conversion was asked and written in memory.</summary>
        public bool IsConverted() => _converted != null;

        public int GetErrorCount() => _errors.Count;
        public ErrorCode GetError(int index) => _errors[index];

        public static string GetPDFAErrorMessage(ErrorCode code)
        {
            switch (code)
            {
                case ErrorCode.e_PDFA_Encrypted: return "Le document est chiffré.";
                case ErrorCode.e_PDFA_NoMetadata: return "Les métadonnées XMP n'identifient pas le document comme PDF/A.";
                case ErrorCode.e_PDFA_NoOutputIntent: return "Le document n'a pas de profil de sortie (OutputIntent).";
                case ErrorCode.e_PDFA_FontNotEmbedded: return "Une police n'est pas incorporée au document.";
                default: return "Le fichier est endommagé ou n'est pas un PDF.";
            }
        }

        /// <summary>Writes the converted document.</summary>
        public void SaveAs(string path, bool linearize)
        {
            // The linearize flag is ignored and the bytes are written as converted, while the SDK
            // writes a linearized file when it is true.
            if (_converted == null) throw new PDFNetException("Aucun document converti à enregistrer.");
            File.WriteAllBytes(path, _converted);
        }

        public void Dispose() { }
    }
}
