/*
 * Describes what a signature frame holds: font, calibration and scale values, signer name and
 * title, signing date, place and handwritten mention, the date format, and layout widths. Get-only
 * members, such as the formatted date and the in-frame captions, are computed by the
 * implementation from the settable ones. Each member keeps a fixed dispatch ID for late-bound COM
 * clients.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("5A446E0A-7A3E-4C55-BD46-625A0354FF03")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICadreSignatureContent
	{
		[DispId(1)]
		string PoliceName { get; set; }
		[DispId(2)]
		int PoliceSize { get; set; }
		[DispId(3)]
		double CalibrageX { get; set; }
		[DispId(4)]
		double CalibrageY { get; set; }
		[DispId(5)]
		string EtTexte { get; set; }
		[DispId(6)]
		string FullName { get; set; }
		[DispId(7)]
		string IntituleSignataire { get; set; }
		[DispId(8)]
		string IntituleDansCadreSignature { get; }
		[DispId(9)]
		string EtTextIntituleDansCadreSignature { get; }
		/// <summary>
		/// DateSignature may be null, so code that reads it or the formatted date must handle the
		/// no-date case.
		/// </summary>
		[DispId(10)]
		Nullable<DateTime> DateSignature { get; set; }
		[DispId(11)]
		string DateSignatureFormattee { get; }
		[DispId(12)]
		string LieuSignature { get; set; }
		[DispId(13)]
		string MentionManuscrite { get; set; }
		/// <summary>
		/// Dispatch ID 14 is not used here; published IDs must keep their numbers, and any new
		/// member should take an unused one.
		/// </summary>
		[DispId(15)]
		bool MentionVisible { get; }
		[DispId(16)]
		bool HasMention { get; }
		[DispId(17)]
		string IntituleMentionDansCadreSignature { get; }
		[DispId(18)]
		string IntituleMentionDansConfirmationWindow { get; }
		[DispId(19)]
		FormatDateSignature FormatDateSignature { get; set; }
		[DispId(20)]
		bool IsFormatDateEnToutesLettres { get; }
		[DispId(21)]
		bool IsFormatDateEnToutesLettresAvecMil { get; set; }
		[DispId(22)]
		bool IsFormatDateEnToutesLettresAvecMille { get; set; }
		[DispId(23)]
		bool IsClercHabiliteSigneAvecCleReal { get; set; }
		[DispId(24)]
		bool VisAVis { get; set; }
		[DispId(25)]
		double ScaleFontX { get; set; }
		[DispId(26)]
		double ScaleFontY { get; set; }
		[DispId(27)]
		double CadreSignatureMinHeightPx { get; set; }
		[DispId(28)]
		double BorderMentionWidth { get; set; }
		[DispId(29)]
		double BorderDateLieuSignatureWidth { get; set; }
	}
}
