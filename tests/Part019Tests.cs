using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Ralbenex.Common.Data;
using Xunit;

// Part 019: the object store runs on SQL Server only, which can't be had here. The tests check what
// it computes without the server: the SQL it writes, the records of an in-memory table mapped to
// objects, the change tracking that decides what a save writes, and the pending lists of a child list.
public class Part019Tests
{
    /// <summary>
    /// The connection string is set once, before any test in this class runs. It points at port 1
    /// with a one-second timeout, so every attempt to reach a server fails within seconds.
    /// </summary>
    static Part019Tests()
    {
        DataManager.ApplicationDbConnectionString = new ConnectionStringSettings("Ralbenex.Common.Data", "Data Source=127.0.0.1,1;Initial Catalog=none;Connect Timeout=1");
    }

    /// <summary>
    /// The integer key ID_COMMANDE is left out of the insert and read back from SCOPE_IDENTITY, as
    /// the first test asserts.
    /// </summary>
    [StorageInfo("dbo.COMMANDE", "ID_COMMANDE")]
    public class Commande : StoredObject<Commande, int>
    {
        private string _client;
        private decimal? _montant;
        private StoredObjectList<Ligne> _lignes;

        [StorageInfo("CLIENT")]
        public string Client { get { return _client; } set { _client = value; NotifyChange("Client"); } }

        [StorageInfo("MONTANT")]
        public decimal? Montant { get { return _montant; } set { _montant = value; NotifyChange("Montant"); } }

        [PropertyStorageInfo(true)]
        public StoredObjectList<Ligne> Lignes
        {
            // The child list is built on first read and bound to the parent through ID_COMMANDE.
            // Its ParentId then equals the parent's key, 8 for the second record.
            get { return _lignes ?? (_lignes = CreateCollection<Ligne>("ID_COMMANDE")); }
            set { _lignes = value; }
        }

        public string InsertSql() { return GetInsertCommand().CommandText; }
        public string UpdateSql() { return GetUpdateCommand().CommandText; }
    }

    /// <summary>
    /// With this attribute the insert lists the key column itself and no date columns.
    /// </summary>
    [StorageInfo("dbo.LIGNE", "ID_LIGNE", false, false)]
    public class Ligne : StoredObject<Ligne, Guid>
    {
        private int _idCommande;
        private string _article;

        [StorageInfo("ID_COMMANDE")]
        public int IdCommande { get { return _idCommande; } set { _idCommande = value; NotifyChange("IdCommande"); } }

        [StorageInfo("ARTICLE")]
        public string Article { get { return _article; } set { _article = value; NotifyChange("Article"); } }

        public string InsertSql() { return GetInsertCommand().CommandText; }
    }

    /// <summary>
    /// The two date columns complete the mapped columns. Record 8 holds DBNull in MONTANT and
    /// DateDerniereModif, to check how nulls are read.
    /// </summary>
    private static DataTable Commandes()
    {
        var t = new DataTable("dbo.COMMANDE");
        t.Columns.Add("ID_COMMANDE", typeof(int));
        t.Columns.Add("CLIENT", typeof(string));
        t.Columns.Add("MONTANT", typeof(decimal));
        t.Columns.Add("DateCreation", typeof(DateTime));
        t.Columns.Add("DateDerniereModif", typeof(DateTime));
        t.Rows.Add(7, "DURAND", 12.5m, new DateTime(2020, 1, 2), new DateTime(2021, 3, 4));
        t.Rows.Add(8, "DUPONT", DBNull.Value, new DateTime(2020, 1, 2), DBNull.Value);
        return t;
    }

