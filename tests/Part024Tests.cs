/*
 * Exercises helpers of a shared library: French wording of numbers, amounts and shares, field and
 * bookmark markup in RTF text, mapping an object's attributed properties onto those fields, enum
 * attributes, change tracking, token encryption and lenient string parsing. The Client class and
 * the Qualite enum carry the attributes the helpers read. Decrypter rebuilds the cipher so that
 * tokens made by CryptageHelper can be read back. Most tests call one helper and compare its text
 * output with an exact expected string.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ZalsaRen.Common;
using ZalsaRen.Common.Cryptage;
using ZalsaRen.Common.Suivi;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;
using Xunit;

public class Part024Tests
{
    /// <summary>
    /// Vendeur carries every attribute EnumTools reads and Acquereur only a description, so each
    /// lookup can be seen with its attribute present and missing.
    /// </summary>
    public enum Qualite
    {
        [Description("Vendeur"), Libelle("Le vendeur"), IconIndex(3), ColonneSuivi(ColonneSuiviType.DateEnvoi), Groupe("Envoyé")] Vendeur = 1,
        [Description("Acquéreur")] Acquereur = 2,
    }

    /// <summary>
    /// DataMapTable gives the first part of each field key, lowercased: with Id 7, Nom maps to
    /// client.clinom.7.
    /// </summary>
    [DataMapTable("CLIENT")]
    public class Client : DirtyNotifyPropertyChangeBase
    {
        private string _nom;

        /// <summary>
        /// Marks the property whose value ends each field key of the object; with Id 2 the keys end
        /// in .2.
        /// </summary>
        [DataMapNum("0")]
        public decimal Id { get; set; }

        /// <summary>
        /// Field clinom with type U, which XFLD writes into the field's type attribute.
        /// </summary>
        [DataMapField("clinom", "", "U")]
        public string Nom { get { return _nom; } set { _nom = value; NotifyPropertyChanged("Nom"); } }

        /// <summary>
        /// The type carries a date format, so 1 March 1970 is written as a value beginning with
        /// 1er.
        /// </summary>
        [DataMapField("clidnai", "", "D:d MMMM yyyy")]
        public DateTime DateNaissance { get; set; }
    }

    [Theory]
    [InlineData("1234.5", "mille deux cent trente-quatre virgule cinquante")]
    [InlineData("71", "soixante et onze")]
    [InlineData("80", "quatre-vingts")]
    [InlineData("81", "quatre-vingt-un")]
    [InlineData("200", "deux cents")]
    [InlineData("201", "deux cent un")]
    [InlineData("200000", "deux cent mille")]
    [InlineData("80000", "quatre-vingt mille")]
    [InlineData("1000001", "un million un")]
    [InlineData("2000000", "deux millions")]
    [InlineData("12.995", "treize")]
    [InlineData("-5", "moins cinq")]
    public void NombreToLettres_Convert_WritesFrenchWords(string nombre, string attendu)
    {
        // Parsed with the invariant culture, so the point is the decimal separator. French rules
        // apply: vingts and cents take an s only when they end the number and not before mille,
        // while millions does; 12.995 comes out as treize with no decimal part, and 1234.5 writes
        // its decimals as cinquante.
        Assert.Equal(attendu, NombreToLettres.Convert(decimal.Parse(nombre, System.Globalization.CultureInfo.InvariantCulture)));
    }

    [Theory]
    [InlineData("1", "un euro")]
    [InlineData("0.5", "zéro euro cinquante cents")]
    [InlineData("1234.01", "mille deux cent trente-quatre euros un cent")]
    public void NombreToLettres_ConvertMonetaire_PluralOnlyAboveOne(string montant, string attendu)
    {
        // Euro takes the plural only above one: 1 and 0.5 keep euro, 1234.01 gives euros, and the
        // cent part follows in words.
        Assert.Equal(attendu, NombreToLettres.ConvertMonetaire(decimal.Parse(montant, System.Globalization.CultureInfo.InvariantCulture)));
    }

    [Fact]
    public void NombreToLettres_Tantieme_WholeFractionsAndGeneralWording()
    {
        // Whole fractions get a name (la totalité, la moitié, le tiers) with the figures after it;
        // 2/4 shows no èmes suffix while 5/5 and 100/300 do. Other shares are spelled out, here
        // 125/10000 as cent vingt-cinq - dix millièmes.
        Assert.Equal("la totalité (5/5èmes)", NombreToLettres.Tantieme(5, 5));
        Assert.Equal("la moitié (2/4)", NombreToLettres.Tantieme(2, 4));
        Assert.Equal("le tiers (100/300èmes)", NombreToLettres.Tantieme(100, 300));
        Assert.Equal("les cent vingt-cinq - dix millièmes (125/10000èmes)", NombreToLettres.Tantieme(125, 10000));
    }

    [Fact]
    public void RtfTools_ExtractsBookmarksAndTheirText()
    {
        string rtf = @"{\rtf1\ansi {\*\bkmkstart PRIX}100 euros{\*\bkmkend PRIX} et {\*\bkmkstart DATE}hier{\*\bkmkend DATE}}";
        // Names come back in the order the bookmarks open; a name not in the text gives an empty
        // string, not null.
        Assert.Equal(new[] { "PRIX", "DATE" }, RtfTools.ExtractBookmarks(rtf));
        Assert.Equal("hier", RtfTools.ExtractBookmarkText(rtf, "DATE"));
        Assert.Equal("", RtfTools.ExtractBookmarkText(rtf, "ABSENT"));
        // A bookmark at the very start of the text is not looked for.
        Assert.Empty(RtfTools.ExtractBookmarks(@"{\*\bkmkstart A}x{\*\bkmkend A}"));
    }

    [Fact]
    public void RtfTools_FinalizeWinnotFormat_EndsWithAnUnclosedBracket()
    {
        // Run on a task and given five seconds, so a hang on the unclosed marker fails the test
        // instead of blocking the run; the text comes back unchanged.
        var task = System.Threading.Tasks.Task.Run(() => RtfTools.FinalizeWinnotFormat("Prix @brackets-open@cent"));
        Assert.True(task.Wait(5000));
        Assert.Equal("Prix @brackets-open@cent", task.Result);
    }

    [Fact]
    public void RtfFields_LoadFromString_ReadsCodeValueAndType()
    {
        // Field names are lowercased into Code, the &apos; entity is decoded in Value, a field
        // without a type has none, and FindField takes the lowercase name.
        var fields = RtfFields.LoadFromString("Vendu par <field name='CLIENT.CliNom.7' value='D&apos;ARC' type='U'/> et <field name='ACTES.prix' value='100'/>");
        Assert.Equal(2, fields.Count);
        Assert.Equal("client.clinom.7", fields[0].Code);
        Assert.Equal("D'ARC", fields[0].Value);
        Assert.Equal("U", fields[0].Type);
        Assert.NotNull(fields.FindField("actes.prix"));
    }

    [Fact]
    public void RtfTools_XFLD_AddsIndicesOnlyWhenPositive()
    {
        // Indices above zero follow the name after a dot, separated by commas, and the zero is
        // skipped (2, 0, 3 gives .2,3); when the first index is 0 no suffix is written at all, and
        // the type attribute appears only when a type is passed.
        Assert.Equal("<field name='ACTES.X.2,3' value='v'/>", RtfTools.XFLD("ACTES.X", "v", 2, 0, 3));
        Assert.Equal("<field name='ACTES.X' value='v' type='N'/>", RtfTools.XFLD("ACTES.X", "v", 0, 5, 5, "N"));
    }

    [Fact]
    public void DataMapTools_MapsObjectOntoFields()
    {
        var client = new Client { Id = 7, Nom = "LEROY", DateNaissance = new DateTime(1970, 3, 1) };
        // Each attributed property of the object gives one field keyed table.field.number.
        var keys = DataMapTools.GetDataMapFields(client).Select(f => f.Key).ToList();
        Assert.Contains("client.clinom.7", keys);
        Assert.Contains("client.clidnai.7", keys);

        // Two ways to write a field: from a property selector, which takes value and type from the
        // object, or from a key, value, number and type given by hand.
        string texte = "M. " + RtfTools.XFLD(client, c => c.Nom) + " né le " + RtfTools.XFLD("client.clidnai", "++++", 7, "D:d MMMM yyyy");
        Assert.Equal("M. <field name='client.clinom.7' value='LEROY' type='U'/> né le <field name='client.clidnai.7' value='++++' type='D:d MMMM yyyy'/>", texte);

        var fields = RtfFields.LoadFromString(texte);
        // Fills the loaded fields from the object and returns true; the date goes through the d
        // MMMM yyyy format, which writes the first day as 1er.
        Assert.True(DataMapTools.UpdateFieldsFromDataMapObject(client, fields));
        Assert.StartsWith("1er ", fields.FindField("client.clidnai.7").Value);

        // A date left at MinValue is written as the placeholder.
        client.DateNaissance = DateTime.MinValue;
        // Fields are reloaded from the text so the check sees values written from the changed
        // object.
        fields = RtfFields.LoadFromString(texte);
        DataMapTools.UpdateFieldsFromDataMapObject(client, fields);
        Assert.Equal("++++", fields.FindField("client.clidnai.7").Value);
    }

    [Fact]
    public void DataMapTools_ChangeDataMapObjectNum_LeavesTheTenthOccurrence()
    {
        string texte = "<field name='client.clinom.1' value='A'/> <field name='client.clinom.10' value='B'/>";
        // Occurrence 1 is renumbered to the object's Id; client.clinom.10 is left alone, so the
        // number is matched whole and not as a prefix.
        Assert.Equal("<field name='client.clinom.2' value='A'/> <field name='client.clinom.10' value='B'/>",
            DataMapTools.ChangeDataMapObjectNum(texte, new Client { Id = 2 }, 1));
    }

    [Fact]
    public void DataMapTools_WithoutNumGivesNoField()
    {
        // An object with no number property gives no fields, and updating an empty field list
        // returns false.
        Assert.Empty(DataMapTools.GetDataMapFields(new Qualite[0]));
        Assert.False(DataMapTools.UpdateFieldsFromDataMapObject(new Client { Id = 1 }, new RtfFields()));
    }

    [Fact]
    public void WinnotTextBuilder_BuildsFieldsAndBookmark()
    {
        var client = new Client { Id = 3, Nom = "" };
        var tb = new WinnotTextBuilder<Client>(client, "SIGNET");
        tb.Append("  Nom : ");
        tb.AppendFormField(c => c.Nom);
        tb.AppendLine().Trim();
        // The leading spaces and the line end are trimmed, the empty Nom is written with the
        // placeholder value ++++, and the whole text sits between the bookmark's start and end
        // marks.
        Assert.Equal(@"{\*\bkmkstart SIGNET}Nom : <field name='client.clinom.3' value='++++' type='U'/>{\*\bkmkend SIGNET}", tb.ToString());
        // Bold text is wrapped in the builder's own markers rather than RTF control words.
        Assert.Equal("@DGa@FG", new WinnotTextBuilder().Append("a", WinnotTextFormat.Gras).ToString());
    }

    [Fact]
    public void EnumTools_ReadsAttributesAndDescriptions()
    {
        // GetEnumFromDescription returns the member's value, 2, and GetList counts the two
        // members; GetColonneSuiviValue gives Vide for a member without the attribute and
        // DateCreation for a value that is no member.
        Assert.Equal(2, EnumTools.GetEnumFromDescription(typeof(Qualite), "Acquéreur"));
        Assert.Equal("Le vendeur", Qualite.Vendeur.GetLibelle());
        Assert.Equal(3, Qualite.Vendeur.GetIconIndex());
        Assert.Equal("Envoyé", Qualite.Vendeur.GetGroupeLibelle());
        Assert.Equal(ColonneSuiviType.DateEnvoi, EnumTools.GetColonneSuiviValue(Qualite.Vendeur));
        Assert.Equal(ColonneSuiviType.Vide, EnumTools.GetColonneSuiviValue(Qualite.Acquereur));
        Assert.Equal(ColonneSuiviType.DateCreation, EnumTools.GetColonneSuiviValue((Qualite)9));
        Assert.Equal(2, EnumTools.GetList(typeof(Qualite)).Count);
    }

    [Fact]
    public void DirtyNotifyPropertyChangeBase_TracksChanges()
    {
        var client = new Client();
        string changed = null;
        bool dirtyWhenRaised = false;
        // The handler reads IsDirty while the event is raised, showing the object is already dirty
        // when PropertyChanged fires; MarkClean then clears it.
        client.PropertyChanged += (s, e) => { changed = e.PropertyName; dirtyWhenRaised = client.IsDirty(); };
        Assert.False(client.IsDirty());
        client.Nom = "MARTIN";
        Assert.Equal("Nom", changed);
        Assert.True(dirtyWhenRaised);
        client.MarkClean();
        Assert.False(client.IsDirty());
    }

    [Fact]
    public void NotifyPropertyChangeBase_StrictlyEqualsComparesProperties()
    {
        var a = new Client { Id = 1, Nom = "A" };
        // Compared by property values, not by reference; null never matches.
        Assert.True(a.StrictlyEquals(new Client { Id = 1, Nom = "A" }));
        Assert.False(a.StrictlyEquals(new Client { Id = 1, Nom = "B" }));
        Assert.False(a.StrictlyEquals(null));
    }

    [Fact]
    public void CryptageHelper_TokenDecryptsWithTheSharedKey()
    {
        // The token decrypts to seconds since the Unix epoch and the text, joined by the separator
        // passed in; the timestamp must fall within the last minute.
        string[] parts = Decrypter(CryptageHelper.CrypterAvecTimeStamp("ETUDE", "|"), "CLE_DE_CRYPTAGE").Split('|');
        Assert.Equal("ETUDE", parts[1]);
        Assert.InRange(long.Parse(parts[0]), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 1);
    }

    [Fact]
    public void CryptageHelper_TokenTakesTheKeyOfTheSetting()
    {
        // A program whose configuration holds another key: its tokens decrypt with that key.
        string config = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(config, "<configuration><appSettings><add key=\"CleCryptage\" value=\"AUTRE_CLE\" /></appSettings></configuration>");
        // A second application domain gets its own configuration file, whose appSettings give
        // CleCryptage another key; its base directory is the current one, so the same assemblies
        // load there.
        AppDomain programme = AppDomain.CreateDomain("CleCryptage", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        try
        {
            // CrypterEtude runs inside the new domain and leaves the token in that domain's data,
            // read back here with GetData.
            programme.DoCallBack(CrypterEtude);
            Assert.Equal("ETUDE", Decrypter((string)programme.GetData("jeton"), "AUTRE_CLE"));
        }
        finally
        {
            // The domain is unloaded and the temporary file deleted even when an assertion fails.
            AppDomain.Unload(programme);
            System.IO.File.Delete(config);
        }
    }

    private static void CrypterEtude()
    {
        AppDomain.CurrentDomain.SetData("jeton", CryptageHelper.Crypter("ETUDE"));
    }

    private static string Decrypter(string token, string cle)
    {
        byte[] key = new byte[24];
        // The key is the first 24 bytes of the SHA-256 hash of the key text as UTF-8; the cipher
        // is TripleDES in ECB mode with zero padding, so trailing NUL characters are trimmed after
        // decrypting.
        Array.Copy(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(cle)), key, 24);
        var des = TripleDES.Create();
        des.Mode = CipherMode.ECB;
        des.Padding = PaddingMode.Zeros;
        des.Key = key;
        byte[] data = Convert.FromBase64String(token);
        return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length)).TrimEnd('\0');
    }

    [Fact]
    public void StringExtensions_ParseLeniently()
    {
        // Parsing is lenient: text that is no number gives 0, a comma is read as the decimal
        // separator, a null string compares false instead of throwing, and blank or zero text
        // counts as empty.
        Assert.Equal(6023, "6023".ToInteger());
        Assert.Equal(0, "abc".ToInteger());
        Assert.Equal(12.5m, "12,5".ToDecimal());
        Assert.True("Outlook".EqualsIgnoreCase("OUTLOOK"));
        Assert.False(((string)null).EqualsIgnoreCase("x"));
        Assert.True("0,00".IsNullOrEmptyOrZero());
        Assert.True(" ".IsNullOrEmptyOrZero());
        Assert.False("0,01".IsNullOrEmptyOrZero());
        Assert.False("abc".IsNullOrEmptyOrZero());
        // RegexFilter keeps every match of the pattern joined together: on DU-PONT 12 the matches
        // DU and PONT give DUPONT.
        Assert.Equal("DUPONT", "Du-pont 12".ToUpper().RegexFilter("[A-Z]*"));
    }
}
