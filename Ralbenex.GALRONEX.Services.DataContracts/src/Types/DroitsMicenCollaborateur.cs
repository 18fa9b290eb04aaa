using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Types
{
	/// <summary>
	/// Représente les droits de consultations Micen d'un collaborateur
	/// </summary>
	[Serializable]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DroitsMicenCollaborateur", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Types")]
	[ComVisible(true)]
	[Guid("40A2A239-7FF1-4EAE-99ED-CB718AD4A1C6")]
	public class DroitsMicenCollaborateur
	{
		/// <summary>
		/// Id Sacre du collaborateur
		/// </summary>
		[DataMember]
		public string IdSacre { get; set; }
		[DataMember]
		public bool DroitRecuperationsArchive { get; set; }
        [DataMember]
        public bool DroitSignatureNoteInformationArchive { get; set; }
        [DataMember]
        public bool DroitRecueilSignaturesArchive { get; set; }
        [DataMember]
        public bool DroitRecuperationsCoffre { get; set; }
        [DataMember]
        public bool DroitSignatureNoteInformationCoffre { get; set; }
        [DataMember]
        public bool DroitRecueilSignaturesCoffre { get; set; }

        public DroitsMicenCollaborateur()
        {
        }

        public DroitsMicenCollaborateur(string idSacre, bool droitRecuperationsArchive, bool droitSignatureNoteInformationArchive, bool droitRecueilSignaturesArchive, bool droitRecuperationsCoffre, bool droitSignatureNoteInformationCoffre, bool droitRecueilSignaturesCoffre)
	    {
            IdSacre = idSacre;
            DroitRecuperationsArchive = droitRecuperationsArchive;
            DroitSignatureNoteInformationArchive = droitSignatureNoteInformationArchive;
            DroitRecueilSignaturesArchive = droitRecueilSignaturesArchive;
            DroitRecuperationsCoffre = droitRecuperationsCoffre;
            DroitSignatureNoteInformationCoffre = droitSignatureNoteInformationCoffre;
            DroitRecueilSignaturesCoffre = droitRecueilSignaturesCoffre;
	    }
	}
}
