/*
 * Checks WordConverter.ConvertToPdf in two cases. A .jpg is refused outright. A .docx is converted
 * by running a docto script that the test writes and puts first on the PATH for the length of the
 * call.
 */
using System.IO;
using BRINETRO.Interop.OutlookTools;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class Part062Tests
{
    // Only Word-like files are handed to docto, which writes the PDF (here a script of the test standing for it on the PATH).
    [Fact]
    public void ConvertToPdf_ChecksExtensionAndDocto()
    {
        var converter = new WordConverter(NullLogger<WordConverter>.Instance);
        Assert.False(converter.ConvertToPdf("photo.jpg", "photo.pdf"));
        string dir = Path.Combine(Path.GetTempPath(), "p062_" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string docto = Path.Combine(dir, "docto");
        // The script reads its input after -f and its output after -O, then writes "%PDF-1.4 "
        // followed by the input text. The expected "%PDF-1.4 acte" therefore proves which file was
        // read and where the result went.
        File.WriteAllText(docto, "#!/bin/sh\nwhile [ $# -gt 0 ]; do case \"$1\" in -f) f=\"$2\"; shift;; -O) o=\"$2\"; shift;; esac; shift; done\n"
            + "printf '%%PDF-1.4 %s' \"$(cat \"$f\")\" > \"$o\"\n");
        System.Diagnostics.Process.Start("chmod", "+x \"" + docto + "\"").WaitForExit();
        string path = System.Environment.GetEnvironmentVariable("PATH");
        System.Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
        try
        {
            string word = Path.Combine(dir, "p062.docx");
            File.WriteAllText(word, "acte");
            Assert.True(converter.ConvertToPdf(word, Path.ChangeExtension(word, ".pdf")));
            Assert.Equal("%PDF-1.4 acte", File.ReadAllText(Path.ChangeExtension(word, ".pdf")));
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("PATH", path);
            Directory.Delete(dir, true);
        }
    }
}
