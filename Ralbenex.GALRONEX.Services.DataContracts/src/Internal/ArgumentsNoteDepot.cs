using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Modele.Evenements;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	/// <summary>
	///     Description des paramètres d'entree de la méthode 
	///     Micen.Transmission.DossierMicen.ObtenirDroitNoteDepot 
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IArgumentsNoteDepot))]
	[ComVisible(true)]
	[Guid("C6DF3A59-4563-4B68-9341-654D424BFD33")]
	[DataContract(Name = "ArgumentsNoteDepot",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsNoteDepot: ValidableObject, 
		IDisposable, //Par défaut, conformément à ce que propose Microsoft. C'est pour pouvoir lui passer un MemoryStream (de la Note de dépôt) tout en tenant compte des suppression suite à suppression de l'objet par WCF.
		IArgumentsNoteDepot
	{
		/// <summary>
		/// IDisposable
		/// </summary>
		private bool disposed = false;

		[DataMember]
		public string IdentifiantLra { get; set; }
		
		[DataMember]
		public string NoteDepotBase64 { get; set; }

		[DataMember]
		public SchemaEcaase SchemaEcaase { get; set; }

		/// <summary>
		///     Valide les propriété de l'instance courante.
		/// </summary>
		public override void Validate()
		{
			Validators = new Validators
								{
									new NotNullOrEmptyStringValidator(
										new Dictionary<string, string>
										{
											{"NoteDepotBase64", NoteDepotBase64}
										})
								};

			base.Validate();
		}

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
				NoteDepotBase64 = null;
			}

			disposed = true;
		}
	}
}
