using System;

using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier{
	/// <summary>
	/// Classe mère de PartieCopie.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.PARTIE_COPIE", 
				 	"ID_PARTIE_COPIE",
					"Ralbenex.GED",
					"DATE_CREATION",
					"DATE_DERNIERE_MODIF")]
	public abstract class PartieCopie_base
								: StoredObject<PartieCopie, int>
										{
		#region Propriétés référencées en SQL dynamique



		#region Propriété NomFichier stockée
        private string _nomFichier = null;

        /// <summary>
        /// NomFichier corespnd au champ NomFichier stocké en base.
        /// </summary>
		[StorageInfo("NOM_FICHIER")]
        public virtual string NomFichier 
        {
            get { return _nomFichier; }
            set 
            {
                if (value != _nomFichier)
                {
                    _nomFichier = value;
					NotifyChange("NomFichier");
                }
            }
        }
		#endregion
		#region Propriété ParametresPartiesCopies liée
        private StoredObjectList<ParametrePartieCopie> _parametresPartiesCopies = null;

        /// <summary>
        /// ParametresPartiesCopies corespond à la collection des
		/// paramètres de copie du document.
        /// </summary>
		[PropertyStorageInfo(true)]
        public virtual StoredObjectList<ParametrePartieCopie> ParametresPartiesCopies
        {
            get
            {
				// Loaded once on first access and then cached until replaced through the setter.
				if (_parametresPartiesCopies == null) _parametresPartiesCopies = LoadCollection<ParametrePartieCopie>();
                return _parametresPartiesCopies;
            }
            set
            {
                if (value != _parametresPartiesCopies)
                {
                    _parametresPartiesCopies = value;
					NotifyChange();
                }
            }
        }
		#endregion


		#endregion

		#region Constructeur

        public PartieCopie_base()
		{
		}
		#endregion

		#region méthodes
		
		protected virtual void object_PropertyChanged(
			object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Any change raised by a linked object is reported as an unnamed change of this part.
			NotifyChange();
		}

        #region Méthode pour le Count() d'une collection lié
        /// <summary>
        /// Renvoi le nombre d'item dans la collection ParametresPartiesCopies
        /// </summary>
        /// <returns>Le nombre d'item dans la collection liée.</returns>
        public int CompterNombreDeParametresPartiesCopies()
        {
            return CountLinkedCollItems<ParametrePartieCopie>();
        }
        #endregion


		#endregion

	}
}
