namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Header d'une fonction évènement pour l'encoding d'une nouvelle page
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
}
