/*
 * Describes an ODBC data source for the Access .mdb driver, with a database path (DBQ), a user id
 * and an exclusive-open flag. WriteParameters stores these with fixed driver settings in the DSN
 * registry key. ReadParameters loads DBQ and UID back but not Exclusive. The connection string
 * adds DBQ only while Exists is false, and adds Exclusive=1 whenever the flag is set.
 */
using System.Text;
using Microsoft.Win32;

namespace Ralbenex.Common.Data
{
	public class MSAccessDSN : OdbcDSN
	{
		public MSAccessDSN(string dsn)
			: base(dsn)
		{
		}

		public override DatabaseLanguage Language
		{
			get { return DatabaseLanguage.Access; }
		}

		public override string Driver
		{
			get { return "Microsoft Access Driver (*.mdb)"; }
		}

		public override string ConnectionString
		{
			get
			{
				var sb = new StringBuilder();
				sb.Append(base.ConnectionString);
				if (!Exists && !string.IsNullOrEmpty(DBQ))
				{
					sb.Append(";DBQ=");
					sb.Append(DBQ);
				}
				if (Exclusive) sb.Append(";Exclusive=1");
				return sb.ToString();
			}
		}

		public string DBQ { get; set; }

		public string UID { get; set; }

		public bool Exclusive { get; set; }

		#region Overrides of OdbcDSN
		protected override void WriteParameters(RegistryKey dsnKey)
		{
			base.WriteParameters(dsnKey);
			// DBQ must not be null here, since SetValue throws on a null value.
			dsnKey.SetValue("DBQ", DBQ);
			dsnKey.SetValue("FIL", "MS Access;");
			dsnKey.SetValue("DriverID", 25);
			dsnKey.SetValue("SafeTransactions", 0, RegistryValueKind.DWord);
			// A null UID is written as an empty string so that SetValue does not throw.
			dsnKey.SetValue("UID", UID ?? string.Empty);
			// The flag is stored as a single-byte binary value of 1 or 0.
			dsnKey.SetValue("Exclusive", new byte[] { (byte)(Exclusive ? 1 : 0) }, RegistryValueKind.Binary);
			dsnKey.SetValue("ReadOnly", new byte[] { 0 }, RegistryValueKind.Binary);
		}

		protected override void ReadParameters(RegistryKey dsnKey)
		{
			base.ReadParameters(dsnKey);
			if (dsnKey.GetValue("DBQ") != null) DBQ = dsnKey.GetValue("DBQ").ToString();
			if (dsnKey.GetValue("UID") != null) UID = dsnKey.GetValue("UID").ToString();
		}
		#endregion
	}
}
