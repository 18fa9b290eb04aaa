/*
 * Prepares a temporary WinNotaires client environment backed by a MariaDB database, then either
 * stores a built-in received mail with one attachment for a case file and lists that file's stored
 * messages, or opens the mail viewer on one stored message and closes it after a delay. Run calls
 * Setup before either job, because Setup writes the ini file, the registry value and
 * ParametresIni.WinIni and creates the tables the jobs read and write. The nested Recip, Piece and
 * Mail classes implement the MAPI interfaces in memory, so SaveMessageBdd receives a message
 * without any mail client.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Mail;
using Ralbenex.WinNotaires.Mail.Data;
using ZalsaRen.Common.Mapi;
using Message = Ralbenex.WinNotaires.Mail.Data.Message;
using WinnotDB = Ralbenex.WinNotaires.Data.WinnotDB;

namespace Examples
{
    // Part 045 (Ralbenex.WinNotaires.Mail): mails of a case file stored in the office database (MariaDB
    // copy of part 043's database, mail tables created when missing) and shown in the mail viewer.
    //   stocker [dossier]          a received mail with an attachment stored for the file, then read back
    //   voir <numero> [secondes]   the mail viewer showing a stored mail (under xvfb-run -a); closes after the delay
    // The ODBC connection string comes from RALBENEX_MARIADB_ODBC, else the test database on 127.0.0.1.
    public static class Part045
    {
        public const string DefaultOdbc = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=ralbenex_test;Uid=ralbenex;Pwd=ralbenex;";

        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                // The file number is parsed only after Setup has run, so a non-numeric argument
                // throws with the environment already prepared; without an argument, file 4501 is
                // used.
                case "stocker": Setup(); return Stocker(args.Length > 1 ? decimal.Parse(args[1]) : 4501);
                case "voir":
                    // Without a message number, the switch breaks out to the usage text and Run
                    // returns 2.
                    if (args.Length < 2) break;
                    // The viewer delay defaults to 3 seconds.
                    Setup(); return Voir(decimal.Parse(args[1]), args.Length > 2 ? int.Parse(args[2]) : 3);
            }
            Console.WriteLine("usage: 045 stocker [dossier] | voir <numero message> [secondes]");
            return 2;
        }

        private static void Setup()
        {
            string odbc = Environment.GetEnvironmentVariable("RALBENEX_MARIADB_ODBC") ?? DefaultOdbc;
            string dir = Path.Combine(Path.GetTempPath(), "winnot045");
            Directory.CreateDirectory(Path.Combine(dir, "donnees"));
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            // The QUAVODEX section gives the ODBC string, the case-file and temp folders created
            // above, and ADM as the last connected user.
            File.WriteAllText(Path.Combine(dir, "Winnot.ini"), "[QUAVODEX]\r\nBaseMySql=" + odbc + "\r\nrepertoiredossiers=" + Path.Combine(dir, "donnees") +
                "\r\nRepertoireTempo=" + Path.Combine(dir, "temp") + "\r\nDernierConnecte=ADM\r\n");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\RALBENEX\WinNot"))
                key.SetValue("WinnotClient", dir);
            ParametresIni.WinIni = Path.Combine(dir, "Winnot.ini");
            string sql;
            // Lines starting with "--" are removed first, so a semicolon inside an SQL comment
            // cannot split a statement in the loop below.
            using (Stream s = typeof(WinnotDB).Assembly.GetManifestResourceStream("winnot.mysql.sql"))
            using (StreamReader r = new StreamReader(s))
                sql = string.Join("\n", r.ReadToEnd().Split('\n').Where(l => !l.TrimStart().StartsWith("--")));
            // Only missing tables are created: the database is shared with part 043.
            foreach (string statement in sql.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
                WinnotDB.Connection.ExecuteSQL(statement.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS ")
                    .Replace("CREATE VIEW ", "CREATE OR REPLACE VIEW ").Replace("CREATE FUNCTION ", "CREATE FUNCTION IF NOT EXISTS "));
            // A false result from CreateMissing is reported as an unreachable database and stops
            // the job.
            if (!MailTables.CreateMissing())
                throw new InvalidOperationException("database not reachable: " + odbc);
        }

        private static int Stocker(decimal dossier)
        {
            // The attachment file is rewritten on every run at the same temp path.
            string piece = Path.Combine(Path.GetTempPath(), "compromis.txt");
            File.WriteAllText(piece, "Projet de compromis");
            var mail = new Mail { Subject = "Compromis Durand", Text = "Bonjour,\r\nveuillez trouver le projet de compromis.\r\nP. Durand", Date = DateTime.Now };
            mail.To.Add(new Recip { Name = "Etude", Address = "etude@example.org", Type = MapiRecipType.To });
            mail.Attachments.Add(new Piece { Name = "compromis.txt", Path = piece });

            // The mail is stored as a received mail for the file, and the returned number decides
            // the exit code: a non-positive number gives 1.
            decimal numero = Message.SaveMessageBdd(mail, dossier, 0, null, TTypeMessageEnum.tmMailRecu);
            Console.WriteLine("message " + numero + " stored for file " + dossier);
            // Every message of the file is read back, including those stored by earlier runs. Each
            // one is wrapped in a MapiMessage so the subject and attachment count shown come from
            // the stored copy.
            foreach (Message m in MessageCollection.GetListeDesMessageFromNumeroDossier(dossier))
            {
                var lu = new MapiMessage(m);
                Console.WriteLine("  " + m.Numero + "  " + m.Date.ToString("yyyy-MM-dd HH:mm") + "  " + m.Titre + "  " + lu.Subject
                    + "  (" + lu.Attachments.Count + " attachment(s))");
            }
            Console.WriteLine("show it: mono examples/bin/Debug/Examples.exe 045 voir " + numero);
            return numero > 0 ? 0 : 1;
        }

        private static int Voir(decimal numero, int secondes)
        {
            Message message = Message.GetMessage(numero);
            if (message == null)
            {
                Console.WriteLine("no message " + numero);
                return 1;
            }
            using (var form = new MailViewerForm(message.NumeroDossier, numero))
            {
                // Math.Max turns zero or negative delays into one second: 0 becomes 1000 ms and 5
                // becomes 5000 ms.
                var timer = new Timer { Interval = Math.Max(1, secondes) * 1000 };
                // Stopping the timer first means the form is closed on a single tick only.
                timer.Tick += (s, e) => { timer.Stop(); form.Close(); };
                // The timer starts only once the form is shown, so the delay counts from display.
                form.Shown += (s, e) =>
                {
                    Console.WriteLine("viewer: " + form.Text + " | " + new MapiMessage(message).Subject + " | from " + message.FromEMail);
                    timer.Start();
                };
                Application.Run(form);
            }
            return 0;
        }

        private class Recip : IMapiRecip
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public MapiRecipType Type { get; set; }
            /// <summary>
            /// Returns the display name, not the address.
            /// </summary>
            public override string ToString() { return Name; }
        }

        private class Piece : IMapiAttachement
        {
            public string Name { get; set; }
            public string Path { get; set; }
            public void Prepare() { }
            /// <summary>
            /// Copies the file into the given folder as prefix, underscore, then name, overwriting
            /// any existing file, and points Path at the copy. With prefix "12", compromis.txt
            /// becomes 12_compromis.txt. The method always returns true.
            /// </summary>
            public bool ExtractTo(string path, string prefixeFileName)
            {
                string target = System.IO.Path.Combine(path, prefixeFileName + "_" + Name);
                File.Copy(Path, target, true);
                Path = target;
                return true;
            }
        }

        // A received mail as a MAPI provider hands it over.
        private class Mail : IMapiMessage
        {
            public string Summary { get { return Subject; } }
            public DateTime Date { get; set; }
            public string Subject { get; set; }
            /// <summary>
            /// Always unread, like a mail that has just been received.
            /// </summary>
            public bool UnRead { get { return true; } }
            public string Text { get; set; }
            public string HTMLBody { get; set; }
            public bool IsHtml { get; set; }
            public bool HasAttachments { get { return Attachments.Count > 0; } }
            public string SenderDisplayName { get { return From.Name; } }
            /// <summary>
            /// The sender is fixed, and SenderDisplayName reads its name from here.
            /// </summary>
            public IMapiRecip From { get; } = new Recip { Name = "Paul Durand", Address = "paul.durand@example.org" };
            public MailAttachments Attachments { get; } = new MailAttachments();
            public MailRecips To { get; } = new MailRecips(MapiRecipType.To);
            public MailRecips CC { get; } = new MailRecips(MapiRecipType.CC);
            public MailRecips BCC { get; } = new MailRecips(MapiRecipType.BCC);
            public bool Send(bool showMapiDialog) { return false; }
            public bool Delete() { return false; }
            public string PathToSave { get; set; }
            public bool Save() { return false; }
        }
    }
}
