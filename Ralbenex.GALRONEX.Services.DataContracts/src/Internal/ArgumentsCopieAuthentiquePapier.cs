using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	/// <summary>
	///     Arguments liés à l'étape : Génération Copies : Signature Copie Authentique Papier
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IArgumentsCopieAuthentiquePapier))]
	[ComVisible(true)]
	[Guid("B7F0C35A-62D8-4E19-A4C1-5D8E2F6B90A3")]
	[DataContract(Name = "ArgumentsCopieAuthentiquePapier",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsCopieAuthentiquePapier : ValidableObject, IDisposable, IArgumentsCopieAuthentiquePapier
	{
		private bool disposed = false;

		[DataMember]
		public byte[] MentionConformiteDocument { get; set; }

		[DataMember]
		public string MentionConformiteTexte { get; set; }

		[DataMember]
		public SchemaEcaase SchemaEcaase { get; set; }

		public void Dispose()
		{
			if (disposed)
				return;
			MentionConformiteDocument = null;
			disposed = true;
		}
	}
}