    [Fact]
    public void Store_WritesSqlOfEachStatement()
    {
        // Every mapped column is selected, dates included. The last argument, true, adds TOP 1.
        Assert.Equal("SELECT TOP 1 [ID_COMMANDE], [CLIENT], [MONTANT], [DateCreation], [DateDerniereModif] FROM dbo.COMMANDE WHERE CLIENT = 'A'",
            StoredObject<Commande>.GetSelectQuery("CLIENT = 'A'", null, true));

        // A new integer key is the one the database gives back.
        var c = new Commande { Client = "DURAND", Montant = 3m };
        // int.MinValue marks a key the database has not given yet.
        Assert.Equal(int.MinValue, c.Id);
        Assert.Equal("INSERT INTO dbo.COMMANDE ([CLIENT], [MONTANT], [DateCreation], [DateDerniereModif]) VALUES (@p0, @p1, @p2, @p3); SET @newId = SCOPE_IDENTITY()", c.InsertSql());
        // DateCreation is filled when the insert is built.
        Assert.NotEqual(default(DateTime), c.DateCreation);
        c.Id = 7;
        // DateCreation is never rewritten by an update. The key is bound as @id.
        Assert.Equal("UPDATE dbo.COMMANDE SET [CLIENT] = @p0, [MONTANT] = @p1, [DateDerniereModif] = @p2 WHERE [ID_COMMANDE] = @id", c.UpdateSql());

        // A Guid key is drawn before the insert; this table has no date columns.
        var l = new Ligne { Article = "X" };
        // The Guid key is written as @id beside the other values.
        Assert.Equal("INSERT INTO dbo.LIGNE ([ID_LIGNE], [ID_COMMANDE], [ARTICLE]) VALUES (@id, @p0, @p1)", l.InsertSql());
        Assert.NotEqual(Guid.Empty, l.Id);
    }

    [Fact]
    public void Store_MapsRecordsOfATable()
    {
        DataTable t = Commandes();
        var c = new Commande();
        c.LoadFromDataRow(t.Rows[0], null, null);
        Assert.Equal(7, c.Id);
        Assert.Equal("DURAND", c.Client);
        Assert.Equal(12.5m, c.Montant);
        Assert.Equal(new DateTime(2020, 1, 2), c.DateCreation);
        // A record read from a table counts as stored and unchanged.
        Assert.True(c.CreatedInDb);
        Assert.False(c.IsModified);
        // Original values are kept by column name. A later edit is judged against them.
        Assert.Equal("DURAND", c.InternalOriginalValues["CLIENT"]);

        var d = new Commande();
        // With CLIENT named in the second argument, that column's value is found in
        // InfosComplementaires.
        d.LoadFromDataRow(t.Rows[1], new[] { "CLIENT" }, null);
        // DBNull reads as null into a nullable member and as default(DateTime) into a plain
        // DateTime.
        Assert.Null(d.Montant);
        Assert.Equal(default(DateTime), d.DateDerniereModif);
        Assert.Equal("DUPONT", d.InfosComplementaires);
        // The child list takes the parent's key as its foreign key.
        Assert.Equal(8, ((IStoredObjectList)d.Lignes).ParentId);
    }

    [Fact]
    public void ChangeTracking_DecidesWhatSaveWrites()
    {
        var c = new Commande();
        c.LoadFromDataRow(Commandes().Rows[0], null, null);
        string changed = null;
        // The event carries the property name passed to NotifyChange.
        c.PropertyChanged += (s, e) => changed = e.PropertyName;
        c.Client = "MARTIN";
        Assert.True(c.IsModified);
        Assert.Equal("Client", changed);

        var d = new Commande();
        d.LoadFromDataRow(Commandes().Rows[0], null, null);
        // Edits on this thread are not tracked until the scope is disposed.
        using (DisableChangeTracking.DisableForCurrentThread())
            d.Client = "MARTIN";
        Assert.False(d.IsModified);

        // A copy without its key is a new object to insert.
        Commande copy = c.Clone(false, false);
        Assert.Equal("MARTIN", copy.Client);
        // The copy keeps the values, but its key returns to the unsaved mark.
        Assert.Equal(int.MinValue, copy.Id);
        Assert.False(copy.CreatedInDb);
    }

    [Fact]
    public void ChildList_KeepsPendingInsertsUpdatesAndDeletes()
    {
        var c = new Commande();
        c.LoadFromDataRow(Commandes().Rows[0], null, null);
        var loaded = new Ligne();
        var row = new DataTable();
        row.Columns.Add("ID_LIGNE", typeof(Guid));
        row.Columns.Add("ID_COMMANDE", typeof(int));
        row.Columns.Add("ARTICLE", typeof(string));
        row.Rows.Add(Guid.NewGuid(), 7, "A");
        loaded.LoadFromDataRow(row.Rows[0], null, null);
        // AddInternal takes an item as already loaded: it gets no pending insert, only a pending
        // update once edited.
        c.Lignes.AddInternal(loaded);

        var added = new Ligne { Article = "B" };
        c.Lignes.Add(added);
        loaded.Article = "A2";
        var states = c.Lignes.GetItemsFromInternalLists().ToDictionary(s => s.Item, s => s.EtatItemDansStoredObjectList);
        Assert.Equal(EtatItemDansStoredObjectList.EnAttenteDInsertion, states[added]);
        Assert.Equal(EtatItemDansStoredObjectList.EnAttenteDeModification, states[loaded]);

        // Removing an item leaves it in the pending deletes, even one that was only pending
        // insertion.
        c.Lignes.Remove(loaded);
        c.Lignes.Remove(added);
        states = c.Lignes.GetItemsFromInternalLists().ToDictionary(s => s.Item, s => s.EtatItemDansStoredObjectList);
        Assert.Equal(EtatItemDansStoredObjectList.EnAttenteDeSuppression, states[loaded]);
        Assert.Equal(EtatItemDansStoredObjectList.EnAttenteDeSuppression, states[added]);
    }

