/*
 * Describes the calling software: the LRA and SSII codes, the LRA version and type, the base
 * addresses of the LRA and OSF services, and whether callbacks run asynchronously.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract()]
	[ComVisible(true), Guid("EB49DA98-EE4E-4B84-B835-7EA40DA338E4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILogiciel
	{
        [DispId(1)]
        string CodeLRA { get; set; }
        [DispId(2)]
        string CodeSSII { get; set; }
        [DispId(3)]
        string VersionLRA { get; set; }
        [DispId(4)]
        LRA LRA { get; set; }
        /// <summary>
        /// Dispatch ID 5 is unused; published IDs must keep their numbers for late-bound COM
        /// clients.
        /// </summary>
        [DispId(6)]
        string BaseAddressLRA { get; set; }
        [DispId(7)]
        bool CallbackAsync { get; set; }
        /// <summary>
        /// Base address of the OSF service, with its own DispId distinct from BaseAddressLRA.
        /// </summary>
        [DispId(8)]
        string BaseAddressOSF { get; set; }
    }
}
