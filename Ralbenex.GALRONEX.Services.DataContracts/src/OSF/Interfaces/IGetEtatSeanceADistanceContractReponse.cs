/*
 * Declares the read-only reply to the EtatSeanceADistance query, returning the state as an
 * EtatSeanceSignatureADistance value named Etat.
 */
using System;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ComVisible(true)]
    [ServiceContract]
    [Guid("79A5972C-8395-4984-9FD5-BD725935BCFF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGetEtatSeanceADistanceContractReponse : IContractReponseBase
    {
       /// <summary>
       /// The DispId lines are indented differently from the properties, but attributes bind to the
       /// next member regardless of whitespace.
       /// </summary>
       [DispId(1)]
        string SeanceId { get; }

       [DispId(2)]
        EtatSeanceSignatureADistance Etat { get; }

       [DispId(3)]
       string ChronoOffice { get; }
    }
}