    [Fact]
    public void Transaction_OutsideBeginFails_AndRaisesItsEvents()
    {
        var t = new DataTransaction();
        // Commit before Begin throws, and so does a second Begin. Both events fire, one per
        // ending.
        Assert.Throws<Exception>(() => t.CommitTransaction());
        bool committed = false, rolledBack = false;
        t.Committed += (s, e) => committed = true;
        t.RolledBack += (s, e) => rolledBack = true;
        t.BeginTransaction();
        Assert.Throws<Exception>(() => t.BeginTransaction());
        t.CommitTransaction();
        t.BeginTransaction();
        t.RollbackTransaction();
        Assert.True(committed && rolledBack);
    }

    [StorageInfo("dbo.PAYS", "ID_PAYS")]
    [StoredObjectCache]
    public class Pays : StoredObject<Pays, int>
    {
    }

    [Fact]
    public void Cache_KeptForMarkedTypesUnlessIgnored()
    {
        Assert.True(CacheManager.UseCacheForClass<Pays>());
        Assert.False(CacheManager.UseCacheForClass<Commande>());
        // IgnoreCache is static and overrides the marker attribute. The finally block restores it
        // for the other tests.
        CacheManager.IgnoreCache = true;
        try { Assert.False(CacheManager.UseCacheForClass<Pays>()); }
        finally { CacheManager.IgnoreCache = false; }
    }

    // Without a server the paged load ends in its exception event, not in a crash of its thread.
    [Fact]
    public void PagedLoad_ReportsFailureThroughItsEvent()
    {
        var loader = new AsyncStoredObjectLoader<Commande>();
        Exception error = null;
        // Either event releases the wait. Waiting up to 60 s covers the one-second connect timeout
        // with room to spare.
        var done = new System.Threading.ManualResetEvent(false);
        loader.StoredObjectLoadException += (s, e) => { error = e.Exception; done.Set(); };
        loader.StoredObjectLoadStopped += (s, e) => done.Set();
        loader.LoadCollectionAsync(null, "CLIENT", null, null, null, 10, 25);
        Assert.True(done.WaitOne(60000));
        Assert.NotNull(error);
        // The connection failure reaches the event wrapped as the inner exception.
        Assert.NotNull(error.InnerException);
    }

    [Fact]
    public void SqlUtil_WritesLiterals()
    {
        // A quote inside a literal is doubled.
        Assert.Equal("'l''x'", SQLUtil.ToSql("l'x"));
        Assert.Equal("NULL", SQLUtil.ObjectValueToSqlString(null));
    }

    [Fact]
    public void SqlUtil_WritesFractionsWithADotUnderTheFrenchCulture_AndReadsANullChar()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // fr-FR writes fractions with a comma, yet the SQL must use a dot. The culture belongs to
        // the thread, so it is restored afterwards.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            Assert.Equal("12.5", SQLUtil.ObjectValueToSqlString(12.5m));
            Assert.Equal("0.25", SQLUtil.ObjectValueToSqlString(0.25));
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
        // DBNull read as char gives '\0'.
        Assert.Equal('\0', SQLUtil.FromSqlToDotNetValue(typeof(char), DBNull.Value));
    }

    [Fact]
    public void WeakEvents_AHandlerMayUnsubscribeItself()
    {
        var handlers = new WeakEventHandler();
        int calls = 0;
        Action once = null;
        // The handler removes itself while Invoke runs. The total of 3 is two calls of always plus
        // one of once.
        once = () => { calls++; handlers.Remove(once); };
        Action always = () => calls++;
        handlers.Add(once);
        handlers.Add(always);
        handlers.Invoke();
        handlers.Invoke();
        Assert.Equal(3, calls);
        // The handlers are held weakly: this keeps always reachable until both calls are done.
        GC.KeepAlive(always);
    }
}
