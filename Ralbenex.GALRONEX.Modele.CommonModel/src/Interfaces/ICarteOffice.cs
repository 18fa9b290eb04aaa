/*
 * Pairs one card description with an office description, plus a selection flag.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("249889D2-6944-46B2-8F48-0C5B53DE56C9"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICarteOffice
	{
		[DispId(1)]
		CarteDescription CarteDescription{get; set;}

		[DispId(2)]
		OfficeDescription OfficeDescription{get; set;}

		/// <summary>
		/// IsSelected is hidden from COM, so only .NET callers see the selection state.
		/// </summary>
		[ComVisible(false)]
		[DispId(3)]
		bool IsSelected { get; set; }
	}
}
