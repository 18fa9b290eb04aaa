namespace Ralbenex.WinNotaires.Mail.Data
{
  using Ralbenex.WinNotaires.Data;

  /// <summary>
  /// The office database and folders as the mail code names them: 043's connection and the folders
  /// of Winnot.ini (ParametresIni).
  /// </summary>
  public static class WinnotDB
  {
    public static Ralbenex.WinNotaires.Data.WinnotDB.WinnotDatabaseConnection Connection
    {
      get { return Ralbenex.WinNotaires.Data.WinnotDB.Connection; }
    }

    /// <summary>Data folder: mails go under its Mails sub-folder.</summary>
    public static string RepertoireDesDonnees
    {
      get { return ParametresIni.RepertoireDesDonnees; }
    }

    public static string RepertoireTemporaire
    {
      get { return ParametresIni.RepertoireTemporaire; }
    }
  }
}
