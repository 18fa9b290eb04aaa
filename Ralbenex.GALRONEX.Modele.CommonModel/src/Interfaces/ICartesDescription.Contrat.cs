/*
 * COM-visible dual contract for a list of card descriptions, held as an ObservableCollection whose
 * change events bound views can follow.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("99445228-0869-4C29-A9ED-89B74971F5A0"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICartesDescription
	{
		[DispId(1)]
		ObservableCollection<CarteDescription> Liste { get; set; }
	}
}
