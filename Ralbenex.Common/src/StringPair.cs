namespace Ralbenex.Common
{
	/// <summary>
	/// Couple code / identifiant échangé avec les plugins
	/// </summary>
	public class StringPair
	{
		public StringPair() { }

		public StringPair(string code, string identifiant)
		{
			Code = code;
			Identifiant = identifiant;
		}

		public string Code { get; set; }

		public string Identifiant { get; set; }
	}
}
