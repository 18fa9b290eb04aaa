using System;

namespace ZalsaRen.Common.Suivi
{
	/// <summary>
	/// The tracking column in which an enum member is shown (read by EnumTools.GetColonneSuiviValue).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class ColonneSuiviAttribute : Attribute
	{
		public ColonneSuiviAttribute(ColonneSuiviType colonneSuivi)
		{
			ColonneSuivi = colonneSuivi;
		}

		public ColonneSuiviType ColonneSuivi { get; private set; }
	}

	/// <summary>
	/// The group under which an enum member is listed (read by EnumTools.GetGroupeValue).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class GroupeAttribute : Attribute
	{
		public GroupeAttribute(string groupe)
		{
			Groupe = groupe;
		}

		public string Groupe { get; private set; }
	}
}
