/*
 * Exercises the data layer: Query<T> turns lambdas, filters and paging into SQL for each
 * DatabaseLanguage, and DatabaseItem subclasses move column values to and from fields through
 * DBExchange. SQLQueryAnalyzer parses statements and applies them to a DataTable. Person and Order
 * both take their connection from the static Person.Db, so a test assigns it before creating rows
 * or queries, and the last assignment decides where every later Save or query goes. Memory logs
 * each statement and answers it from one in-memory table, while MariaDb() rebuilds and seeds real
 * tables for the tests that need the server. The DSN tests write registry keys and remove them in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Win32;
using Ralbenex.Common.Data;
using Xunit;

// Part 020: typed queries turned into SQL, records mapped to objects and back, the SQL analyser,
// ODBC data sources. The MariaDB tests need the server of .ci/run (database ralbenex_test, user
// ralbenex); RALBENEX_MARIADB_ODBC overrides the ODBC connection string.
public class Part020Tests
{
    /// <summary>
    /// Row type mapped to P020_PERSON.
    /// </summary>
    public class Person : DatabaseItem
    {
        /// <summary>
        /// Shared connection read by the constructor, so it must be assigned before any Person or
        /// Order is created.
        /// </summary>
        public static DatabaseConnection Db;
        private decimal _id;
        private string _name;
        private bool _active;
        private DateTime _born;

        public Person() : base(Db) { }

        /// <summary>
        /// A single method both loads and saves: it marks P_ID as the key, then binds each column
        /// to its field by ref. P_NAME is declared 10 characters long, which the transaction test
        /// shows cutting a longer name.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "P_ID");
            DB_Decimal(fex, "P_ID", ref _id);
            DB_String(fex, "P_NAME", ref _name, 10, true);
            DB_Boolean(fex, "P_ACTIVE", ref _active);
            DB_DateTime(fex, "P_BORN", ref _born);
        }

        protected override string DBTable(DatabaseCriteria criteria) { return "P020_PERSON"; }

        public decimal Id { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public bool Active { get { return _active; } set { _active = value; } }
        public DateTime Born { get { return _born; } set { _born = value; } }
        /// <summary>
        /// Computed from _name, so the IL reader maps this property to the P_NAME column.
        /// </summary>
        public int NameLength { get { return _name == null ? 0 : _name.Length; } }
        /// <summary>
        /// Calls a string method on Name, so the Where test cannot turn it into SQL; it filters the
        /// fetched items instead, and of the seeded rows only the name starting with DUR passes.
        /// </summary>
        public bool Listed { get { return Name != null && Name.StartsWith("DUR"); } }
    }

    /// <summary>
    /// Uses Person.Db as well, so orders go to whichever connection was last assigned there.
    /// </summary>
    public class Order : DatabaseItem
    {
        private decimal _id;
        private decimal _personId;
        private decimal _amount;

        public Order() : base(Person.Db) { }

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "O_ID");
            DB_Decimal(fex, "O_ID", ref _id);
            // P_ID holds the owning person's key; the join test matches Person.Id against
            // PersonId.
            DB_Decimal(fex, "P_ID", ref _personId);
            DB_Decimal(fex, "O_AMOUNT", ref _amount);
        }

        protected override string DBTable(DatabaseCriteria criteria) { return "P020_ORDER"; }

        public decimal Id { get { return _id; } set { _id = value; } }
        public decimal PersonId { get { return _personId; } set { _personId = value; } }
        public decimal Amount { get { return _amount; } set { _amount = value; } }
    }

    // Rows held in DataTables; the SQL analyser applies each statement (Access dialect).
    public class Memory : DatabaseConnection
    {
        /// <summary>
        /// Every command sent through the connection, in order; the tests check the single, indexed
        /// or last entry.
        /// </summary>
        public readonly List<string> Statements = new List<string>();
        /// <summary>
        /// The only table: every statement is applied to it, whatever table the statement names.
        /// </summary>
        public readonly DataTable Persons = new DataTable("P020_PERSON");

        /// <summary>
        /// Seeds two rows; the second has a DBNull birth date, which the mapping test expects to
        /// come back as DateTime.MinValue.
        /// </summary>
        public Memory(DatabaseLanguage lang) : base(DatabaseProvider.OleDb, lang, "memory")
        {
            Persons.Columns.Add("P_ID", typeof(decimal));
            Persons.Columns.Add("P_NAME", typeof(string));
            Persons.Columns.Add("P_ACTIVE", typeof(bool));
            Persons.Columns.Add("P_BORN", typeof(DateTime));
            Persons.Rows.Add(1m, "DURAND", true, new DateTime(1970, 5, 6));
            Persons.Rows.Add(2m, "DUPONT", false, DBNull.Value);
        }

        /// <summary>
        /// Each call returns a new Connection that routes queries and updates to the two overrides
        /// below.
        /// </summary>
        public override IDbConnection GetDBConnection() { return new Connection(this); }

        private class Connection : VirtualConnection
        {
            private readonly Memory _db;
            public Connection(Memory db) : base(db) { _db = db; }
            /// <summary>
            /// Logs the command before running it, so a dialect the analyser cannot read still
            /// leaves its SQL to assert on.
            /// </summary>
            public override DataTable FillQueryTable(string command)
            {
                _db.Statements.Add(command);
                // The table filter reads Access SQL only: other dialects give no rows.
                try { return new SQLQueryAnalyzer(command).FillDataTable(_db.Persons); }
                catch (Exception) { return new DataTable(); }
            }
            /// <summary>
            /// Logs the command, then returns the number of rows UpdateDataTable changed; parse
            /// errors are not caught here.
            /// </summary>
            public override int ExecuteQuery(string command)
            {
                _db.Statements.Add(command);
                return new SQLQueryAnalyzer(command).UpdateDataTable(_db.Persons);
            }
        }
    }

    /// <summary>
    /// The connection string comes from RALBENEX_MARIADB_ODBC when set. Both tables are dropped and
    /// recreated, so each test starts from the same three persons and two orders whatever earlier
    /// tests changed.
    /// </summary>
    private static DatabaseConnection MariaDb()
    {
        var db = new DatabaseConnection(DatabaseProvider.Odbc, DatabaseLanguage.MySql,
            Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC")
            ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;");
        db.ExecuteSQL("DROP TABLE IF EXISTS P020_ORDER");
        db.ExecuteSQL("DROP TABLE IF EXISTS P020_PERSON");
        // ExecuteSQL reports failure as false, so this assertion carries the message when the
        // server cannot be reached.
        Assert.True(db.ExecuteSQL("CREATE TABLE P020_PERSON (P_ID DECIMAL(10) PRIMARY KEY, P_NAME VARCHAR(10), P_ACTIVE BIT, P_BORN DATETIME NULL)"), "MariaDB not reachable");
        Assert.True(db.ExecuteSQL("CREATE TABLE P020_ORDER (O_ID DECIMAL(10) PRIMARY KEY, P_ID DECIMAL(10), O_AMOUNT DECIMAL(12,2))"));
        // Assigned before the seed persons are built, because the Person constructor reads it.
        Person.Db = db;
        foreach (var p in new[] { new Person { Id = 1, Name = "DURAND", Active = true, Born = new DateTime(1970, 5, 6) },
            new Person { Id = 2, Name = "DUPONT", Active = true }, new Person { Id = 3, Name = "MARTIN", Active = false } })
            Assert.True(p.Save());
        // Order saves are not asserted; the join and decimal tests depend on these two rows.
        new Order { Id = 10, PersonId = 1, Amount = 250m }.Save();
        new Order { Id = 11, PersonId = 2, Amount = 40m }.Save();
        return db;
    }

    [Fact]
    public void TypedQuery_WritesSqlOfEachDialect()
    {
        var foxpro = new Memory(DatabaseLanguage.FoxPro);
        Person.Db = foxpro;
        // Trace: Active true becomes "P_ACTIVE = .T.", StartsWith "du" becomes an upper-cased,
        // trimmed LIKE 'DU%', and Take(5) becomes TOP 5; Single shows that one statement was sent.
        new Query<Person>().AddFilter(p => p.Active, true).AddFilter(p => p.Name, "du", CompareMode.StartsWith)
            .OrderByDescending(p => p.Born).Take(5).ToList();
        Assert.Equal("SELECT TOP 5 P_ID,P_NAME,P_ACTIVE,P_BORN FROM P020_PERSON WHERE P_ACTIVE = .T. AND ALLTRIM(UPPER(P_NAME)) LIKE 'DU%' ORDER BY P_BORN DESC", foxpro.Statements.Single());

        var mysql = new Memory(DatabaseLanguage.MySql);
        Person.Db = mysql;
        // A null filter value becomes ISNULL(P_NAME), and under MySql, Take(5) becomes LIMIT 5 at
        // the end.
        new Query<Person>().AddFilter(p => p.Name, null).OrderBy(p => p.Name).Take(5).ToList();
        // Selecting one property fetches only the key and that column.
        new Query<Person>().Select(p => p.Name).ToList();
        Assert.Equal("SELECT P_ID,P_NAME,P_ACTIVE,P_BORN FROM P020_PERSON WHERE ISNULL(P_NAME) ORDER BY P_NAME LIMIT 5", mysql.Statements[0]);
        Assert.Equal("SELECT P_ID,P_NAME FROM P020_PERSON", mysql.Statements[1]);
    }

    [Fact]
    public void TypedQuery_RunsOnMariaDb()
    {
        MariaDb();
        // Active persons sorted by name: DUPONT before DURAND; MARTIN is inactive and left out.
        Assert.Equal(new[] { "DUPONT", "DURAND" }, new Query<Person>().AddFilter(p => p.Active, true).OrderBy(p => p.Name).ToList().Select(p => p.Name));
        // Only order 10 (250) is over 100; it joins on person 1, and the result selector formats
        // it as "DURAND:250".
        var joined = new Query<Person>().Join(new Query<Order>().Where(o => o.Amount, 100m, CompareMode.Greater),
            p => p.Id, o => o.PersonId, (p, o) => p.Name + ":" + o.Amount.ToString("0"));
        Assert.Equal(new[] { "DURAND:250" }, joined.ToList());
        // Selecting only the name still returns one object per row, all three.
        Assert.Equal(3, new Query<Person>().Select(p => p.Name).ToList().Count);
        Assert.Equal(2, new Query<Person>().Where(p => p.Active, true).Count());
        Person durand = new Query<Person>().Where(p => p.Id, 1m).First();
        Assert.Equal(new DateTime(1970, 5, 6), durand.Born);
        // Person 2 was saved without a birth date and comes back as MinValue.
        Assert.Equal(DateTime.MinValue, new Query<Person>().Where(p => p.Id, 2m).First().Born);
    }

    [Fact]
    public void Queries_AFailedQueryThrows()
    {
        var db = MariaDb();
        // QueryValues returns rows of column values, indexed row first.
        Assert.Equal("DURAND", db.QueryValues("SELECT P_NAME FROM P020_PERSON WHERE P_ID = 1")[0][0]);
        // A driver error surfaces as OdbcException instead of an empty result.
        Assert.Throws<System.Data.Odbc.OdbcException>(() => db.QueryValues("SELECT P_NAME FROM P020_MISSING"));
    }

    [Fact]
    public void JoinedQuery_AnyIsFalseWithoutRows()
    {
        MariaDb();
        var amounts = new Query<Person>().Join(new Query<Order>().Where(o => o.Amount, 1000m, CompareMode.Greater),
            p => p.Id, o => o.PersonId, (p, o) => o.Amount);
        // No order exceeds 1000, so the join yields nothing and Any is false.
        Assert.False(amounts.Any());
    }

    [Fact]
    public void Criteria_ValuesAreBoundAsParameters()
    {
        MariaDb();
        Assert.True(new Person { Id = 4, Name = @"L'A\B" }.Save());
        // In a MySQL literal the backslash escapes the quote after it: bound, the value is compared as it is.
        Assert.Equal(4m, new Query<Person>().Where(p => p.Name, @"L'A\B").First().Id);
        // A prefix holding a quote still matches, and only row 4.
        Assert.Equal(new[] { 4m }, new Query<Person>().Where(p => p.Name, "L'A", CompareMode.StartsWith).ToList().Select(p => p.Id));
    }

    [Fact]
    public void Parameters_DecimalsKeepTheirFractionUnderTheFrenchCulture()
    {
        MariaDb();
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Under fr-FR the decimal separator is a comma; saving 12.5 and finding it again by
        // equality shows the amount kept its fraction.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        try
        {
            Assert.True(new Order { Id = 12, PersonId = 3, Amount = 12.5m }.Save());
            Assert.Equal(12m, new Query<Order>().Where(o => o.Amount, 12.5m).First().Id);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Transaction_CommitsAndRollsBack()
    {
        DatabaseConnection db = MariaDb();
        using (DatabaseTransaction t = db.CreateTransaction())
        {
            Person p = new Query<Person>().Where(x => x.Id, 1m).First();
            p.Name = "ROLLED";
            t.SaveObject(p);
            t.DeleteObject(new Query<Person>().Where(x => x.Id, 2m).First());
            // Rollback undoes both the rename and the delete, so all three original names remain.
            t.Rollback();
        }
        Assert.Equal(new[] { "DURAND", "DUPONT", "MARTIN" }, new Query<Person>().OrderBy(x => x.Id).ToList().Select(x => x.Name));

        using (DatabaseTransaction t = db.CreateTransaction())
        {
            Person p = new Query<Person>().Where(x => x.Id, 1m).First();
            p.Name = "A VERY LONG NAME";
            t.SaveObject(p);
            t.DeleteObject(new Query<Person>().Where(x => x.Id, 2m).First());
            // SaveChanges commits both operations: person 1 is renamed and person 2 is gone.
            t.SaveChanges();
        }
        // The name is cut to the 10 characters that DB_String declares.
        Assert.Equal(new[] { "A VERY LON", "MARTIN" }, new Query<Person>().OrderBy(x => x.Id).ToList().Select(x => x.Name));
    }

    [Fact]
    public void Collection_RemoveDeletesOnSave_CancelRestores()
    {
        MariaDb();
        var query = new Query<Person>();
        query.OrderBy(p => p.Id);
        DatabaseCollection<Person> list = query.ToList();
        // Removing the second item and renaming the first both make the collection dirty.
        list.Remove(list[1]);
        list[0].Name = "CHANGED";
        Assert.True(list.IsDirty());
        // CancelEdit puts the removed item back in its place and the old name back, leaving
        // nothing dirty.
        list.CancelEdit();
        Assert.Equal(new[] { "DURAND", "DUPONT", "MARTIN" }, list.Select(p => p.Name));
        Assert.False(list.IsDirty());

        list.Remove(list[1]);
        // Save turns the removal into a delete, leaving ids 1 and 3.
        Assert.True(list.Save());
        Assert.Equal(new[] { 1m, 3m }, new Query<Person>().OrderBy(p => p.Id).ToList().Select(p => p.Id));
    }

    [Fact]
    public void FieldExchange_MapsRowsToObjectsAndBack()
    {
        // The in-memory analyser reads this dialect, so the rows really come from the DataTable.
        var db = new Memory(DatabaseLanguage.Access);
        Person.Db = db;
        var query = new Query<Person>();
        query.OrderBy(p => p.Id);
        DatabaseCollection<Person> list = query.ToList();
        Assert.Equal("DURAND", list[0].Name);
        Assert.Equal(new DateTime(1970, 5, 6), list[0].Born);
        Assert.False(list[1].Active);
        Assert.Equal(DateTime.MinValue, list[1].Born);
        // A freshly loaded item is not dirty.
        Assert.False(list[0].IsDirty());

        list[1].Active = true;
        Assert.True(list[1].IsDirty());
        Assert.True(list.Save());
        // Only the changed column is written, with the loaded key.
        Assert.Equal("UPDATE P020_PERSON SET P_ACTIVE=true WHERE P_ID=2", db.Statements.Last());
        // The update reached the DataTable: the second row's P_ACTIVE is now true.
        Assert.Equal(true, db.Persons.Rows[1]["P_ACTIVE"]);

        list[0].Name = "X";
        // CancelEdit on a single item restores the loaded value and clears its dirty state.
        list[0].CancelEdit();
        Assert.Equal("DURAND", list[0].Name);
        Assert.False(list[0].IsDirty());
    }

    [Fact]
    public void SqlAnalyser_ReadsStatements()
    {
        // The table is the word after UPDATE; the pairs after SET may be spaced.
        var update = new SQLQueryAnalyzer("update client set cl_nom='x', cl_ville='Lyon' where cl_id=7");
        Assert.Equal(SQLQueryAnalyzer.SQLQueryType.Update, update.Type);
        // Table, WHERE text and field values come back upper-cased, and quotes are stripped from
        // the values.
        Assert.Equal("CLIENT", update.Table);
        Assert.Equal("CL_ID=7", update.Where);
        Assert.Equal(new[] { "CL_NOM=X", "CL_VILLE=LYON" }, update.Fields.Select(f => f.Key + "=" + f.Value));

        var insert = new SQLQueryAnalyzer("INSERT INTO T (A,B) VALUES (1,'x')");
        Assert.Equal(SQLQueryAnalyzer.SQLQueryType.Insert, insert.Type);
        // Columns are paired with values by position; the string value loses its quotes and is
        // upper-cased.
        Assert.Equal(new[] { "A=1", "B=X" }, insert.Fields.Select(f => f.Key + "=" + f.Value));

        var select = new SQLQueryAnalyzer("SELECT * FROM T WHERE A > 1 ORDER BY B");
        Assert.Equal(SQLQueryAnalyzer.SQLQueryType.Select, select.Type);
        // Where holds the text between WHERE and ORDER BY; Sort holds what follows ORDER BY.
        Assert.Equal("A > 1", select.Where);
        Assert.Equal("B", select.Sort);
    }

    [Fact]
    public void SqlAnalyser_UpdateKeepsAnEqualsSignInItsValue()
    {
        // Only a pair's first '=' parts the column from its value.
        var db = new Memory(DatabaseLanguage.Access);
        // One row matched P_ID=1 and was changed.
        Assert.Equal(1, new SQLQueryAnalyzer("UPDATE P020_PERSON SET P_NAME='A=B' WHERE P_ID=1").UpdateDataTable(db.Persons));
        Assert.Equal("A=B", db.Persons.Rows[0]["P_NAME"]);
    }

    [Fact]
    public void OdbcDsn_CreatedAndListedInRegistry()
    {
        // Eight hex characters of a new Guid give each run its own DSN name.
        string name = "P020_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // Registers the driver entry under LocalMachine only if it has no Driver value, so an
        // existing entry is left alone.
        using (RegistryKey lm = Registry.LocalMachine.CreateSubKey(@"Software\ODBC\ODBCINST.INI\MySQL ODBC 3.51 Driver"))
            if (lm.GetValue("Driver") == null)
                lm.SetValue("Driver", "libmaodbc.so");
        // Makes sure the user's data-source list key exists before the DSN is saved into it.
        Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources").Close();
        try
        {
            var dsn = new MySql351DSN(name) { Server = "127.0.0.1", Database = "db", UID = "u" };
            Assert.False(dsn.Exists);
            // The connection string is built from the properties set, with UID appended because it
            // was given.
            Assert.Equal("Provider=MSDASQL.1;DRIVER=MySQL ODBC 3.51 Driver;Server=127.0.0.1;Database=db;UID=u", dsn.ConnectionString);
            Assert.True(dsn.Save());
            Assert.True(OdbcDSNManager.DSNExists(name));
            OdbcDSN listed = OdbcDSNManager.GetDSNList().Single(d => d.DSN == name);
            Assert.IsType<MySql351DSN>(listed);
            Assert.Equal("db", ((MySql351DSN)listed).Database);
            // A connection made from the listed DSN reports the MySql language.
            Assert.Equal(DatabaseLanguage.MySql, new DatabaseConnection(listed).DatabaseLanguage);
        }
        finally
        {
            // Passing false makes both deletions skip a missing key or value instead of throwing,
            // so cleanup works even if Save failed.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ODBC\ODBC.INI\" + name, false);
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources", true))
                k.DeleteValue(name, false);
        }
    }

    [Fact]
    public void OdbcDsn_SavedWithoutAUserName()
    {
        string name = "P020_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        using (RegistryKey lm = Registry.LocalMachine.CreateSubKey(@"Software\ODBC\ODBCINST.INI\MySQL ODBC 3.51 Driver"))
            if (lm.GetValue("Driver") == null)
                lm.SetValue("Driver", "libmaodbc.so");
        Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources").Close();
        try
        {
            // UID is left unset; Save still succeeds and the DSN is found.
            Assert.True(new MySql351DSN(name) { Server = "127.0.0.1", Database = "db" }.Save());
            Assert.True(OdbcDSNManager.DSNExists(name));
        }
        finally
        {
            // Same cleanup as the previous test, tolerant of a DSN that was never written.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ODBC\ODBC.INI\" + name, false);
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources", true))
                k.DeleteValue(name, false);
        }
    }

    // What this compiler emits for the selectors: getters, boxing, computed properties.
    [Fact]
    public void IlReader_FindsFieldsOfLambdas()
    {
        Assert.Equal("P_NAME", Criteria.GetSqlFieldName<Person>(p => p.Name));
        Assert.Equal("P_BORN", Criteria.GetSqlFieldName<Person>(p => p.Born));
        // A boolean property compared with true is written as "= TRUE" in the MySql dialect.
        Assert.Equal("P_ACTIVE = TRUE", Criteria.Evaluate<Person>(p => p.Active, true).ToSqlString(DatabaseLanguage.MySql, null));
        // A property computed from a field maps to that field.
        Assert.Equal("P_NAME", Criteria.GetSqlFieldName<Person>(p => p.NameLength));
        // The key column P_ID comes first although only Name and Active were asked for.
        Assert.Equal(new[] { "P_ID", "P_NAME", "P_ACTIVE" }, new DatabaseCriteria().SetFetchableProperties(new[] { "Name", "Active" }, typeof(Person)).FetchableFields);
        // A selector that reads no mapped field throws Exception itself; Assert.Throws requires
        // that exact type.
        Assert.Throws<Exception>(() => Criteria.GetSqlFieldName<Person>(p => p.GetHashCode()));
        var reader = new MethodBodyReader(typeof(Person).GetMethod("get_Name"));
        // The getter's IL loads _name with ldfld, the instruction the field lookup of the
        // selectors relies on.
        Assert.Contains(reader.instructions, i => i.Code == System.Reflection.Emit.OpCodes.Ldfld && ((System.Reflection.FieldInfo)i.Operand).Name == "_name");
    }

    [Fact]
    public void Criteria_RulesOfConditions()
    {
        // An empty IN list becomes "0=1", a condition no row meets, instead of "IN ()".
        Assert.Equal("0=1", Criteria.Compare("A", new int[0], CompareMode.In).ToSqlString(DatabaseLanguage.MySql, null));
        // Numbers stay bare and strings are quoted inside the IN list.
        Assert.Equal("A IN (1,'b')", Criteria.Compare("A", new object[] { 1, "b" }, CompareMode.In).ToSqlString(DatabaseLanguage.SqlServer, null));
        // Equality with an empty string also matches NULL under SqlServer; the FoxPro dialect uses
        // EMPTY() instead.
        Assert.Equal("(ISNULL(A) OR A='')", Criteria.Equals("A", "").ToSqlString(DatabaseLanguage.SqlServer, null));
        Assert.Equal("EMPTY(A)", Criteria.Equals("A", "").ToSqlString(DatabaseLanguage.FoxPro, null));
        // NotEqual to true on a boolean is written as "= FALSE".
        Assert.Equal("A = FALSE", Criteria.Compare("A", true, CompareMode.NotEqual).ToSqlString(DatabaseLanguage.MySql, null));
        // A quote inside a string literal is doubled.
        Assert.Equal("A = 'l''x'", Criteria.Equals("A", "l'x").ToSqlString(DatabaseLanguage.MySql, null));
        ICriteria c = Criteria.And(Criteria.Or(Criteria.Equals("A", 1), Criteria.Equals("B", 2)), Criteria.Equals("C", 3));
        // The OR group nested in the AND is parenthesized, so its precedence survives.
        Assert.Equal("(A = 1 OR B = 2) AND C = 3", c.ToSqlString(DatabaseLanguage.MySql, null));
        // Between includes both ends.
        Assert.Equal("(A >= 1 AND A <= 5)", Criteria.Between("A", 1, 5).ToSqlString(DatabaseLanguage.MySql, null));

#pragma warning disable 618
        // Warning 618 (obsolete member) is silenced around the old Sort and OrderBy calls; OrderBy
        // drops the space after the comma.
        var sort = new DatabaseCriteria { Sort = "NOM DESC, ID" };
        Assert.Equal("NOM DESC,ID", sort.OrderBy("NOM DESC, ID").ToString());
#pragma warning restore 618
    }

    [Fact]
    public void Criteria_WritesAFractionWithADotUnderTheFrenchCulture()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
        // The fraction is written with a dot even under fr-FR.
        try { Assert.Equal("A = 4.5", Criteria.Equals("A", 4.5).ToSqlString(DatabaseLanguage.MySql, null)); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
    }

    // Predicates compiled by this compiler, read back from their IL.
    [Fact]
    public void Where_PredicateBecomesSqlOrPostFilter()
    {
        var db = new Memory(DatabaseLanguage.Access);
        Person.Db = db;
        string name = "dupont";
        // && and || keep their grouping in parentheses, !p.Active becomes "= FALSE", and the
        // captured local is written upper-cased.
        Assert.Equal(new[] { "DUPONT" }, new Query<Person>().Where(p => p.Id >= 1 && (p.Name == name || !p.Active)).ToList().Select(p => p.Name));
        Assert.EndsWith("WHERE P_ID >= 1 AND (P_NAME = 'DUPONT' OR P_ACTIVE = FALSE)", db.Statements.Last());

        // A property that reads no column is run on the fetched items.
        Assert.Equal(new[] { "DURAND" }, new Query<Person>().Where(p => p.Listed).ToList().Select(p => p.Name));
        // No WHERE clause is sent: the whole table is fetched and the predicate runs on each item.
        Assert.DoesNotContain("WHERE", db.Statements.Last());
    }
}
