/*
 * Maps the three civility values, name for name, between the EcaaseV4 enum and the Flux DTO enum
 * in both directions.
 */
using System;
using Ralbenex.GALRONEX.Flux.DTO;
using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
	public static class CiviliteTypeExtensions
	{
		public static CiviliteType ToRalbenexType(this EcaaseV4.CiviliteType civilite)
		{
			switch (civilite)
			{
				case EcaaseV4.CiviliteType.@madame:
					return CiviliteType.madame;
				case EcaaseV4.CiviliteType.@monsieur:
					return CiviliteType.monsieur;
				case EcaaseV4.CiviliteType.@mademoiselle:
					return CiviliteType.mademoiselle;
				default:
					// Any value outside the three cases throws instead of falling back to a
					// default, including an integer cast to the enum that names no member.
					throw new ArgumentOutOfRangeException(nameof(civilite));
			}
		}

		public static EcaaseV4.CiviliteType ToEcaaseV4(this CiviliteType civilite)
		{
			switch (civilite)
			{
				case CiviliteType.madame:
					return EcaaseV4.CiviliteType.@madame;
				case CiviliteType.monsieur:
					return EcaaseV4.CiviliteType.@monsieur;
				case CiviliteType.mademoiselle:
					return EcaaseV4.CiviliteType.@mademoiselle;
				default:
					throw new ArgumentOutOfRangeException(nameof(civilite));
			}
		}
	}
}
