/*
 * Tests helpers of the common library: logging, symmetric encryption and connection-string
 * passwords, the reflection-based CloneUtil, the bindable RalbenexList, file-name numbering,
 * Base32, RTF conversion, SerializableHashtable, and PDF page operations built on iTextSharp. The
 * nested classes Noeud, Fiche, Piles and Element only give CloneUtil and RalbenexList shapes to
 * work on. CreerPdf writes temporary PDFs into a folder that the PDF test deletes at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Ralbenex.Common;
using Ralbenex.Common.FileHandling;
using Ralbenex.Common.Text;
using Xunit;

public class Part014Tests
{
    [Fact]
    public void WriteSync_ReturnsMessageWithUser()
    {
        // WriteSync returns the logged text, which holds the message first and then the connected
        // user.
        string logged = Log.WriteSync("Part014Tests", "message de test", LogType.Information);
        Assert.StartsWith("message de test", logged);
        Assert.Contains("Utilisateur connecté : ", logged);
    }

    [Fact]
    public void CryptoUtil_RoundTripsAndIsDeterministic()
    {
        // The ciphertext must differ from the text yet be the same on every call, so the
        // encryption has no random part.
        byte[] cle = System.Text.Encoding.ASCII.GetBytes("ABCcle-de-test");
        string crypte = CryptoUtil.CrypteSymetrique("secret é", cle);
        Assert.NotEqual("secret é", crypte);
        Assert.Equal(crypte, CryptoUtil.CrypteSymetrique("secret é", cle));
        Assert.Equal("secret é", CryptoUtil.DecrytpeSymetrique(crypte, cle));
        // Decrypting with another key may throw CryptographicException or give other text. Either
        // way the original must not come back, and autreCle stays null on a throw.
        string autreCle = null;
        try { autreCle = CryptoUtil.DecrytpeSymetrique(crypte, new byte[32]); }
        catch (System.Security.Cryptography.CryptographicException) { }
        Assert.NotEqual("secret é", autreCle);
    }

    [Fact]
    public void ProcessConnectionString_DecryptsMarkedPassword()
    {
        byte[] cle = new byte[32];
        cle[0] = 7;
        // The key is set through a static call before both the encryption and
        // ProcessConnectionString use it.
        RalbenexConfManager.DefinirCleCryptageMotDePasse(cle);
        string crypte = RalbenexConfManager.CrypteMotDePasseChaineConnexion("pwd");
        // A password value starting with ? marks it as encrypted. It is decrypted and the marker
        // dropped, while a plain password passes through unchanged.
        string resultat = RalbenexConfManager.ProcessConnectionString("Data Source=srv;Initial Catalog=db;User Id=u;Password=?" + crypte);
        Assert.Equal("Data Source=srv;Initial Catalog=db;User Id=u;Password=pwd", resultat);
        Assert.Equal("Data Source=srv;Password=clair", RalbenexConfManager.ProcessConnectionString("Data Source=srv;Password=clair"));
    }

    [Fact]
    public void ProcessConnectionString_KeepsTheBracesOfOtherSegments()
    {
        // Segments holding braces, such as a driver name, must come out unchanged.
        Assert.Equal("Driver={MariaDB Unicode};Data Source=srv;Password=clair",
            RalbenexConfManager.ProcessConnectionString("Driver={MariaDB Unicode};Data Source=srv;Password=clair"));
    }

    public class Noeud
    {
        public string Nom { get; set; }
        public Noeud Suivant { get; set; }
        /// <summary>
        /// ClonageInfo(false) excludes this property, so the copy leaves it null.
        /// </summary>
        [ClonageInfo(false)]
        public string NonClone { get; set; }
        public List<Noeud> Enfants { get; set; }
    }

    [Fact]
    public void Clone_CopiesGraphKeepsCyclesAndSkipsExcluded()
    {
        Noeud a = new Noeud { Nom = "a", NonClone = "x", Enfants = new List<Noeud>() };
        Noeud b = new Noeud { Nom = "b", Suivant = a };
        // a and b point at each other, and b is also in a's list, so the clone meets both a cycle
        // and a shared reference.
        a.Suivant = b;
        a.Enfants.Add(b);

        Noeud copie = (Noeud)CloneUtil.Clone(a);

        Assert.NotSame(a, copie);
        Assert.Equal("a", copie.Nom);
        Assert.Null(copie.NonClone);
        Assert.NotSame(b, copie.Suivant);
        // The copy keeps the graph's shape. Following the cycle from the copy leads back to the
        // copy, and the list entry is the same object as the copied Suivant.
        Assert.Same(copie, copie.Suivant.Suivant);
        Assert.Same(copie.Suivant, copie.Enfants[0]);
    }

    public class Fiche
    {
        public int Id { get; set; }
        public string Nom { get; set; }
    }

    [Fact]
    public void Clone_KeepsTheIdOnlyWhenAsked()
    {
        Fiche fiche = new Fiche { Id = 5, Nom = "f" };
        // Id is reset to 0 unless the second argument is true.
        Assert.Equal(0, ((Fiche)CloneUtil.Clone(fiche, false)).Id);
        Assert.Equal(5, ((Fiche)CloneUtil.Clone(fiche, true)).Id);
    }

    public class Piles
    {
        public Stack<string> Pile { get; set; }
        public Queue<string> Attente { get; set; }
        public System.Collections.Stack PileSimple { get; set; }
    }

    [Fact]
    public void Clone_KeepsStacksAndQueuesInTheirOrder()
    {
        string[] abc = { "a", "b", "c" };
        // Enumerating a stack yields c, b, a. The clones must give the same order, while the queue
        // keeps a, b, c.
        Piles piles = new Piles { Pile = new Stack<string>(abc), Attente = new Queue<string>(abc), PileSimple = new System.Collections.Stack(abc) };
        Piles copie = (Piles)CloneUtil.Clone(piles);
        Assert.Equal(new[] { "c", "b", "a" }, copie.Pile.ToArray());
        Assert.Equal(abc, copie.Attente.ToArray());
        Assert.Equal(new object[] { "c", "b", "a" }, copie.PileSimple.ToArray());
    }

    public class Element
    {
        public string Nom { get; set; }
    }

    [Fact]
    public void RalbenexList_SortsAndReportsDeletedItem()
    {
        RalbenexList<Element> liste = new RalbenexList<Element>();
        liste.Add(new Element { Nom = "b" });
        liste.Add(new Element { Nom = "c" });
        liste.Add(new Element { Nom = "a" });
        ((IBindingList)liste).ApplySort(TypeDescriptor.GetProperties(typeof(Element))["Nom"], ListSortDirection.Descending);
        Assert.Equal("cba", liste[0].Nom + liste[1].Nom + liste[2].Nom);

        Element supprime = null;
        // These event args expose ItemChangedType and ChangedItem, so a handler receives the
        // removed item itself after removal.
        liste.ListChanged += (sender, e) => { if (e.ItemChangedType == ListChangedType.ItemDeleted) supprime = e.ChangedItem; };
        Element b = liste[1];
        liste.RemoveAt(1);
        Assert.Same(b, supprime);
    }

    [Fact]
    public void RalbenexList_FindsAnEqualStringBuiltAtRunTime()
    {
        RalbenexList<Element> liste = new RalbenexList<Element>();
        liste.Add(new Element { Nom = "a" });
        liste.Add(new Element { Nom = "b" });
        // new string('b', 1) is built at run time and is not the interned literal, so Find must
        // compare by value. It returns index 1.
        Assert.Equal(1, ((IBindingList)liste).Find(TypeDescriptor.GetProperties(typeof(Element))["Nom"], new string('b', 1)));
    }

    [Fact]
    public void RalbenexList_SerializesWhileSubscribed()
    {
        RalbenexList<string> liste = new RalbenexList<string> { "a" };
        int changements = 0;
        // A closure is subscribed before serialization, and the test expects serialization to
        // succeed without carrying that subscriber along.
        liste.ListChanged += (sender, e) => changements++;
        liste.Add("b");
        using (MemoryStream flux = new MemoryStream())
        {
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(flux, liste);
            flux.Position = 0;
            RalbenexList<string> copie = (RalbenexList<string>)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(flux);
            Assert.Equal("ab", copie[0] + copie[1]);
        }
    }

    [Fact]
    public void IncrementFileName_NumbersTheName()
    {
        string dossier = Path.GetTempPath();
        // A plain name gets (1) added, and an existing (2) is raised to (3).
        Assert.Equal(Path.Combine(dossier, "lien (1).lnk"), FileUtil.IncrementFileName(Path.Combine(dossier, "lien.lnk")));
        Assert.Equal(Path.Combine(dossier, "lien (3).lnk"), FileUtil.IncrementFileName(Path.Combine(dossier, "lien (2).lnk")));
    }

    [Fact]
    public void Base32_DecodesTheEncodingOfNoBytes()
    {
        // Zero bytes encode to a string that decodes back to an empty array.
        Assert.Empty(Base32.FromBase32String(Base32.ToBase32String(new byte[0])));
    }

    [Fact]
    public void ConvertPlainTextToRTF_KeepsLinesAndAccents()
    {
        string rtf = RtfUtil.ConvertPlainTextToRTF("Bonjour\r\ndeuxième ligne");
        Assert.StartsWith("{\\rtf1", rtf);
        Assert.Contains("Bonjour\\par", rtf);
        Assert.Contains("deuxi\\u232?me ligne\\par", rtf);
    }

    [Fact]
    public void SerializableHashtable_ReadsByIndexAfterAnAdd()
    {
        Ralbenex.Common.Collections.SerializableHashtable table = new Ralbenex.Common.Collections.SerializableHashtable();
        table.Add("a", 1);
        // Index access returns an entry with a Key. With two keys the order is not fixed, so
        // either order is accepted.
        Assert.Equal("a", table[0].Key);
        table.Add("b", 2);
        string cles = (string)table[0].Key + (string)table[1].Key;
        Assert.True(cles == "ab" || cles == "ba");
    }

    /// <summary>
    /// NewPage is called only from the second page on, so the file has exactly the requested number
    /// of pages.
    /// </summary>
    private static string CreerPdf(string dossier, string nom, int pages)
    {
        string chemin = Path.Combine(dossier, nom);
        using (FileStream fs = new FileStream(chemin, FileMode.Create))
        {
            Document document = new Document();
            PdfWriter.GetInstance(document, fs);
            document.Open();
            for (int i = 1; i <= pages; i++)
            {
                if (i > 1) document.NewPage();
                document.Add(new Paragraph("page " + i));
            }
            document.Close();
        }
        return chemin;
    }

    [Fact]
    public void Pdf_CountDeleteAndMergePages()
    {
        string dossier = Path.Combine(Path.GetTempPath(), "p014_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dossier);
        try
        {
            string trois = CreerPdf(dossier, "trois.pdf", 3);
            string deux = CreerPdf(dossier, "deux.pdf", 2);
            Assert.Equal(3, PdfUtil.GetNumberOfPages(trois));

            // Deleting pages 2 to 3 of three leaves one page.
            Assert.Equal(1, PdfUtil.GetNumberOfPages(PdfUtil.DeletePagesInPDF(File.ReadAllBytes(trois), 2, 3)));
            bool modifie = false;
            // The string form takes a page list. Page 7 does not exist, so only page 2 is removed
            // and modifie turns true.
            Assert.Equal(2, PdfUtil.GetNumberOfPages(PdfUtil.DeletePagesInPDF(File.ReadAllBytes(trois), "2;7", ref modifie)));
            Assert.True(modifie);
            // Deleting every page leaves the document as it was.
            Assert.Equal(3, PdfUtil.GetNumberOfPages(PdfUtil.DeletePagesInPDF(File.ReadAllBytes(trois), "1-3", ref modifie)));
            // modifie comes back false because nothing was removed.
            Assert.False(modifie);

            string fusion = Path.Combine(dossier, "fusion.pdf");
            // Merging three pages and two pages gives five.
            Assert.True(PdfUtil.MergePDFs(new[] { trois, deux }, fusion, false));
            Assert.Equal(5, PdfUtil.GetNumberOfPages(fusion));
            // A single input is not merged, and the call returns false.
            Assert.False(PdfUtil.MergePDFs(new[] { trois }, Path.Combine(dossier, "seul.pdf"), false));
        }
        finally
        {
            // The recursive delete in finally removes the temporary PDFs even when an assertion
            // fails.
            Directory.Delete(dossier, true);
        }
    }
}
