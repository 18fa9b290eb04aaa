/*
 * Maps a stored record holding a code, a name, a string value and an optional link to a
 * PartieCopie, with the table and column names given by StorageInfo attributes. Each stored
 * property's setter calls NotifyChange only when the new value differs from the current one. The
 * link is held twice, as IdPartieCopie and as a lazily loaded PartieCopie object, and setting
 * either one keeps the other consistent. Changes raised by the loaded PartieCopie are relayed as
 * changes of this record through object_PropertyChanged.
 */
using System;

using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier{
	/// <summary>
	/// Classe mère de ParametrePartieCopie.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.PARAMETRE_PARTIE_COPIE", 
				 	"ID_PARAMETRE_PARTIE_COPIE",
					"Ralbenex.GED",
					"DATE_CREATION",
					"DATE_DERNIERE_MODIF")]
	public abstract class ParametrePartieCopie_base
								: StoredObject<ParametrePartieCopie, int>
										{
		#region Propriétés référencées en SQL dynamique



		#region Propriété Code stockée
        private string _code = null;

        /// <summary>
        /// Code corespnd au champ Code stocké en base.
        /// </summary>
		[StorageInfo("CODE")]
        public virtual string Code 
        {
            get { return _code; }
            set 
            {
                // For strings, != compares content, so assigning an equal string raises no
                // notification.
                if (value != _code)
                {
                    _code = value;
					NotifyChange("Code");
                }
            }
        }
		#endregion
		#region Propriété Nom stockée
        private string _nom = null;

        /// <summary>
        /// Nom corespnd au champ Nom stocké en base.
        /// </summary>
		[StorageInfo("NOM")]
        public virtual string Nom 
        {
            get { return _nom; }
            set 
            {
                if (value != _nom)
                {
                    _nom = value;
					NotifyChange("Nom");
                }
            }
        }
		#endregion
		#region Propriété Valeur stockée
        private string _valeur = null;

        /// <summary>
        /// Valeur corespnd au champ Valeur stocké en base.
        /// </summary>
		[StorageInfo("VALEUR")]
        public virtual string Valeur 
        {
            get { return _valeur; }
            set 
            {
                if (value != _valeur)
                {
                    _valeur = value;
					NotifyChange("Valeur");
                }
            }
        }
		#endregion
		#region Propriété IdPartieCopie stockée
        private int? _idPartieCopie = null;

        /// <summary>
        /// IdPartieCopie corespnd au champ IdPartieCopie stocké en base.
        /// </summary>
		[StorageInfo("ID_PARTIE_COPIE")]
        public virtual int? IdPartieCopie 
        {
            get { return _idPartieCopie; }
            set 
            {
                if (value != _idPartieCopie)
                {
                    _idPartieCopie = value;
					// Dropping the cached object makes the PartieCopie getter reload it from the
					// new id on its next access.
					_partieCopie = null ;
					NotifyChange("IdPartieCopie");
                }
            }
        }
		#endregion
		#region Propriété PartieCopie liée
        private PartieCopie _partieCopie = null;

        /// <summary>
        /// PartieCopie corespond à la propriété PartieCopie
		/// de l'objet ParametrePartieCopie.
        /// </summary>
		[PropertyStorageInfo(true, "IdPartieCopie")]
        public virtual PartieCopie PartieCopie 
        {
            get { 

				// The load runs only while the cache is null, so if it returns null, every later
				// access tries again.
				if (_partieCopie == null)
				{
					_partieCopie = LoadLinkedInstanceFromId<PartieCopie>(_idPartieCopie);
					// The subscription lets edits made on the linked PartieCopie mark this record
					// as changed.
					if (_partieCopie != null) _partieCopie.PropertyChanged += object_PropertyChanged;
				}

			return _partieCopie; }
            set 
            {
                if (value != _partieCopie)
                {
                    _partieCopie = value;
					// The private field is written directly rather than through IdPartieCopie,
					// whose setter would clear the object that was just assigned.
					if (_partieCopie != null) _idPartieCopie = _partieCopie.Id;
					else _idPartieCopie = null; 
					// The notice names IdPartieCopie because the id is the stored column; the
					// object itself has no column.
					NotifyChange("IdPartieCopie");
                }
            }
        }
		#endregion


		#endregion

		#region Constructeur

        public ParametrePartieCopie_base()
		{
		}
		#endregion

		#region méthodes
		
		protected virtual void object_PropertyChanged(
			object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The sender and property name are ignored: any change on the linked object is
			// reported as a change of this record.
			NotifyChange();
		}


		#endregion

	}
}
