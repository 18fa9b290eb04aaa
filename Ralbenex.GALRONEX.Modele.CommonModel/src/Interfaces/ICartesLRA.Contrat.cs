/*
 * Contract for a list of LRA cards.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("0333592E-0E57-440A-AA41-256E8378E3BE"),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICartesLRA
	{
		/// <summary>
		/// Liste is hidden from COM. COM clients add entries through Ajouter, which reports success
		/// as a bool, and read them through the Items array.
		/// </summary>
		[DispId(1)]
		[ComVisible(false)]
		ObservableCollection<CarteLRA> Liste { get; set; }

		[DispId(2)]
		bool Ajouter(CarteLRA carteLRA);
		[DispId(3)]
		CarteLRA[] Items { get; }
	}
}
