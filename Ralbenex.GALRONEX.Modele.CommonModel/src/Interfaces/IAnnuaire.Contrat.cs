/*
 * Directory contract, COM-visible and dual, holding one settable ObservableCollection of
 * OfficeNotariale entries that raises change notifications when entries are added or removed.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract]
	[ComVisible(true), Guid("6ACCE11B-2265-44E4-BD34-9FDE942F1607"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAnnuaire
    {
        [DispId(1)]
        ObservableCollection<OfficeNotariale> Liste { get; set; }
    }
}
