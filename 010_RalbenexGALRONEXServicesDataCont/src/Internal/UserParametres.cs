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

        /// <summary>
        /// Initialise les propriétés de l'instance courrante.
        /// </summary>
		public void Initialise(Logiciel logiciel, bool dateDerniereMAJDroitsMicenSpecified, DateTime dateDerniereMAJDroitsMicen)
		{
			Logiciel = logiciel;
			DateDerniereMAJDroitsMicen = (dateDerniereMAJDroitsMicenSpecified ? new WCFDateTime(dateDerniereMAJDroitsMicen) : null);
		}
	}
}
