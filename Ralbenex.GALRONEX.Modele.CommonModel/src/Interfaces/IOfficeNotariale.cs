using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    /// <summary>
    /// One directory entry that groups the office description with its notaries, annexes and cards.
    /// </summary>
    [ServiceContract()]
	[ComVisible(true), Guid("0687DB8F-CDD2-44E4-9F5B-7E1D7B9C0D8B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOfficeNotariale
    {
		/// <summary>
		/// Description de l'office
		/// </summary>
		[DispId(1)]
		OfficeDescription OfficeDescription { get; set; }

		/// <summary>
		/// Liste des notaires de l'office
		/// </summary>
		[DispId(2)]
		NotairesDescription Notaires { get; set; }

		/// <summary>
		/// Liste des annexes de l'office
		/// </summary>
		[DispId(3)]
		AnnexesDescription Annexes { get; set; }

		/// <summary>
		/// Liste des cartes de l'office
		/// </summary>
		[DispId(4)]
		CartesDescription Cartes { get; set; }
	}
}
