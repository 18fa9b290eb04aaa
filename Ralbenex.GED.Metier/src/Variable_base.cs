using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
	#region Classe Variable
	/// <summary>
	/// One row per setting in dbo.VARIABLE, keyed by the text in CLE.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.VARIABLE", "CLE", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
	public abstract class Variable_base : StoredObject<Variable, String>
	{
		#region Attributs

		private string _valeur = null;

		#endregion

		#region Constructeur

		public Variable_base() : base() { }

		#endregion

        #region Accesseurs
        /// <summary>
        /// Gets or sets Valeur
        /// </summary>
        [StorageInfo("VALEUR")]
        public virtual String Valeur
        {
            get { return _valeur; }
            set 
			{
				// Strings compare by value here, so only a different text marks the setting as
				// changed.
				if (value != _valeur)
				{
					_valeur = value;
					NotifyChange("Valeur");       
				}
			}
        }
        #endregion

        #region Gestion interne

		/// <summary>
		/// Méthode par défaut pour la gestion des évènements PropertyChanged
		/// </summary>
		protected virtual void object_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			//Notifie la classe Variable de la modification.
			NotifyChange();
		}
		#endregion
    }
	#endregion
}
