/*
 * Carries the signature-frame preferences as a data contract that is also exposed to COM through
 * ICadreSignaturePreferences. Every property is a DataMember, so all of them cross the service
 * boundary.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature
{
	/// <summary>
	/// Préférences du cadre de signature transmises par le LRA avec l'acte à signer.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(ICadreSignaturePreferences))]
	[ComVisible(true)]
	[Guid("E3A92F61-0B4D-4C87-95D2-6A1F8C3B7E40")]
	[DataContract(Name = "CadreSignaturePreferences",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature")]
	public class CadreSignaturePreferences : ICadreSignaturePreferences
	{
		[DataMember]
		public bool VisAvis { get; set; }

		[DataMember]
		public string LieuSignatureAlternatif { get; set; }

		[DataMember]
		public string LieuSignature { get; set; }

		[DataMember]
		public FormatDateSignature FormatDateSignatureNotaire { get; set; }

		[DataMember]
		public MentionsManuscrites MentionsManuscritesPredefinies { get; set; }

		[DataMember]
		public bool IsClercHabiliteSigneAvecCleReal { get; set; }

		[DataMember]
		public FormulationSignataire Formulation { get; set; }

		/// <summary>
		/// Dispose only drops the reference to the predefined handwritten mentions, and every other
		/// property keeps its value. With no guard, repeated calls simply set it to null again.
		/// </summary>
		public void Dispose()
		{
			MentionsManuscritesPredefinies = null;
		}
	}
}
