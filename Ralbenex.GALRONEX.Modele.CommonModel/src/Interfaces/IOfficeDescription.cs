using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    /// <summary>
    /// Office identity and contact data; Crpcen is the office code, while latitude and longitude
    /// are stored as strings.
    /// </summary>
    [ServiceContract]
	[ComVisible(true), Guid("8F401DBF-DBDF-4761-BA1D-3EA4F2B852CF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOfficeDescription
    {
		/// <summary>
		/// code CRPCEN de l'office
		/// </summary>
		[DispId(1)]
		string Crpcen { get; set; }

		/// <summary>
		/// nom de l'office
		/// </summary>
		[DispId(2)]
		string Nom { get; set; }

		/// <summary>
		/// Adresse 1 de l'office
		/// </summary>
		[DispId(3)]
		string Adresse1 { get; set; }

		/// <summary>
		/// Adresse 2 de l'office
		/// </summary>
		[DispId(4)]
		string Adresse2 { get; set; }

		/// <summary>
		/// Adresse 3 de l'office
		/// </summary>
		[DispId(5)]
		string Adresse3 { get; set; }

		/// <summary>
		/// code postal de l'office
		/// </summary>
		[DispId(6)]
		string Cp { get; set; }

		/// <summary>
		/// ville de l'office
		/// </summary>
		[DispId(7)]
		string Ville { get; set; }

		/// <summary>
		/// numero de téléphone de l'office
		/// </summary>
		[DispId(8)]
		string Tel { get; set; }

		/// <summary>
		/// numero de fax de l'office
		/// </summary>
		[DispId(9)]
		string Fax { get; set; }

		/// <summary>
		/// addresse mail de l'office
		/// </summary>
		[DispId(10)]
		string Mail { get; set; }

		/// <summary>
		/// addresse web de l'office
		/// </summary>
		[DispId(11)]
		string Web { get; set; }

		/// <summary>
		/// latitude de l'office
		/// </summary>
		[DispId(12)]
		string Latitude { get; set; }

		/// <summary>
		/// longitude de l'office
		/// </summary>
		[DispId(13)]
		string Longitude { get; set; }
	}
}
