using System.IO;
using BRINETRO.Interop.OutlookTools;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

public class Part062Tests
{
    // Outlook is driven on a Windows desktop only; elsewhere no mail is prepared.
    [Fact]
    public void PrepareEmail_OffWindowsAnswersFalse()
    {
        Assert.False(new OutlookEmail(NullLogger<OutlookEmail>.Instance).PrepareEmail("a@example.org;b@example.org", "Objet", "Texte"));
    }

    // Only Word-like files are handed to docto; when docto can't be started the conversion answers false.
    [Fact]
    public void ConvertToPdf_ChecksExtensionAndDocto()
    {
        var converter = new WordConverter(NullLogger<WordConverter>.Instance);
        Assert.False(converter.ConvertToPdf("photo.jpg", "photo.pdf"));
        var word = Path.Combine(Path.GetTempPath(), "p062.docx");
        File.WriteAllText(word, "x");
        Assert.False(converter.ConvertToPdf(word, Path.ChangeExtension(word, ".pdf")));
        File.Delete(word);
    }
}
