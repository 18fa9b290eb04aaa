/*
 * Turns plain text into an RTF document with iTextSharp's RtfWriter2, one paragraph per text line,
 * and either returns the RTF as a string or writes it to a file.
 */
using System;
using System.Data;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.rtf;

namespace Ralbenex.Common.Text
{
    public static class RtfUtil
    {
        public static string ConvertPlainTextToRTF(string plainText)
        {
			//-- Document RTF
			Document doc = new Document();
			MemoryStream out1 = new MemoryStream();
			RtfWriter2.GetInstance(doc, out1);
			doc.Open();

			// Windows line ends are folded to "\n" before splitting, so "a\r\nb\nc" gives three
			// paragraphs, and a trailing newline adds an empty last paragraph.
			string[] paragraphe = plainText.Replace("\r\n", "\n").Split('\n');
			foreach (string s in paragraphe)
			{				
				doc.Add(new Paragraph(s));
			}
			doc.Close();
            // The RTF is complete only once the document is closed, so the bytes are read after
            // Close and decoded with the system's default code page.
            string rtfData = System.Text.Encoding.Default.GetString(out1.ToArray());
			out1.Close();
            return rtfData;
        }

        public static bool SavePlainTextToRTFfile(string plainText, string RTFfilepath)
        {
            // An existing file is deleted first; if that fails, its attributes are reset to Normal
            // and the delete is retried, and a second failure propagates to the caller.
            if (System.IO.File.Exists(RTFfilepath))
            {
                try
                {
                    System.IO.File.Delete(RTFfilepath);
                }
                catch
                {
                    System.IO.File.SetAttributes(RTFfilepath, FileAttributes.Normal);
                    System.IO.File.Delete(RTFfilepath);
                }
            }

            //-- Document RTF
            Document doc = new Document();
            FileStream out1 = new FileStream(RTFfilepath, FileMode.Create);
            RtfWriter2.GetInstance(doc, out1);
            doc.Open();

            string[] paragraphe = plainText.Replace("\r\n", "\n").Split('\n');
            foreach (string s in paragraphe)
            {
                doc.Add(new Paragraph(s));
            }
            doc.Close();
            out1.Close();

            return true;
        }
    }
}
