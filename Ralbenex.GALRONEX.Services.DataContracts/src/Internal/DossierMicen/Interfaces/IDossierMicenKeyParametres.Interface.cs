using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;    // for DataContractAttribute
using System.ServiceModel;             // for ServiceContract attribute

using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces
{
    /// <summary>
    /// Project identity. Its properties are hidden from COM, so COM clients set them only through
    /// the Initialise methods; DispId 1 is unused.
    /// </summary>
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("554114D5-4F76-41BF-BE16-96C403C2C26A")]
    public interface IDossierMicenKeyParametres
    {
        /// <summary>
        /// Le chrono office correspondant au micen
        /// </summary>
        [DispId(2)]
        [ComVisible(false)]
        string ChronoOffice { get; set; }

        /// <summary>
        /// Date de dernière modification de l'acte à signer correspondant au micen
        /// </summary>
        [DispId(3)]
        [ComVisible(false)]
        WCFDateTime DateDerniereModificationActeASigner { get; set; }

        /// <summary>
        /// Type de projet MICEN
        /// </summary>
        [DispId(4)]
        [ComVisible(false)]
        TypeProjetSignature TypeProjet { get; set; }

        /// <summary>
        /// Initialise le Projet Acte à Signer
        /// </summary>
        /// <param name="TypeProjet">le type de projet utilisé</param>
        /// <param name="chronoOffice">Chrono de l'office</param>
        /// <param name="dateDerniereMAJActeASigner">date de la dernière MAJ de l'acte à signer</param>
        [DispId(40)]
        void InitialiseActeASigner(TypeProjetSignature TypeProjet, string chronoOffice, DateTime dateDerniereMAJActeASigner);

        /// <summary>
        /// Initialise les Projets autre que MICEN
        /// </summary>
        /// <remarks>
        /// Type d'acte différent de Microfilm et Releveminute
        /// </remarks>
        /// <param name="TypeProjet">le type de projet utilisé</param>
        /// <param name="chronoOffice">Chrono de l'office</param>
        [DispId(45)]
        void InitialiseAutresProjets(TypeProjetSignature TypeProjet, string chronoOffice);
    }
}
