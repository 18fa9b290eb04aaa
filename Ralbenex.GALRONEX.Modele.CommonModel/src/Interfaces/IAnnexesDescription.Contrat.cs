/*
 * Contract for a list of annex descriptions, exposed to COM as a dual interface and held as an
 * ObservableCollection so that bound views can follow additions and removals.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("3853972F-FE0A-492D-970D-626BF7B354C0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAnnexesDescription
	{
		[DispId(1)]
		ObservableCollection<AnnexeDescription> Liste { get; set; }
	}
}
