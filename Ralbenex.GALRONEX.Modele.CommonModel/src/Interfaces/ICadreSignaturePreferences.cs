/*
 * A user's signature-frame preferences, exposed to COM as a dual interface: the face-to-face flag,
 * main and alternative signing places, the notary date format, predefined mentions, the clerk key
 * flag and the signer formulation. It extends IDisposable, so holders should dispose of it when
 * finished.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Interfaces
{
    [ServiceContract]
	[ComVisible(true), Guid("2187481F-0598-4F94-B1C6-F1B6B9B97E0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICadreSignaturePreferences : IDisposable
	{
        /// <summary>
        /// Dispatch IDs here start at 3 and must stay fixed for COM clients.
        /// </summary>
        [DispId(3)]
        bool VisAvis { get; set; }
        [DispId(4)]
		string LieuSignatureAlternatif { get; set; }
		[DispId(5)]
		string LieuSignature { get; set; }
		[DispId(6)]
		Enumerations.FormatDateSignature FormatDateSignatureNotaire { get; set; }
        [DispId(7)]
		CommonModel.CadreSignature.MentionsManuscrites MentionsManuscritesPredefinies { get; set; }
        [DispId(8)]
		bool IsClercHabiliteSigneAvecCleReal { get; set; }
        [DispId(9)]
		Enumerations.FormulationSignataire Formulation { get; set; }
	}
}
