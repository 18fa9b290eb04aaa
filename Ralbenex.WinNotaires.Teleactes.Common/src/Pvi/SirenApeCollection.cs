using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.WinNotaires.Business;
//--------------
// Fonction permettant de gérer une liste de SirenApe  
// Ces objets sont mis à jour en fonction des personnes 
// physique, morales du document.
//---------------
namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
	/// <summary>
	/// List of SirenApe entries, at most one per person Identifiant when filled through
	/// InitSirenApeFromPersonne, so the UI can bind to it and react to changes.
	/// </summary>
	[Serializable]
	public class SirenApeCollection : BindingList<SirenApe>
   {
		#region Indexer
		public SirenApe this[int index]
      {
         get
         {
            return base[index];
         }
         set
         {
            base[index] = value;
         }
      }
		#endregion

		#region Override Methods

		#region Equals
		/// <summary>
		/// Order matters: the same entries in another order make the collections unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;

			SirenApeCollection sirenApeCollection = obj as SirenApeCollection;

			if (sirenApeCollection == null)
				return false;

			if (this.Count != sirenApeCollection.Count)
				return false;

			for (int i = 0; i < this.Count; i++)
			{
				if (!this[i].Equals(sirenApeCollection[i]))
					return false;
			}

			return true;
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// Kept as reference identity, so two collections that are Equals can still give different
		/// hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#endregion

		#region InitSirenApeFromPersonne

		/// <summary>
		/// vérifie la présence d'une personne dans la collection et met à jour ses valeurs
		/// si elle n'y est pas, elle est ajoutée
		/// </summary>
		/// <param name="personne"></param>
		public SirenApe InitSirenApeFromPersonne(IPersonne personne)
		{
			string identifiant = null;
			string immatriculation = null;
			string ape = null;
			bool isPersonneMorale = false;

			// Returns null, and adds nothing, for a null person, for a type other than physique or
			// morale, or for an empty Identifiant.
			if (!ExtractPropertiesFromPersonne(personne, ref identifiant, ref immatriculation, ref ape, ref isPersonneMorale) || string.IsNullOrEmpty(identifiant))
				return null;

			SirenApe sirenApe = GetSirenApeFromIdentifiantPersonne(identifiant);

			if (sirenApe == null)
			{
				sirenApe = new SirenApe();
				sirenApe.Identifiant = identifiant;
				sirenApe.Ape = ape;
				sirenApe.Immatriculation = immatriculation;

				this.Add(sirenApe);
			}
			else
			{
				// An existing entry only has its Immatriculation refreshed, and only for a
				// personne morale; its Ape is never overwritten here.
				if (isPersonneMorale && immatriculation != sirenApe.Immatriculation)
					sirenApe.Immatriculation = immatriculation;
			}

			return sirenApe;
		}
		
		/// <summary>
		/// retourne la SirenApe correspondant à une personne donnée ou null si non trouvé
		/// </summary>
		/// <param name="identifiant"></param>
		private SirenApe GetSirenApeFromIdentifiantPersonne(string identifiant)
		{

			if (string.IsNullOrEmpty(identifiant))
				return null;
			
			// Returns the first match; duplicates beyond it are never seen.
			foreach (SirenApe s in this)
			{
				if (s.Identifiant == identifiant)
					return s;
			}
			return null;
		}

		private bool ExtractPropertiesFromPersonne(IPersonne personne, ref string identifiant, ref string siren, ref string ape, ref bool isPersonneMorale)
		{
			// The ref values are reset before any check, so on failure the caller still gets empty
			// strings rather than stale values.
			siren = "";
			ape = "";
			identifiant = "";

			if (personne == null)
				return false;

			PersonnePhysiqueType personnePhysique = personne as PersonnePhysiqueType;
			PersonneMoraleType personneMorale = personne as PersonneMoraleType;

			if (personnePhysique == null && personneMorale == null)
				return false;

			if (personnePhysique != null)
			{
				identifiant = personnePhysique.Identifiant;
				// A personne physique carries no Immatriculation, so siren stays empty.
				isPersonneMorale = false;
			}
			else
			{
				identifiant = personneMorale.Identifiant;
				siren = personneMorale.Immatriculation;
				isPersonneMorale = true;
			}

			//cas en cas de nullité
			if (string.IsNullOrEmpty(identifiant))
				identifiant = "";
			// Ape is never read from the person, so new entries always start with an empty Ape.
			if (string.IsNullOrEmpty(ape))
				ape = "";
			if (string.IsNullOrEmpty(siren))
				siren = "";

			return true;
		}

		/// <summary>
		/// Supprime le siren et l'ape de la collection si [identifiant] correspond 
		/// à une personne déjà enregistrer !
		/// </summary>
		/// <param name="identifiant"></param>
		public void RemoveSirenApeFromPersonne(string identifiant)
		{
			if (!string.IsNullOrEmpty(identifiant))
			{
				for (int i = 0; i < this.Count; i++)
				{
					if (this[i].Identifiant == identifiant)
					{
						// Only the first entry with this Identifiant is removed; the break also
						// prevents indexing past the shifted list.
						this.Remove(this[i]);
						break;
					}
				}
			}
		}
		#endregion
	}
}
