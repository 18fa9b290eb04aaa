/*
 * Contract for a list of card-and-office pairs, held as an ObservableCollection that raises change
 * notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("D099F28C-772A-41D6-AA95-8C6DE037B0C1"), 
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICartesOffice
	{
		[DispId(1)]
		ObservableCollection<CarteOffice> Liste { get; set; }
	}
}
