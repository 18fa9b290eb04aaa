/*
 * Describes one notary: surname, first name, mail, telephone and fax, each a string with a fixed
 * dispatch ID.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract]
	[ComVisible(true), Guid("F735B44D-0E0B-43F3-A3DA-69F046B5D387"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INotaireDescription
	{
		[DispId(1)]
		string Nom { get; set; }
		[DispId(2)]
		string Prenom { get; set; }
		[DispId(3)]
		string Mail { get; set; }
		[DispId(4)]
		string Tel { get; set; }
		[DispId(5)]
		string Fax { get; set; }
	}
}
