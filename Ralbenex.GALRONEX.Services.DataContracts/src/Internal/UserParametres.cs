using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal
{
	[ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IUserParametres))]
	[ComVisible(true)]
	[Guid("61FEDB98-B9C8-4682-AECE-57D119613438")]
	[Serializable] // avec DataContract
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UserParametres",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen")]
	public class UserParametres : IUserParametres
    {
        /// <summary>
        /// Constructeur : indiquer les propriétés explicitement
        /// </summary>
        public UserParametres() { }

        /// <summary>
        /// Constructeur : indiquer les propriétés explicitement
        /// </summary>
        public UserParametres(Logiciel logiciel, DateTime? dateDerniereMAJDroitsMicen)
        {
            if (dateDerniereMAJDroitsMicen == null)
                Initialise(logiciel, false, new DateTime(1900, 1, 1));
            else
                Initialise(logiciel, true, dateDerniereMAJDroitsMicen.Value);
        }

		[DataMember]
		public Logiciel Logiciel { get; set; }

		[DataMember]
		public WCFDateTime DateDerniereMAJDroitsMicen { get; set; }

		// The user, his office and platform, as the business core (001) reads them.
		[DataMember] public string Matricule { get; set; }
		[DataMember] public string Office { get; set; }
		[DataMember] public string CodeMetier { get; set; }
		[DataMember] public string NumeroAgrement { get; set; }
		[DataMember] public string CurrentUser { get; set; }
		/// <summary>The platform the dossier is on (set by the signing tool, not sent by the drafting software).</summary>
		public Ralbenex.GALRONEX.Modele.Enumerations.Environnement Environnement { get; set; }
		[DataMember] public Ralbenex.GALRONEX.Modele.Enumerations.OsfMode Mode { get; set; }
		[DataMember] public UserAndCertificate UserAndCertificate { get; set; } = new UserAndCertificate();
		/// <summary>The office id under which the key's web service lists the notary's vaults.</summary>
		[DataMember] public string CleWS_NotaireCabinetUseIdOffice2 { get; set; }
		/// <summary>True when the key's web service gave the user's certificates (no card reader needed).</summary>
		public bool CleWS_HasElements() => UserAndCertificate?.ListOid?.Count > 0;

        /// <summary>
        /// Initialise les propriétés de l'instance courrante.
        /// </summary>
		public void Initialise(Logiciel logiciel, bool dateDerniereMAJDroitsMicenSpecified, DateTime dateDerniereMAJDroitsMicen)
		{
			Logiciel = logiciel;
			DateDerniereMAJDroitsMicen = (dateDerniereMAJDroitsMicenSpecified ? new WCFDateTime(dateDerniereMAJDroitsMicen) : null);
		}
	}

	/// <summary>The certificate policies (OIDs) the user's certificates carry.</summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen")]
	public class UserAndCertificate
	{
		[DataMember] public System.Collections.Generic.List<string> ListOid { get; set; } = new System.Collections.Generic.List<string>();
	}
}
