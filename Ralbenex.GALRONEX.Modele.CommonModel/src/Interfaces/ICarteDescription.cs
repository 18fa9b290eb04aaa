/*
 * Describes one card for COM and .NET callers: an IdSacre identifier, the holder's surname, first
 * name and mail, and a flag telling whether it is a notary's card.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("CD550DD9-2983-4FDA-B238-EE0C0387034F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICarteDescription
	{
		[DispId(1)]
		string IdSacre { get; set; }
		[DispId(2)]
		string Nom { get; set; }
		[DispId(3)]
		string Prenom { get; set; }
		[DispId(4)]
		string Mail { get; set; }
		[DispId(5)]
		bool IsCarteNotaire { get; set; }
	}
}
