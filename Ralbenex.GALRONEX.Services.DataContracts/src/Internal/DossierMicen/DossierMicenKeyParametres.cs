using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IDossierMicenKeyParametres))]
	[ComVisible(true)]
	[Guid("4170CF2B-5748-40FE-854E-C4F35C059B8F")]
	[Serializable] // avec DataContract
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DossierMicenKeyParametres",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen")]
	public partial class DossierMicenKeyParametres : IDossierMicenKeyParametres
	{
		/// <summary>
		/// Constructeur : indiquer les propriétés explicitement
		/// </summary>
		public DossierMicenKeyParametres() { }

        /// <summary>
        /// Initialise une clé par la valeur des propriétés passées en paramètre
        /// </summary>
		public void InitialiseActeASigner(TypeProjetSignature typeProjet, string chronoOffice, DateTime dateDerniereMAJActeASigner)
		{
			ChronoOffice = chronoOffice;
			DateDerniereModificationActeASigner = new WCFDateTime(dateDerniereMAJActeASigner);
			TypeProjet = typeProjet;
		}

        /// <summary>
        /// Initialise une clé par la valeur des propriétés passées en paramètre
        /// </summary>
		public void InitialiseAutresProjets(TypeProjetSignature typeProjet, string chronoOffice)
		{
			ChronoOffice = chronoOffice;
			DateDerniereModificationActeASigner = new WCFDateTime();
			TypeProjet = typeProjet;
		}


		[DataMember]
		public string ChronoOffice { get; set; }
		
		[DataMember]
		public WCFDateTime DateDerniereModificationActeASigner { get; set; }
		
		[DataMember]
		public TypeProjetSignature TypeProjet { get; set; }

		[XmlIgnore]
		public bool IsActeASigner { get { return TypeProjetExtensions.IsActeASigner(TypeProjet); } }

		[XmlIgnore]
		public bool IsActeASignerADistance { get { return TypeProjetExtensions.IsActeASignerADistance(TypeProjet); } }

		[XmlIgnore]
		public bool IsActeASignerLocal { get { return TypeProjetExtensions.IsActeASignerLocal(TypeProjet); } }

		public bool IsCoherent(DossierMicenKeyParametres key)
		{
			if (key == null)
				return false;
			else
				return ChronoOffice == key.ChronoOffice && TypeProjet == key.TypeProjet;
		}
	}
}
