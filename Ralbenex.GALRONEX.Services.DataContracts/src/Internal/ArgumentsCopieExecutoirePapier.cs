using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Modele.Evenements;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	/// <summary>
	///     Description des paramètres d'entree de la méthode Micen.Transmission.DossierMicen.CreerAsync 
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IArgumentsCopieExecutoirePapier))]
	[ComVisible(true)]
	[Guid("9A2B69FB-529D-4E36-838A-B799D228CEF5")]
	[DataContract(Name = "ArgumentsCopieExecutoirePapier",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsCopieExecutoirePapier: ValidableObject,
		IDisposable, //Par défaut, conformément à ce que propose Microsoft. C'est pour pouvoir lui passer un MemoryStream (de la copie exécutoire) tout en tenant compte des suppression suite à suppression de l'objet par WCF.
		IArgumentsCopieExecutoirePapier
	{
		/// <summary>
		/// IDisposable
		/// </summary>
		private bool disposed = false;

		[DataMember]
		public byte[] MentionDelivranceDocument { get; set; }
		
		[DataMember]
		public byte[] EnteteDocument { get; set; }
		
		[DataMember]
		public string MentionDelivranceTexte { get; set; }

		[DataMember]
		public string EnteteTexte { get; set; }

		[DataMember]
		public string Destinataire { get; set; }

		[DataMember]
		public byte[] CopieExecutoire { get; set; }

		[DataMember]
		public int NumPageCartoucheMention { get; set; }

		[DataMember]
		public SchemaEcaase SchemaEcaase { get; set; }

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Dispose(bool disposing)
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				MentionDelivranceDocument = null;
				EnteteDocument = null;
			}

			disposed = true;
		}
	}
}
