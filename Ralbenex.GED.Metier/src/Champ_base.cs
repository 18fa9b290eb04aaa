/*
 * Holds the stored state of a Champ record: scalar columns, three links reached by id
 * (Bibliotheque, TypeChamp, ChampAssocie) and two child collections (Choix and DocsIndex). Each
 * link pairs an id property with a cached object. Setting the id drops the cache. Reading the
 * object loads it from the current id and subscribes to its PropertyChanged. Setting the object
 * writes its Id back into the id field. Setters call NotifyChange only when the new value differs,
 * and both halves of a link report under the id's property name.
 */
namespace Ralbenex.GED.Metier
{
    using System;
    using Ralbenex.Common.Data;

    [Serializable]
    [StorageInfo("dbo.CHAMP", "ID_CHAMP", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public abstract class Champ_base : StoredObject<Champ, Int64>
    {
        /// <summary>
        /// Reference-type fields start as null, and the links below use null to mean "not loaded
        /// yet" rather than "absent".
        /// </summary>
        private string _nom = null;
        private string _code = null;
        private bool _visible = false;
        private bool _appartientAuTitre = false;
        /// <summary>
        /// Int16.MinValue is the "unset" value for Ordre. _idBibliotheque uses Int64.MinValue and
        /// _idTypeChamp uses Int16.MinValue the same way, while _idChampAssocie uses null.
        /// </summary>
        private Int16 _ordre = Int16.MinValue;
        private bool _prioritaire = false;
        private bool _modifiable = false;
        private Int64 _idBibliotheque = Int64.MinValue;
        /// <summary>
        /// Cache for Bibliotheque, kept in step with _idBibliotheque by both setters.
        /// </summary>
        private Bibliotheque _bibliotheque = null;
        private Int16 _idTypeChamp = Int16.MinValue;
        private TypeChamp _typeChamp = null;
        private Int64? _idChampAssocie = null;
        private Champ _champAssocie = null;
        /// <summary>
        /// Both collections stay null until their getter first runs.
        /// </summary>
        private StoredObjectList<Choix> _choix = null;
        private StoredObjectList<DocIndex> _docsIndex = null;

        public Champ_base()
            : base()
        {
        }

        [StorageInfo("NOM")]
        public virtual string Nom
        {
            get { return _nom; }
            set
            {
                // The equality check means assigning the current value again makes no NotifyChange
                // call. The same pattern is used in every setter of this class.
                if (value != _nom)
                {
                    _nom = value;
                    NotifyChange("Nom");
                }
            }
        }

        [StorageInfo("CODE")]
        public virtual string Code
        {
            get { return _code; }
            set
            {
                if (value != _code)
                {
                    _code = value;
                    NotifyChange("Code");
                }
            }
        }

        [StorageInfo("VISIBLE")]
        public virtual bool Visible
        {
            get { return _visible; }
            set
            {
                if (value != _visible)
                {
                    _visible = value;
                    NotifyChange("Visible");
                }
            }
        }

        [StorageInfo("APPARTIENT_AU_TITRE")]
        public virtual bool AppartientAuTitre
        {
            get { return _appartientAuTitre; }
            set
            {
                if (value != _appartientAuTitre)
                {
                    _appartientAuTitre = value;
                    NotifyChange("AppartientAuTitre");
                }
            }
        }

        [StorageInfo("ORDRE")]
        public virtual Int16 Ordre
        {
            get { return _ordre; }
            set
            {
                if (value != _ordre)
                {
                    _ordre = value;
                    NotifyChange("Ordre");
                }
            }
        }

        [StorageInfo("PRIORITAIRE")]
        public virtual bool Prioritaire
        {
            get { return _prioritaire; }
            set
            {
                if (value != _prioritaire)
                {
                    _prioritaire = value;
                    NotifyChange("Prioritaire");
                }
            }
        }

        [StorageInfo("MODIFIABLE")]
        public virtual bool Modifiable
        {
            get { return _modifiable; }
            set
            {
                if (value != _modifiable)
                {
                    _modifiable = value;
                    NotifyChange("Modifiable");
                }
            }
        }

        [StorageInfo("ID_BIBLIOTHEQUE")]
        public virtual Int64 IdBibliotheque
        {
            get { return _idBibliotheque; }
            set
            {
                if (value != _idBibliotheque)
                {
                    _idBibliotheque = value;
                    // Clearing the cached object forces the next Bibliotheque read to load the
                    // record for the new id. Without it the getter would keep returning the object
                    // of the old id.
                    _bibliotheque = null;
                    NotifyChange("IdBibliotheque");
                }
            }
        }

        [PropertyStorageInfo(true, "IdBibliotheque")]
        public virtual Bibliotheque Bibliotheque
        {
            get
            {
                if (_bibliotheque == null)
                {
                    // This runs on the first read, and again after IdBibliotheque has changed.
                    // While the id is still Int64.MinValue, the sentinel itself is what gets
                    // passed to the loader.
                    _bibliotheque = LoadLinkedInstanceFromId<Bibliotheque>(_idBibliotheque);
                    // Changes made inside the loaded Bibliotheque are forwarded to
                    // object_PropertyChanged, which calls NotifyChange on this record.
                    if (_bibliotheque != null) _bibliotheque.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _bibliotheque;
            }
            set
            {
                if (value != _bibliotheque)
                {
                    _bibliotheque = value;
                    // The id follows the object, and a null object restores the Int64.MinValue
                    // sentinel. The notification uses the name IdBibliotheque, the same name the
                    // id setter uses, so listeners see one name for both halves of the link.
                    if (_bibliotheque != null) _idBibliotheque = _bibliotheque.Id;
                    else _idBibliotheque = Int64.MinValue;
                    NotifyChange("IdBibliotheque");
                }
            }
        }

        [StorageInfo("ID_TYPE_CHAMP")]
        public virtual Int16 IdTypeChamp
        {
            get { return _idTypeChamp; }
            set
            {
                if (value != _idTypeChamp)
                {
                    _idTypeChamp = value;
                    // Same cache reset as IdBibliotheque, so TypeChamp reloads for the new id.
                    _typeChamp = null;
                    NotifyChange("IdTypeChamp");
                }
            }
        }

        [ClonageInfo(false)]
        [PropertyStorageInfo(true, "IdTypeChamp")]
        public virtual TypeChamp TypeChamp
        {
            get
            {
                if (_typeChamp == null)
                {
                    // Loaded from _idTypeChamp on demand and subscribed to like Bibliotheque.
                    _typeChamp = LoadLinkedInstanceFromId<TypeChamp>(_idTypeChamp);
                    if (_typeChamp != null) _typeChamp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _typeChamp;
            }
            set
            {
                if (value != _typeChamp)
                {
                    _typeChamp = value;
                    // The Int16 id follows the assigned TypeChamp, and clearing it restores
                    // Int16.MinValue.
                    if (_typeChamp != null) _idTypeChamp = _typeChamp.Id;
                    else _idTypeChamp = Int16.MinValue;
                    NotifyChange("IdTypeChamp");
                }
            }
        }

        [StorageInfo("ID_CHAMP_ASSOCIE")]
        public virtual Int64? IdChampAssocie
        {
            get { return _idChampAssocie; }
            set
            {
                if (value != _idChampAssocie)
                {
                    _idChampAssocie = value;
                    // Dropping the cached Champ makes ChampAssocie load the record matching the
                    // new id, or stay absent when the id is null.
                    _champAssocie = null;
                    NotifyChange("IdChampAssocie");
                }
            }
        }

        [PropertyStorageInfo(true, "IdChampAssocie")]
        public virtual Champ ChampAssocie
        {
            get
            {
                if (_champAssocie == null)
                {
                    // Unlike the other two links, the id passed here is nullable.
                    _champAssocie = LoadLinkedInstanceFromId<Champ>(_idChampAssocie);
                    if (_champAssocie != null) _champAssocie.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _champAssocie;
            }
            set
            {
                if (value != _champAssocie)
                {
                    _champAssocie = value;
                    // Clearing the associated Champ sets the id to null rather than to a MinValue
                    // sentinel.
                    if (_champAssocie != null) _idChampAssocie = _champAssocie.Id;
                    else _idChampAssocie = null;
                    NotifyChange("IdChampAssocie");
                }
            }
        }

        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Choix> Choix
        {
            get
            {
                // The first read loads and caches the collection. If the setter later stores null,
                // the next read loads it again.
                if (_choix == null)
                    _choix = LoadCollection<Choix>();
                return _choix;
            }
            set
            {
                if (value != _choix)
                {
                    _choix = value;
                    NotifyChange("Choix");
                }
            }
        }

        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<DocIndex> DocsIndex
        {
            get
            {
                // Same lazy load as Choix, kept separately in _docsIndex.
                if (_docsIndex == null)
                    _docsIndex = LoadCollection<DocIndex>();
                return _docsIndex;
            }
            set
            {
                if (value != _docsIndex)
                {
                    _docsIndex = value;
                    NotifyChange("DocsIndex");
                }
            }
        }

        protected virtual void object_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Called with no property name, since the change happened inside a linked object
            // rather than in one of this record's own properties.
            this.NotifyChange();
        }

        public int CompterNombreDeChamps()
        {
            // The three counts go through CountLinkedCollItems, so they neither read nor fill the
            // cached Choix or DocsIndex collections.
            return CountLinkedCollItems<Champ>();
        }
        public int CompterNombreDeChoix()
        {
            return CountLinkedCollItems<Choix>();
        }
        public int CompterNombreDeDocsIndex()
        {
            return CountLinkedCollItems<DocIndex>();
        }
    }
}
