/*
 * Request parameters carrying user context, an Environnement value and an optional
 * EtatSeanceSignatureADistance value. Every property has a setter, so COM callers can fill it in
 * one field at a time.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("D311D088-0CE7-491F-9C54-B9B5123F699B")]
	[ComVisible(true)]
	public interface IListeSeancesSignatureADistanceContractParameter: IContractParameterBase
	{
        [DispId(1)]
        UserParametres UserParametres { get; set; }
        [DispId(2)]
        Environnement Environnement { get; set; }
        /// <summary>
        /// The property is nullable, so a caller can leave the state unset. The interface itself
        /// gives null no further meaning.
        /// </summary>
        [DispId(3)]
        EtatSeanceSignatureADistance? Etat { get; set; }
	}
}
