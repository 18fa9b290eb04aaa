/*
 * Reads back the XML trace file written beside the Trace assembly to check which entries are
 * written and in what order, and how OSFErreurArgs builds its detailed and friendly messages and
 * traces the error. Every message carries a fresh GUID, so entries left in the same file by
 * earlier runs never match.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Xunit;

public class Part006Tests
{
    /// <summary>
    /// Takes the most recently written file matching the pattern in the assembly's folder and
    /// returns its Trace elements in file order, newest entry first.
    /// </summary>
    private static XElement[] Entrees(string motif)
    {
        string dossier = Path.GetDirectoryName(typeof(Trace).Assembly.Location);
        // Several files can match, so the newest one is taken because it holds this run's entries.
        string fichier = Directory.GetFiles(dossier, motif).OrderByDescending(File.GetLastWriteTime).First();
        return XDocument.Load(fichier).Root.Elements("Trace").ToArray();
    }

    [Fact]
    public void Trace_WritesNewestEntryFirst()
    {
        string id = Guid.NewGuid().ToString("N");
        // The test expects a message sent with false as second argument never to reach the file.
        Trace.TraceInformation("ignoree " + id, false);
        Trace.TraceInformation("premiere " + id);
        // Names and values are paired in order: the message becomes "chrono:<id>, acte:12", and
        // each name becomes a child element of Arguments holding its value.
        Trace.TraceInformation(new[] { "chrono", "acte" }, new object[] { id, 12 }, true);

        var entrees = Entrees("Ralbenex.GALRONEX.Trace.Xml*");
        var premiere = entrees.First(e => (string)e.Attribute("Message") == "premiere " + id);
        Assert.Equal("Information", (string)premiere.Attribute("Type"));
        // The Class attribute records the calling class, here this test class.
        Assert.Equal(GetType().FullName, (string)premiere.Attribute("Class"));
        Assert.DoesNotContain(entrees, e => ((string)e.Attribute("Message")).Contains("ignoree " + id));
        // The entry with arguments came after, so it stands before.
        var arguments = entrees.TakeWhile(e => e != premiere).Single(e => (string)e.Attribute("Message") == "chrono:" + id + ", acte:12");
        Assert.Equal("12", arguments.Element("Arguments").Element("acte").Value);
    }

    [Fact]
    public void OSFError_BuildsMessagesAndTracesIt()
    {
        string chrono = Guid.NewGuid().ToString("N");
        var erreur = OSFErreurArgs.OSFError(chrono, "M1", Ralbenex.GALRONEX.Modele.Enumerations.Evenements.AnnulationSignatureNotaire,
            Erreurs.DOSSIER_INTROUVABLE, "Chemin X", false, new Exception("externe", new Exception("interne")));

        // The detailed message starts with the office and MICEN chronos, then the error's label
        // and the given text, then each message of the exception chain, outer to inner, on its own
        // line.
        Assert.Equal("ChronoOffice " + chrono + " : ChronoMicen M1 : Dossier introuvable. Chemin X"
                     + Environment.NewLine + "externe" + Environment.NewLine + "interne", erreur.MessageErreurDetaille);
        // The friendly message joins the label, the text and only the outer exception message with
        // ". ", leaving out the inner one.
        Assert.Equal("Dossier introuvable. Chemin X. externe", erreur.FriendlyMessage);
        var trace = Entrees("Ralbenex.GALRONEX.Trace.Xml*").First(e => ((string)e.Attribute("Message")).Contains(chrono));
        // The error is also traced as an entry of type Exception that holds the exception's text.
        Assert.Equal("Exception", (string)trace.Attribute("Type"));
        Assert.Contains("externe", trace.Element("Exception").Value);
    }

    [Fact]
    public void OSFError_NoCodeAndRepeatedExceptionMessage()
    {
        // With x0000 no label is added, and the exception message is not appended because the text
        // already contains it.
        var erreur = OSFErreurArgs.OSFError(null, null, Ralbenex.GALRONEX.Modele.Enumerations.Evenements.AnnulationSignatureNotaire,
            Erreurs.x0000, "Echec : disque plein", false, new Exception("disque plein"));
        Assert.Equal("Echec : disque plein", erreur.FriendlyMessage);
        Assert.StartsWith("Echec : disque plein", erreur.MessageErreurDetaille);

        // With an empty text the friendly message is the exception message alone.
        var sansMessage = OSFErreurArgs.OSFError(null, null, Ralbenex.GALRONEX.Modele.Enumerations.Evenements.AnnulationSignatureNotaire,
            Erreurs.x0000, "", false, new Exception("seule"));
        Assert.Equal("seule", sansMessage.FriendlyMessage);
    }
}
