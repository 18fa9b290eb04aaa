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
	///     Arguments liés à l'étape : Génération Copies : Signature Copie Simple Papier
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IArgumentsCopieSimplePapier))]
	[ComVisible(true)]
	[Guid("93D4A0E7-1F2B-4C6A-8E57-B2A9C0D3E418")]
	[DataContract(Name = "ArgumentsCopieSimplePapier",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsCopieSimplePapier : ValidableObject, IDisposable, IArgumentsCopieSimplePapier
	{
		[DataMember]
		public SchemaEcaase SchemaEcaase { get; set; }

		public void Dispose()
		{
		}
	}
}
