/*
 * Contract for an LRA card, identified only by its IdSacre string.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("A480765E-E371-4AA6-91CE-5584C6C970DA"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICarteLRA
	{
		[DispId(1)]
		string IdSacre { get; set; }
	}
}
