using System;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
	/// <summary>
	/// Classe CollectionObjet de l'objet VerifEtatCivil.
	/// </summary>
	[Serializable()]
	public class VerifEtatCivilCollection : BindingList<VerifEtatCivil>
	{
		#region constructeur
		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public VerifEtatCivilCollection()
		{
		}
		#endregion
	}
}
