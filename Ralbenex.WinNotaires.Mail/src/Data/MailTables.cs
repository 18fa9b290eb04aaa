namespace Ralbenex.WinNotaires.Mail.Data
{
  /// <summary>
  /// The mail tables (MESSAGE, MESDEST, MESPIECE) for a MySQL or MariaDB copy of the office
  /// database, next to part 043's schema: only the missing ones are created, nothing is dropped.
  /// </summary>
  public static class MailTables
  {
    public static readonly string[] MySql =
    {
      "CREATE TABLE IF NOT EXISTS MESSAGE (MES_NUM DECIMAL(12,0) NOT NULL, MES_DATE DATE NULL, MES_HEURE VARCHAR(5) NULL, MES_SUJET LONGTEXT NULL, MES_CORPS LONGTEXT NULL, MES_PRIORI DECIMAL(3,0) NULL, MES_ACCUSE DECIMAL(3,0) NULL, MES_CAT DECIMAL(3,0) NULL, MES_PARENT DECIMAL(12,0) NULL, MES_BASE64 BIT NULL, DOS_NUM DECIMAL(12,0) NULL, MES_SYNCID VARCHAR(254) NULL, PRIMARY KEY (MES_NUM))",
      "CREATE TABLE IF NOT EXISTS MESDEST (MDE_NUM DECIMAL(12,0) NOT NULL, MES_NUM DECIMAL(12,0) NULL, MDE_EMAIL VARCHAR(254) NULL, MDE_NOM VARCHAR(254) NULL, MDE_CAT DECIMAL(3,0) NULL, PRIMARY KEY (MDE_NUM))",
      "CREATE TABLE IF NOT EXISTS MESPIECE (MPI_NUM DECIMAL(12,0) NOT NULL, MES_NUM DECIMAL(12,0) NULL, MPI_NOM VARCHAR(254) NULL, MPI_REP TEXT NULL, MPI_IDSRC VARCHAR(254) NULL, PRIMARY KEY (MPI_NUM))",
      "ALTER TABLE MESPIECE ADD COLUMN IF NOT EXISTS MPI_IDSRC VARCHAR(254) NULL",
    };

    /// <summary>Creates the mail tables that are missing; false when the database refuses one.</summary>
    public static bool CreateMissing()
    {
      bool ok = true;
      foreach (string statement in MySql)
      {
        ok &= Ralbenex.WinNotaires.Data.WinnotDB.Connection.ExecuteSQL(statement);
      }

      if (ok)
      {
        AlignCounters();
      }

      return ok;
    }

    /// <summary>
    /// The number counters of NUMERO (record 42 messages, 43 attachments, 44 recipients) are set past
    /// the numbers already stored, for a NUMERO table made again while the mail tables were kept.
    /// </summary>
    private static void AlignCounters()
    {
      var connection = Ralbenex.WinNotaires.Data.WinnotDB.Connection;
      var counters = new[]
      {
        new { Objet = Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.Message, Table = "MESSAGE", Cle = "MES_NUM" },
        new { Objet = Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.MessagePiece, Table = "MESPIECE", Cle = "MPI_NUM" },
        new { Objet = Ralbenex.WinNotaires.Data.WinnotTools.NomObjet.MessageDest, Table = "MESDEST", Cle = "MDE_NUM" },
      };
      foreach (var counter in counters)
      {
        // The counter row is made when missing (one number is used up), then moved past the stored ones.
        Ralbenex.WinNotaires.Data.WinnotTools.GetID(counter.Objet);
        string max = "(SELECT COALESCE(MAX(" + counter.Cle + "), 0) FROM " + counter.Table + ")";
        connection.ExecuteSQL("UPDATE NUMERO SET NUMERO = " + max + " WHERE IDX = " + (int)counter.Objet + " AND NUMERO < " + max);
      }
    }
  }
}
