/*
 * Declares the COM-visible dual contract for one annex: name, three address lines, postal code,
 * city, and latitude and longitude. All of them, the coordinates included, are string properties
 * with fixed dispatch IDs.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
	[ServiceContract()]
	[ComVisible(true), Guid("2ED09998-6D88-468A-88DB-B717CB0F1A71"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IAnnexeDescription
	{
		[DispId(1)]
		string Nom { get; set; }
		[DispId(2)]
		string Adresse1 { get; set; }
		[DispId(3)]
		string Adresse2 { get; set; }
		[DispId(4)]
		string Adresse3 { get; set; }
		[DispId(5)]
		string Cp { get; set; }
		[DispId(6)]
		string Ville { get; set; }
		[DispId(7)]
		string Latitude { get; set; }
		[DispId(8)]
		string Longitude { get; set; }
	}
}
