using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
	#region Classe TypeChamp
	/// <summary>
	/// Stored in dbo.TYPE_CHAMP under a short key in ID_TYPE_CHAMP, with creation and last-change
	/// date columns.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.TYPE_CHAMP", "ID_TYPE_CHAMP", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
	public abstract class TypeChamp_base : StoredObject<TypeChamp, short>
	{
		#region Attributs

		private string _nom = null;

		#endregion

		#region Constructeur

		public TypeChamp_base() : base() { }

		#endregion

        #region Accesseurs
        /// <summary>
        /// Gets or sets Nom
        /// </summary>
        [StorageInfo("NOM")]
        public virtual String Nom
        {
            get { return _nom; }
            set 
			{
				// Notifies only when the name really changes; setting the same value keeps the
				// record unmodified.
				if (value != _nom)
				{
					_nom = value;
					NotifyChange("Nom");       
				}
			}
        }
        #endregion
        #region Accesseurs des composants liés

        #region Liste des Champs

        private StoredObjectList<Champ> _champs = null;

        /// <summary>
        /// Gets or sets les Champs liés à cet objet.
        /// </summary>
        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Champ> Champs
        {
            get
            {
                // Lazy load on first access; later reads return the same list.
                if (_champs == null)
                    _champs = LoadCollection<Champ>();
                return _champs;
            }
            set
            {
                if (value != _champs)
                {
                    _champs = value;
                    NotifyChange();
                }
            }
        }
        #endregion
        #endregion

        #region Gestion interne

		/// <summary>
		/// Méthode par défaut pour la gestion des évènements PropertyChanged
		/// </summary>
		protected virtual void object_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			//Notifie la classe TypeChamp de la modification.
			NotifyChange();
		}
		#endregion

        #region Méthodes composites
		
		/// <summary>
		/// Retourne le nombre d'éléments liés au type de champ
		/// </summary>
		public Int32 CompterNombreDeChamps()
		{
			// Counts without reading Champs, so calling this does not load the list.
			return CountLinkedCollItems<Champ>();
		}
        #endregion
    }
	#endregion
}
