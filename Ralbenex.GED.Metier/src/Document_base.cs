using System;

using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier{
	/// <summary>
	/// Classe mère de Document.
	/// </summary>
	[Serializable]
	[StorageInfo("dbo.DOCUMENT", 
				 	"ID_DOCUMENT",
					"Ralbenex.GED",
					"DATE_CREATION",
					"DATE_DERNIERE_MODIF")]
	public abstract class Document_base
								: StoredObject<Document, long>
										{
		#region Propriétés référencées en SQL dynamique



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
		#region Propriété IdPerimetre stockée
        private Guid? _idPerimetre = null;

        /// <summary>
        /// IdPerimetre corespnd au champ IdPerimetre stocké en base.
        /// </summary>
		[StorageInfo("IdPerimetre")]
        public virtual Guid? IdPerimetre 
        {
            get { return _idPerimetre; }
            set 
            {
                if (value != _idPerimetre)
                {
                    _idPerimetre = value;
					NotifyChange("IdPerimetre");
                }
            }
        }
		#endregion
		#region Propriété Type stockée
        private string _type = null;

        /// <summary>
        /// Type corespnd au champ Type stocké en base.
        /// </summary>
		[StorageInfo("TYPE")]
        public virtual string Type 
        {
            get { return _type; }
            set 
            {
                if (value != _type)
                {
                    _type = value;
					NotifyChange("Type");
                }
            }
        }
		#endregion
		#region Propriété Contenu stockée
        private byte[] _contenu = null;

        /// <summary>
        /// Contenu corespnd au champ Contenu stocké en base.
        /// </summary>
		[StorageInfo("CONTENU", PROPERTY_LOAD_TYPE.ON_PROPERTY_ACCESS)]
        public virtual byte[] Contenu 
        {
            get {

				// The content is marked for on-demand loading, so it is read from the database
				// only on first access unless DontLazyLoad is set.
				if (_contenu == null && !DontLazyLoad)
					LoadProperty("Contenu");

			return _contenu; }
            set 
            {
                if (value != _contenu)
                {
                    _contenu = value;
					NotifyChange("Contenu");
                }
            }
        }
		#endregion
		#region Propriété TypeContenu stockée
        private string _typeContenu = null;

        /// <summary>
        /// TypeContenu corespnd au champ TypeContenu stocké en base.
        /// </summary>
		[StorageInfo("TypeContenu")]
        public virtual string TypeContenu 
        {
            get { return _typeContenu; }
            set 
            {
                if (value != _typeContenu)
                {
                    _typeContenu = value;
					NotifyChange("TypeContenu");
                }
            }
        }
		#endregion
		#region Propriété Taille stockée
        private long? _taille = null;

        /// <summary>
        /// Taille corespnd au champ Taille stocké en base.
        /// </summary>
		[StorageInfo("Taille")]
        public virtual long? Taille 
        {
            get { return _taille; }
            set 
            {
                if (value != _taille)
                {
                    _taille = value;
					NotifyChange("Taille");
                }
            }
        }
		#endregion
		#region Propriété Titre stockée
        private string _titre = null;

        /// <summary>
        /// Titre corespnd au champ Titre stocké en base.
        /// </summary>
		[StorageInfo("TITRE")]
        public virtual string Titre 
        {
            get { return _titre; }
            set 
            {
                if (value != _titre)
                {
                    _titre = value;
					NotifyChange("Titre");
                }
            }
        }
		#endregion
		#region Propriété IdBibliotheque stockée
        private long _idBibliotheque = long.MinValue;

        /// <summary>
        /// IdBibliotheque corespnd au champ IdBibliotheque stocké en base.
        /// </summary>
		[StorageInfo("ID_BIBLIOTHEQUE")]
        public virtual long IdBibliotheque 
        {
            get { return _idBibliotheque; }
            set 
            {
                if (value != _idBibliotheque)
                {
                    _idBibliotheque = value;
					// Clearing the cached library forces it to be reloaded from the new Id on next
					// access.
					_bibliotheque = null; 
					NotifyChange("IdBibliotheque");
                }
            }
        }
		#endregion
		#region Propriété Bibliotheque liée
        private Bibliotheque _bibliotheque = null;

        /// <summary>
        /// Bibliotheque corespond à la propriété Bibliotheque
		/// de l'objet Document.
        /// </summary>
		[PropertyStorageInfo(true, "IdBibliotheque")]
        public virtual Bibliotheque Bibliotheque 
        {
            get { 

				if (_bibliotheque == null)
				{
					_bibliotheque = LoadLinkedInstanceFromId<Bibliotheque>(_idBibliotheque);
					// The document subscribes to changes on its loaded library so they are
					// reported as changes of the document.
					if (_bibliotheque != null) _bibliotheque.PropertyChanged += object_PropertyChanged;
				}

			return _bibliotheque; }
            set 
            {
                if (value != _bibliotheque)
                {
                    _bibliotheque = value;
					// Setting the library also sets its Id directly, bypassing the IdBibliotheque
					// setter, and a null library resets the Id to long.MinValue.
					if (_bibliotheque != null) _idBibliotheque = _bibliotheque.Id;
					else _idBibliotheque = long.MinValue; 
					NotifyChange("IdBibliotheque");
                }
            }
        }
		#endregion
		#region Propriété DocsIndex liée
        private StoredObjectList<DocIndex> _docsIndex = null;

        /// <summary>
        /// DocsIndex corespond à la collection des
		/// index du document.
        /// </summary>
		[PropertyStorageInfo(true)]
        public virtual StoredObjectList<DocIndex> DocsIndex
        {
            get
            {
				// The related index rows are loaded once and cached; assigning a new list notifies
				// a change without a property name.
				if (_docsIndex == null) _docsIndex = LoadCollection<DocIndex>();
                return _docsIndex;
            }
            set
            {
                if (value != _docsIndex)
                {
                    _docsIndex = value;
					NotifyChange();
                }
            }
        }
		#endregion


		#endregion

		#region Constructeur

        public Document_base()
		{
		}
		#endregion

		#region méthodes
		
		protected virtual void object_PropertyChanged(
			object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyChange();
		}

        #region Méthode pour le Count() d'une collection lié
        /// <summary>
        /// Renvoi le nombre d'index dans la collection DocsIndex lié
        /// </summary>
        /// <returns>Le nombre d'index dans la collection DocsIndex lié </returns>
        public int CompterNombreDeDocsIndex()
        {
            return CountLinkedCollItems<DocIndex>();
        }
        #endregion


		#endregion

	}
}
