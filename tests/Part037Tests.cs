using System.IO;
using Ralbenex.WinNotaires.AAE.PiecesController;
using Xunit;

public class Part037Tests
{
    [Fact]
    public void GetPiece_NumberWithoutFilingPartOrWithSuffix000_IsNoPiece()
    {
        // Three digits or fewer hold no filing number, and position 000 is never given: no lookup is made.
        Assert.Null(AaseDocsFactory.GetPiece(42));
        Assert.Null(AaseDocsFactory.GetPiece(999));
        Assert.Null(AaseDocsFactory.GetPiece(42000));
    }

    [Fact]
    public void MinutePdfPath_IntegraleOrPersonnalisee()
    {
        Assert.Equal(Path.Combine("docs", "MinuteDoc.Pdf"), AaseDocsFactory.GetMinutePdfPath("docs", true));
        Assert.Equal(Path.Combine("docs", "MinutePersonnalisee.Pdf"), AaseDocsFactory.GetMinutePdfPath("docs", false));
    }
}
