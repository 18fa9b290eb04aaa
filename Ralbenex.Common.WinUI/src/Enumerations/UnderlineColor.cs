namespace Ralbenex.Common.WinUI.Enumerations
{
	/// <summary>
	/// Couleur pour souligner un texte.
	/// </summary>
	public enum UnderlineColor
	{
		/// <summary>
		/// Black and None share the value 0, so they compare equal and a parsed or stored 0 cannot
		/// tell them apart.
		/// </summary>
		Black = 0x0,			//Noir
		None = 0x000,			//Aucun
		Blue = 0x010,			//Bleu
		Cyan = 0x020,			//Cyan
		LimeGreen = 0x030,		//'Vert lime'
		Magenta = 0x040,		//Mauve
		Red = 0x050,			//Rouge
		Yellow = 0x060,			//Jaune
		White = 0x070,			//Blanc

		DarkBlue = 0x080,		//Bleu foncé
		DarkCyan = 0x090,		//'Cyan foncé'
		Green = 0x0A0,			//Vert
		DarkMagenta = 0x0B0,	//'Mauve foncé'
		Brown = 0x0C0,			//Marron
		OliveGreen = 0x0D0,		//'Vert olive'
		DarkGray = 0x0E0,		//'Gris foncé'
		Gray = 0x0F0,			//Gris
	}
}
