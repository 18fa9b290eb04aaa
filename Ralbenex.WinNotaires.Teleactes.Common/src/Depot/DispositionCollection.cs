using System;
using System.Linq;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
	/// <summary>
	/// Classe CollectionObjet de l'objet Disposition.
	/// </summary>
	[Serializable()]
	public class DispositionCollection : BindingList<Disposition>
	{
		#region constructeur
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public DispositionCollection()
		{
		}
		#endregion

		#region OverridableMethod
		/// <summary>
		/// Accès par index.
		/// </summary>
		public new Disposition this[int index]
		{
			// Hides the base indexer with the same behaviour so that Equals indexes through the
			// Disposition-typed accessor.
			get { return base[index]; }
			set { base[index] = value; }
		}
		#endregion

		#region ReadOnly methods
		/// <summary>
		/// Comparaison avec une autre instance.
		/// </summary>
		/// <param name="obj">Instance a comparer a la courante.</param>
		/// <returns>Renvoi True si les instances ont ete comparees identiques.</returns>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj)) return true;
			var target = obj as DispositionCollection;
			if (target == null) return false;
			// Equality is by order: same count and Disposition.Equals true at each index, so the
			// same items in another order are not equal.
			if (!(Count == target.Count)) return false;
			for (int i = 0; i < Count; i++)
				if (!this[i].Equals(target[i])) return false;
			return true;
		}

		/// <summary>
		/// Renvoi du code de hachage
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Keeps the reference hash, so two collections that are Equals can have different hash
			// codes; do not use them as keys in hashed collections.
			return base.GetHashCode();
		}
		#endregion
	}
}
