namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Signature des gestionnaires de génération d'une page PDF à imprimer.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void PdfPrintPageEventHandler(object sender, PdfPrintPageEventArgs e);
}
