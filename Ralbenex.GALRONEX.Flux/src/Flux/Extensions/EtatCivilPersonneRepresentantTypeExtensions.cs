/*
 * Converts a representative's civil-status record between the EcaaseV4 model and the Flux DTO in
 * both directions, field by field. Scalar fields are copied as they are, while Civilite and
 * Prenoms go through their own conversion extensions.
 */
using Ralbenex.GALRONEX.Flux.DTO;
using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
	public static class EtatCivilPersonneRepresentantTypeExtensions
	{
		public static EtatCivilPersonneRepresentantType ToRalbenexType(
			this EcaaseV4.EtatCivilPersonneRepresentantType item)
		{
			// A null input returns null before any member is read. DateNaissanceSpecified is
			// copied next to DateNaissance so the flag and the date agree on both sides.
			return item is null ? null :
				new EtatCivilPersonneRepresentantType
				{
					Civilite = item.Civilite.ToRalbenexType(),
					CommuneNaissance = item.CommuneNaissance,
					DateNaissance = item.DateNaissance,
					DateNaissanceSpecified = item.DateNaissanceSpecified,
					DepartementNaissance = item.DepartementNaissance,
					LibellePaysNaissance = item.LibellePaysNaissance,
					Nom = item.Nom,
					Prenoms = item.Prenoms.ToRalbenexType()
				};
		}

		public static EcaaseV4.EtatCivilPersonneRepresentantType ToEcaaseV4(
			this EtatCivilPersonneRepresentantType item)
		{
			return item is null ? null :
				new EcaaseV4.EtatCivilPersonneRepresentantType
				{
					Civilite = item.Civilite.ToEcaaseV4(),
					CommuneNaissance = item.CommuneNaissance,
					DateNaissance = item.DateNaissance,
					DateNaissanceSpecified = item.DateNaissanceSpecified,
					DepartementNaissance = item.DepartementNaissance,
					LibellePaysNaissance = item.LibellePaysNaissance,
					Nom = item.Nom,
					Prenoms = item.Prenoms.ToEcaaseV4()
				};
		}
	}
}
