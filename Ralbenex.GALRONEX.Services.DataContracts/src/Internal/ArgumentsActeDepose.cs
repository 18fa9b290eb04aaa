using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Validation.Rules;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using System;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	/// <summary>
	///     Description des paramètres d'entree de la méthode Micen.Transmission.DossierMicen.ObtenirProchainsNumerosDeMentions
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IArgumentsActeDepose))]
	[ComVisible(true)]
	[Guid("CE92F8B3-6D97-4210-85EF-A3411C5B4A12")]
	[DataContract(Name = "ArgumentsActeDepose",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.OSFParameters")]
	public class ArgumentsActeDepose : ValidableObject,
		IDisposable, //Par défaut, conformément à ce que propose Microsoft. C'est pour pouvoir tenir compte des suppression suite à suppression de l'objet par WCF.
		IArgumentsActeDepose
	{
		/// <summary>
		/// IDisposable
		/// </summary>
		private bool disposed = false;

		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public int NombreMentionsDeposeesAttendu { get; set; }

		[DataMember]
		public bool NombreMentionsDeposeesConnu { get; set; }

		[DataMember]
		public bool ChargementNotesInutile { get; set; }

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
						{"ChronoMicen", ChronoMicen}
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
			}

			disposed = true;
		}
	}
}
