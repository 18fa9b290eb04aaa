/*
 * Three link kinds, 0 to 2, whose Description texts repeat their member names.
 */
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.WinNotaires.NotairesActe
{
	public enum TypeLienNotaireActe
	{
		[Description("Participation")]
		Participation = 0,

		[Description("Concours")]
		Concours = 1,

		[Description("Conseil")]
		Conseil = 2
	}
}
