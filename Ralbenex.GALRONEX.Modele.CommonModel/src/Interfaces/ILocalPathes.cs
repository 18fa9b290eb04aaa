/*
 * Gives the local temporary paths the application uses: a settable TempPath root and get-only
 * paths for miscellaneous files, extracted originals and drafts, and several flux and minute
 * files. Methods build a recueil file path from a CRPCEN code and recueil ID, or random file
 * names.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract()]
	[ComVisible(true), Guid("749885AC-744E-4980-8607-47D6F4425DA5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILocalPathes
    {
        [DispId(1)]
		string TempPath { get; set; }
        /// <summary>
        /// Only TempPath is visible to COM; every member below is hidden from COM and can be
        /// reached from .NET code only.
        /// </summary>
        [ComVisible(false)]
        [DispId(2)]
		string DiversTempPath { get; }
        [ComVisible(false)]
        [DispId(3)]
		string ExtractionDocumentsOriginauxTempPath { get; }
        [ComVisible(false)]
        [DispId(4)]
		string ExtractionDocumentsDraftTempPath { get; }
        [ComVisible(false)]
        [DispId(5)]
		string FluxMinuteFilePath { get; }
        [ComVisible(false)]
        [DispId(6)]
		string FluxSeanceActeImparfaitFilePath { get; }
        [ComVisible(false)]
        [DispId(7)]
		string RecueilNPFilePath(string crpcen, string recueilId);
        [ComVisible(false)]
        [DispId(8)]
		string NewRandomFileName(string extension);
        [ComVisible(false)]
        [DispId(9)]
		string NewPdfRandomFileName();
        [ComVisible(false)]
        [DispId(10)]
		string MinuteSentToSAServeurFilePath {get;}
        [ComVisible(false)]
        [DispId(11)]
		string FluxSeanceActeImparfaitModifieFilePath { get; }
    }
}
