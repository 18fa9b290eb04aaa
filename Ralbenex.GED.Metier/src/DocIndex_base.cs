/*
 * Persistence base for a document index, mapped by StorageInfo to dbo.DOC_INDEX, with each value
 * and foreign key on its own column. Each setter stores its value and calls NotifyChange with the
 * property name only when the value actually changes. The Document, Champ and Choix links are
 * loaded lazily from their ids and cached. Setting an id drops the cached object, and setting an
 * object rewrites the id, so the two stay in step. A change raised by a loaded linked object is
 * passed on as a change of this index.
 */
using System;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.GED.Metier
{
    [Serializable, StorageInfo("dbo.DOC_INDEX", "ID_DOC_INDEX", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public abstract class DocIndex_base : StoredObject<DocIndex, long>
    {

        /// <summary>
        /// Unset ids use long.MinValue for document and field but null for the choice. The yes/no
        /// value starts as false, not null, so a new yes/no index already counts as filled in
        /// DocIndex.IsNullOrEmpty.
        /// </summary>
        private string _valeurTexte = null;
        private string _valeurTexteLong = null;
        private DateTime? _valeurDate = null;
        private long? _valeurEntier = null;
        private bool? _valeurBool = false;
        private Guid? _valeurGuid = null;
        private long _idDocument = long.MinValue;
        private Document _document = null;
        private long _idChamp = long.MinValue;
        private Champ _champ = null;
        private long? _idChoix = null;
        private Choix _choix = null;

        public DocIndex_base()
        {
        }

        [StorageInfo("VALEUR_TEXTE")]
        public virtual string ValeurTexte
        {
            get
            {
                return _valeurTexte;
            }
            set
            {
                // The guard skips notification when the value is unchanged, so assigning an equal
                // value raises no notice.
                if (value != _valeurTexte)
                {
                    this._valeurTexte = value;
                    this.NotifyChange("ValeurTexte");
                }
            }
        }

        [StorageInfo("VALEUR_TEXTE_LONG")]
        public virtual string ValeurTexteLong
        {
            get
            {
                return _valeurTexteLong;
            }
            set
            {
                if (value != _valeurTexteLong)
                {
                    this._valeurTexteLong = value;
                    this.NotifyChange("ValeurTexteLong");
                }
            }
        }

        [StorageInfo("VALEUR_DATE")]
        public virtual DateTime? ValeurDate
        {
            get
            {
                return _valeurDate;
            }
            set
            {
                // Nullable comparison treats two nulls as equal, so writing null over null raises
                // no notice.
                if (value != _valeurDate)
                {
                    this._valeurDate = value;
                    this.NotifyChange("ValeurDate");
                }
            }
        }

        [StorageInfo("VALEUR_ENTIER")]
        public virtual long? ValeurEntier
        {
            get
            {
                return _valeurEntier;
            }
            set
            {
                if (value != _valeurEntier)
                {
                    this._valeurEntier = value;
                    this.NotifyChange("ValeurEntier");
                }
            }
        }

        [StorageInfo("VALEUR_BOOL")]
        public virtual bool? ValeurBool
        {
            get
            {
                return _valeurBool;
            }
            set
            {
                if (value != _valeurBool)
                {
                    this._valeurBool = value;
                    this.NotifyChange("ValeurBool");
                }
            }
        }

        [StorageInfo("VALEUR_GUID")]
        public virtual Guid? ValeurGuid
        {
            get
            {
                return _valeurGuid;
            }
            set
            {
                if (value != _valeurGuid)
                {
                    this._valeurGuid = value;
                    this.NotifyChange("ValeurGuid");
                }
            }
        }
        [StorageInfo("ID_DOCUMENT")]
        public virtual long IdDocument
        {
            get
            {
                return _idDocument;
            }
            set
            {
                if (value != _idDocument)
                {
                    this._idDocument = value;
                    // Dropping the cached Document makes the next read of Document load the one
                    // that matches the new id.
                    this._document = null;
                    this.NotifyChange("IdDocument");
                }
            }
        }
        [Ralbenex.Common.Data.PropertyStorageInfo(true, "IdDocument")]
        public virtual Document Document
        {
            get
            {
                // A null result is not cached, so when nothing matches the id the load is tried
                // again on every read.
                if (_document == null)
                {
                    _document = this.LoadLinkedInstanceFromId<Document>(_idDocument);
                    // Only an instance loaded here gets the change handler; an object assigned
                    // through the setter is not subscribed.
                    if (_document != null)
                        _document.PropertyChanged += new PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _document;
            }
            set
            {
                if (value != _document)
                {
                    // The id is taken from the object, and the notice uses the name "IdDocument",
                    // so listeners see the same change name whichever member was set. Clearing the
                    // object resets the id to long.MinValue.
                    this._document = value;
                    if (this._document != null)
                        _idDocument = this._document.Id;
                    else
                        _idDocument = long.MinValue;

                    this.NotifyChange("IdDocument");
                }
            }
        }
        [StorageInfo("ID_CHAMP")]
        public virtual long IdChamp
        {
            get
            {
                return _idChamp;
            }
            set
            {
                if (value != _idChamp)
                {
                    this._idChamp = value;
                    this._champ = null;
                    this.NotifyChange("IdChamp");
                }
            }
        }
        [Ralbenex.Common.Data.PropertyStorageInfo(true, "IdChamp")]
        public virtual Champ Champ
        {
            get
            {
                if (_champ == null)
                {
                    // When this load leaves _champ null, DocIndex members that switch on
                    // Champ.IdTypeChamp throw NullReferenceException.
                    _champ = this.LoadLinkedInstanceFromId<Champ>(_idChamp);
                    if (_champ != null)
                        _champ.PropertyChanged += new PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _champ;
            }
            set
            {
                if (value != _champ)
                {
                    this._champ = value;
                    if (this._champ != null)
                        _idChamp = this._champ.Id;
                    else
                        _idChamp = long.MinValue;

                    this.NotifyChange("IdChamp");
                }
            }
        }
        [StorageInfo("ID_CHOIX")]
        public virtual long? IdChoix
        {
            get
            {
                return _idChoix;
            }
            set
            {
                if (value != _idChoix)
                {
                    this._idChoix = value;
                    this._choix = null;
                    this.NotifyChange("IdChoix");
                }
            }
        }
        [Ralbenex.Common.Data.PropertyStorageInfo(true, "IdChoix")]
        public virtual Choix Choix
        {
            get
            {
                if (_choix == null)
                {
                    // Passes the nullable _idChoix, whereas the document and field links pass a
                    // plain long.
                    _choix = this.LoadLinkedInstanceFromId<Choix>(_idChoix);
                    if (_choix != null)
                        _choix.PropertyChanged += new PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _choix;
            }
            set
            {
                if (value != _choix)
                {
                    // Clearing the choice sets the id to null, which DocIndex.IdChoix then reports
                    // as long.MinValue.
                    this._choix = value;
                    if (this._choix != null)
                        _idChoix = this._choix.Id;
                    else
                        _idChoix = null;

                    this.NotifyChange("IdChoix");
                }
            }
        }

        /// <summary>
        /// Any property change on a loaded document, field or choice raises a parameterless
        /// NotifyChange here, so listeners on the index hear of edits to its linked objects.
        /// </summary>
        protected virtual void object_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyChange();
        }

    }
}
