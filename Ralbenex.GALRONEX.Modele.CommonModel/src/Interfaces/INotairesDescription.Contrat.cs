/*
 * COM-visible dual contract for a list of notary descriptions, held as an ObservableCollection
 * that raises change notifications for bound views.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract]
	[ComVisible(true), Guid("2CD53D04-6AC4-471D-AF62-79A2C8A470D9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface INotairesDescription
	{
		[DispId(1)]
		ObservableCollection<NotaireDescription> Liste { get; set; }
	}
}
