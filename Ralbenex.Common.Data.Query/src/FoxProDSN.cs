/*
 * Describes an ODBC data source for the Visual FoxPro driver that adds a SourceDB path to OdbcDSN.
 * WriteParameters stores the path with fixed driver settings in the DSN registry key, and
 * ReadParameters loads it back. The connection string includes the path only while Exists is
 * false.
 */
using System.Text;
using Microsoft.Win32;

namespace Ralbenex.Common.Data
{
	public class FoxProDSN : OdbcDSN
	{
		public FoxProDSN(string dsn)
			: base(dsn)
		{
		}

		public override DatabaseLanguage Language
		{
			get { return DatabaseLanguage.FoxPro; }
		}

		#region Overrides of OdbcDSN
		public override string Driver
		{
			get { return "Microsoft Visual FoxPro Driver"; }
		}

		public string SourceDB { get; set; }
		public override string ConnectionString
		{
			get
			{
				var sb = new StringBuilder();
				sb.Append(base.ConnectionString);
				if (!Exists && !string.IsNullOrEmpty(SourceDB))
				{
					sb.Append(";SourceDB=");
					sb.Append(SourceDB);
				}
				return sb.ToString();
			}
		}

		protected override void WriteParameters(RegistryKey dsnKey)
		{
			base.WriteParameters(dsnKey);
			dsnKey.SetValue("SourceType", "DBF");
			// SourceDB must be set before writing, because SetValue throws on a null value.
			dsnKey.SetValue("SourceDB", SourceDB);
			dsnKey.SetValue("Null", "Oui");
			dsnKey.SetValue("Deleted", "Oui");
			dsnKey.SetValue("Collate", "Machine");
			dsnKey.SetValue("BackgroundFetch", "Oui");
		}

		protected override void ReadParameters(RegistryKey dsnKey)
		{
			base.ReadParameters(dsnKey);
			// If the value is missing, SourceDB keeps its current value rather than being cleared.
			if (dsnKey.GetValue("SourceDB") != null)
				SourceDB = dsnKey.GetValue("SourceDB").ToString();
		}
		#endregion
	}
}
