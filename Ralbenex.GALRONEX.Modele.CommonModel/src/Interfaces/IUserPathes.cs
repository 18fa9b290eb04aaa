/*
 * Per-user local paths. Initialise takes an office chrono and a validation flag, and the other
 * members expose a LocalPathes temp root plus folders for parameters, PDF properties, outputs and
 * copies. Two of them build paths from arguments: a nature of document for simple copies, and an
 * index mention for executory copies.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract()]
	[ComVisible(true), Guid("BE4B2BE9-BDFD-4F35-B940-499ECC2C0AA2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUserPathes
    {
        [DispId(1)]
        void Initialise(string chronoOffice, bool forValidation);
        /// <summary>
        /// Only Initialise carries an explicit dispatch ID; none of the members below has a fixed
        /// one.
        /// </summary>
        LocalPathes LocalTempPath { get; set; }
        string DossierParametresAvantSignatureNotaireLocalPath { get; }
        string PDFDocumentsPropertiesLocalPath { get; }
        string DossierParametresLocalPath { get; }
        string DossierParametresAvantSignatureClercLocalPath { get; }
        string OutputsLocalPath { get; }
        string CopieSimpleAvantDepotMicenLocalPath { get; }
        string CopieSimpleLocalPath(NatureDocument natureDocument);
        string CopieAuthentiquePapierLocalPath { get; }
        string CopieExecutoireAvantDepotMicenLocalPath(string indexMention);
    }
}
