/*
 * Groups a natural person, a legal person and an address into one Affaire_Type element, and lets a
 * caller leave empty parts out before serializing. Each getter creates an empty child on first
 * read, so reading any property, including from Equals or BuildOverrides2007, fills in the field
 * and never yields null. BuildOverrides2007 has to run before an XmlSerializer is built with the
 * resulting overrides. It ignores each empty child and lets each non-empty one add its own
 * overrides.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
	[Serializable]
	[XmlType(TypeName="Affaire_Type")]
	public class AffaireType
	{

		private PersonnePhysiqueType personne_physique;

		[XmlElement(
			Type = typeof(PersonnePhysiqueType),
			ElementName = "personne_physique",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		public PersonnePhysiqueType Personne_physique
		{
			get
			{
				if (this.personne_physique == null)
				{
					this.Personne_physique = new PersonnePhysiqueType();
				}
				return this.personne_physique;
			}
			set
			{
				this.personne_physique = value;
			}
		}

		private PersonneMoraleType personne_morale;

		[XmlElement(
			Type = typeof(PersonneMoraleType),
			ElementName = "personne_morale",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		public PersonneMoraleType Personne_morale
		{
			get
			{
				if (this.personne_morale == null)
				{
					this.personne_morale = new PersonneMoraleType();
				}
				return this.personne_morale;
			}
			set
			{
				this.personne_morale = value;
			}
		}

		private AdresseType adresse;

		[XmlElement(
			Type = typeof(AdresseType),
			ElementName = "adresse",
			IsNullable = false,
			Form = XmlSchemaForm.Qualified)]
		public AdresseType Adresse
		{
			get
			{
				if (this.adresse == null)
				{
					this.adresse = new AdresseType();
				}
				return this.adresse;
			}
			set
			{
				this.adresse = value;
			}
		}

		public AffaireType()
		{
		}

		/// <summary>
		/// The ignore entries are keyed on typeof(AffaireType), not on this object, so a serializer
		/// built from them drops the same members for every AffaireType it writes. Use a separate
		/// overrides object for instances whose empty parts differ. One XmlAttributes with
		/// XmlIgnore set is shared by all three Add calls.
		/// </summary>
		public void BuildOverrides2007(XmlAttributeOverrides overrides)
		{
			XmlAttributes attrs = new XmlAttributes();
			attrs.XmlIgnore = true;
			if (Personne_physique.IsEmpty())
			{
				overrides.Add(typeof(AffaireType), "Personne_physique", attrs);
			}
			else
			{
				this.Personne_physique.BuildOverrides2007(overrides);
			}
			if (Personne_morale.IsEmpty())
			{
				overrides.Add(typeof(AffaireType), "Personne_morale", attrs);
			}
			else
			{
				this.Personne_morale.BuildOverrides2007(overrides);
			}
			if (Adresse.IsEmpty())
			{
				overrides.Add(typeof(AffaireType), "Adresse", attrs);
			}
			else
			{
				this.Adresse.BuildOverrides2007(overrides);
			}
		}
		/// <summary>
		/// Each IsEmpty call goes through a lazy getter, so a child never assigned counts as empty
		/// and is created as a side effect.
		/// </summary>
		public bool HasAllPropertiesSetToDefaultValues()
		{
			if (Adresse.IsEmpty() && Personne_physique.IsEmpty() && Personne_morale.IsEmpty())
				return true;
			else
				return false;
		}

		public override bool Equals(object obj)
		{

			AffaireType affaire = obj as AffaireType;
			if (affaire == null)
			{
				return false;
			}
			// Each child in turn must pass Fonctions.AreComparable and then Equals. The first
			// failure returns false, and reaching the end means all three matched.
			if (Fonctions.AreComparable(this.Adresse, affaire.Adresse))
			{
				if (this.Adresse != null && !this.Adresse.Equals(affaire.Adresse))
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			if (Fonctions.AreComparable(this.Personne_morale, affaire.Personne_morale))
			{
				if (this.Personne_morale != null && !this.Personne_morale.Equals(affaire.Personne_morale))
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			if (Fonctions.AreComparable(this.Personne_physique, affaire.Personne_physique))
			{
				if (this.Personne_physique != null && !this.Personne_physique.Equals(affaire.Personne_physique))
				{
					return false;
				}
			}
			else
			{
				return false;
			}

			return true;
		}
		public override int GetHashCode()
		{
			// Only the address feeds the hash. This stays consistent with Equals because equal
			// affaires need equal addresses, while affaires that differ only in their persons
			// share a hash.
			return Adresse.GetHashCode();
		}


	}
}
