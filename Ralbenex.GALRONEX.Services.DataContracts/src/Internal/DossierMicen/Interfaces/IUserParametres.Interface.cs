using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

using Ralbenex.GALRONEX.Modele.CommonModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    /// <summary>
    /// Per-user and per-machine settings; its properties are hidden from COM, so COM clients use
    /// Initialise.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("1E52145D-BA1C-47D7-8F46-AB8BF5D7C72D")]
    public interface IUserParametres
    {
        /// <summary>
        /// type de logiciel,met en oeuvre le module micen
        /// </summary>
        [DispId(2)]
        [ComVisible(false)]
        Logiciel Logiciel { get; set; }

        /// <summary>
        /// Date de la dernière mise à jour des droits du micen
        /// </summary>
        [DispId(3)]
        [ComVisible(false)]
        WCFDateTime DateDerniereMAJDroitsMicen { get; set; }

        /// <summary>
        /// Initialise les paramètres spécifique à l'utilisateur / la machine
        /// </summary>
        /// <param name="logiciel">le type de logiciel, qui utilise le module Micen</param>
        /// <param name="dateDerniereMAJDroitsMicenSpecified">true si la date est renseigné dernière mise à jour des droits du micen </param>
        /// <param name="dateDerniereMAJDroitsMicen">date de la dernière mise à jour des droits du micen </param>
        [DispId(40)]
        void Initialise(Logiciel logiciel, bool dateDerniereMAJDroitsMicenSpecified, DateTime dateDerniereMAJDroitsMicen);
    }
}
