/*
 * Forms of address, numbered 0 to 3, each carrying display text in a Description attribute.
 */
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.NotairesActe
{
	public enum EnumCivilite
	{
		[Description("")] _ = 0,
		[Description("Madame")] Madame = 1,
		[Description("Mademoiselle")] Mademoiselle = 2,
		[Description("Monsieur")] Monsieur = 3,
	}
}
