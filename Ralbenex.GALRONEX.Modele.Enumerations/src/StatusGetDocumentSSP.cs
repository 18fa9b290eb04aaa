/*
 * Result of fetching an SSP document from the LRA: not found (0, also the default), local version
 * current (1), or new version sent (2). The contract name is Environnement.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
	[DataContract(Name = "Environnement")]
	public enum StatusGetDocumentSSP
	{
		[Description("Document non trouvé côté LRA"), EnumMember]
		DocumentNonTrouve = 0,
		[Description("Version locale à jour"), EnumMember]
		VersionLocaleAJour = 1,
        [Description("Nouvelle version du document envoyée par le LRA"), EnumMember]
		NouvelleVersion = 2
	}
}
