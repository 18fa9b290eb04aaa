/*
 * Holds the stored state of a Choix record: its Nom, an optional Ordre, and the Champ it belongs
 * to, reached by IdChamp. It also has a lazily loaded DocsIndex collection. IdChamp and Champ
 * share a cache. Changing the id drops the cached Champ, and reading Champ loads it from the id
 * and listens to its changes. Setters call NotifyChange only when the value differs.
 */
namespace Ralbenex.GED.Metier
{
    using System;
    using Ralbenex.Common.Data;

    [Serializable]
    [StorageInfo("dbo.CHOIX", "ID_CHOIX", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public abstract class Choix_base : StoredObject<Choix, Int64>
    {
        private string _nom = null;
        /// <summary>
        /// Ordre is nullable here, so an unset order is null rather than a MinValue sentinel.
        /// </summary>
        private Int16? _ordre = null;
        /// <summary>
        /// Int64.MinValue means no Champ is set, and the Champ setter restores it when given null.
        /// </summary>
        private Int64 _idChamp = Int64.MinValue;
        private Champ _champ = null;
        private StoredObjectList<DocIndex> _docsIndex = null;

        public Choix_base()
            : base()
        {
        }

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

        [StorageInfo("ORDRE")]
        public virtual Int16? Ordre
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

        [StorageInfo("ID_CHAMP")]
        public virtual Int64 IdChamp
        {
            get { return _idChamp; }
            set
            {
                if (value != _idChamp)
                {
                    _idChamp = value;
                    // Clearing the cache makes the next Champ read load the record for the new id.
                    _champ = null;
                    NotifyChange("IdChamp");
                }
            }
        }

        [PropertyStorageInfo(true, "IdChamp")]
        public virtual Champ Champ
        {
            get
            {
                if (_champ == null)
                {
                    // The loaded Champ is subscribed to, so its changes reach
                    // object_PropertyChanged and mark this Choix through NotifyChange.
                    _champ = LoadLinkedInstanceFromId<Champ>(_idChamp);
                    if (_champ != null) _champ.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _champ;
            }
            set
            {
                if (value != _champ)
                {
                    _champ = value;
                    // Assigning a Champ copies its Id, and the notification is raised under
                    // IdChamp.
                    if (_champ != null) _idChamp = _champ.Id;
                    else _idChamp = Int64.MinValue;
                    NotifyChange("IdChamp");
                }
            }
        }

        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<DocIndex> DocsIndex
        {
            get
            {
                if (_docsIndex == null)
                    _docsIndex = LoadCollection<DocIndex>();
                return _docsIndex;
            }
            set
            {
                if (value != _docsIndex)
                {
                    _docsIndex = value;
                    // This setter calls NotifyChange without a property name, unlike the other
                    // setters here.
                    NotifyChange();
                }
            }
        }

        protected virtual void object_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.NotifyChange();
        }

        public int CompterNombreDeDocsIndex()
        {
            // Counts linked DocIndex items without going through the cached DocsIndex collection.
            return CountLinkedCollItems<DocIndex>();
        }
    }
}
