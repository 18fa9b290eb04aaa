using System;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
	#region Classe TypeBibliotheque
	/// <summary>
	/// Stored in dbo.TypeBibliotheque with a short key in IdTypeBibliotheque; creation and
	/// last-change dates go to the two date columns.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.TypeBibliotheque", "IdTypeBibliotheque", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
	public abstract class TypeBibliotheque_base : StoredObject<TypeBibliotheque, short>
	{
		#region Attributs

		private string _libelle = null;

		#endregion

		#region Constructeur

		public TypeBibliotheque_base() : base() { }

		#endregion

        #region Accesseurs
        /// <summary>
        /// Gets or sets Libelle
        /// </summary>
        [StorageInfo("Libelle")]
        public virtual String Libelle
        {
            get { return _libelle; }
            set 
			{
				// Only a real change raises the notification, so reassigning the same text leaves
				// the record unchanged.
				if (value != _libelle)
				{
					_libelle = value;
					NotifyChange("Libelle");       
				}
			}
        }
        #endregion
        #region Accesseurs des composants liés

        #region Liste des Bibliothèques

        private StoredObjectList<Bibliotheque> _bibliotheques = null;

        /// <summary>
        /// Gets or sets les Bibliothèques liés à cet objet.
        /// </summary>
        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Bibliotheque> Bibliotheques
        {
            get
            {
                // Loaded on first read only; the same list is then reused until the setter
                // replaces it.
                if (_bibliotheques == null)
                    _bibliotheques = LoadCollection<Bibliotheque>();
                return _bibliotheques;
            }
            set
            {
                // Compares list references, not contents: a new list with the same items still
                // notifies.
                if (value != _bibliotheques)
                {
                    _bibliotheques = value;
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
			//Notifie la classe TypeBibliotheque de la modification.
			NotifyChange();
		}
		#endregion

        #region Méthodes composites
		
		/// <summary>
		/// Retourne le nombre d'éléments liés au type de bibliotheque
		/// </summary>
		public Int32 CompterNombreDeBibliotheques()
		{
			return CountLinkedCollItems<Bibliotheque>();
		}
        #endregion
    }
	#endregion
}
