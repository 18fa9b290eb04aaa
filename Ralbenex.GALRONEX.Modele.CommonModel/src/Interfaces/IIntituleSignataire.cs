/*
 * One signer title for COM and .NET callers: its display text, an identifier and an associated
 * mention string.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("B9161DE4-9196-4336-97BF-0ECD04BAE460"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIntituleSignataire
	{
		[DispId(1)]
		string Intitule { get; set; }
		[DispId(2)]
		string Identifiant{ get; set; }
		[DispId(3)]
		string Mention { get; set; }
	}
}
