namespace pdftron.PDF { public class PDFDoc {} } namespace pdftron.Common {} namespace pdftron.SDF {} namespace pdftron.PDF.Annots {} namespace pdftron {}
