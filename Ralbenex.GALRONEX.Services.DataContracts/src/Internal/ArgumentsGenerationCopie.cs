using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	/// <summary>
	///     Arguments liés à l'étape : Génération Copies (options de génération).
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IArgumentsGenerationCopie))]
	[ComVisible(true)]
	[Guid("4E1B7C2D-9A63-4F58-B0D4-7C3E8A61F295")]
	[DataContract(Name = "ArgumentsGenerationCopie",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsGenerationCopie : ValidableObject, IDisposable, IArgumentsGenerationCopie
	{
		private bool disposed = false;

		[DataMember]
		public OptionsGenerationCopie OptionsGenerationCopie { get; set; }

		public void Dispose()
		{
			if (disposed)
				return;
			OptionsGenerationCopie?.Dispose(); OptionsGenerationCopie = null;
			disposed = true;
		}
	}
}
