using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	/// <summary>
	/// SourceRalbenex marks a mention as coming from the software rather than typed by the user.
	/// </summary>
	[ServiceContract()]
	[ComVisible(true), Guid("99798B76-F3B4-4ADC-BA2B-6C9DCE2A463C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IMentionManuscrite
	{
		[DispId(1)]
		string Texte { get; set; }
		[DispId(2)]
		string Titre { get; set; }
		[DispId(3)]
		bool SourceRalbenex { get; set; }
	}
}
