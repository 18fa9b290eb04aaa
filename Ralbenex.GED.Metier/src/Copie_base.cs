/*
 * Holds the stored state of a Copie record: Nom, Ordre, Active, HauteurCache and EditionPdf, an
 * optional Bibliotheque, and six optional PartieCopie links (avant, entete, fin, apres, fond de
 * page, inseree). Each link is a nullable id paired with a cached object. Setting the id clears
 * the cache. Reading the object loads it from the id and subscribes to its PropertyChanged.
 * Setting the object writes its Id back, or null when cleared. Both halves of a link notify under
 * the id's property name, and every setter calls NotifyChange only when the value actually
 * differs.
 */
namespace Ralbenex.GED.Metier
{
    using System;
    using Ralbenex.Common.Data;

    [Serializable]
    [StorageInfo("dbo.COPIE", "ID_COPIE", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public abstract class Copie_base : StoredObject<Copie, Int64>
    {
        private string _nom = null;
        private Int16? _ordre = null;
        private bool _active = false;
        /// <summary>
        /// HauteurCache starts at 0 and is a plain int with no unset sentinel.
        /// </summary>
        private int _hauteurCache = 0;
        /// <summary>
        /// EditionPdf is nullable but starts at false, not null.
        /// </summary>
        private Nullable<bool> _editionPdf = false;
        /// <summary>
        /// All links here use nullable ids, so "no link" is null rather than a MinValue sentinel.
        /// </summary>
        private Int64? _idBibliotheque = null;
        private Bibliotheque _bibliotheque = null;
        /// <summary>
        /// Each _idPartieXxx field is the source of truth that its PartieCopie cache is reloaded
        /// from.
        /// </summary>
        private Int32? _idPartieAvant = null;
        private PartieCopie _partieAvant = null;
        private Int32? _idPartieEntete = null;
        private PartieCopie _partieEntete = null;
        private Int32? _idPartieFin = null;
        private PartieCopie _partieFin = null;
        private Int32? _idPartieApres = null;
        private PartieCopie _partieApres = null;
        private Int32? _idPartieFondPage = null;
        private PartieCopie _partieFondPage = null;
        private Int32? _idPartieInseree = null;
        private PartieCopie _partieInseree = null;

        public Copie_base()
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

        [StorageInfo("ACTIVE")]
        public virtual bool Active
        {
            get { return _active; }
            set
            {
                if (value != _active)
                {
                    _active = value;
                    NotifyChange("Active");
                }
            }
        }

        [StorageInfo("HAUTEUR_CACHE")]
        public virtual int HauteurCache
        {
            get { return _hauteurCache; }
            set
            {
                if (value != _hauteurCache)
                {
                    _hauteurCache = value;
                    NotifyChange("HauteurCache");
                }
            }
        }

        [StorageInfo("EDITION_PDF")]
        public virtual Nullable<bool> EditionPdf
        {
            get { return _editionPdf; }
            set
            {
                // With nullable bools, null and false compare as different, so switching between
                // them raises a notification.
                if (value != _editionPdf)
                {
                    _editionPdf = value;
                    NotifyChange("EditionPdf");
                }
            }
        }

        [StorageInfo("ID_BIBLIOTHEQUE")]
        public virtual Int64? IdBibliotheque
        {
            get { return _idBibliotheque; }
            set
            {
                if (value != _idBibliotheque)
                {
                    _idBibliotheque = value;
                    // Dropping the cached Bibliotheque makes the next read load the record for the
                    // new id, or none when the id is null.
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
                    // The loader receives the nullable id straight from the field.
                    _bibliotheque = LoadLinkedInstanceFromId<Bibliotheque>(_idBibliotheque);
                    // Changes inside the loaded Bibliotheque reach object_PropertyChanged and call
                    // NotifyChange on this copy.
                    if (_bibliotheque != null) _bibliotheque.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _bibliotheque;
            }
            set
            {
                if (value != _bibliotheque)
                {
                    _bibliotheque = value;
                    // The id follows the assigned object. Clearing the object sets the id to null.
                    if (_bibliotheque != null) _idBibliotheque = _bibliotheque.Id;
                    else _idBibliotheque = null;

                    NotifyChange("IdBibliotheque");
                }
            }
        }

        [StorageInfo("ID_PARTIE_AVANT")]
        public virtual Int32? IdPartieAvant
        {
            get { return _idPartieAvant; }
            set
            {
                if (value != _idPartieAvant)
                {
                    _idPartieAvant = value;
                    // Without this reset, PartieAvant would keep returning the part of the
                    // previous id.
                    _partieAvant = null;

                    NotifyChange("IdPartieAvant");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieAvant")]
        public virtual PartieCopie PartieAvant
        {
            get
            {
                if (_partieAvant == null)
                {
                    // The loader reads _idPartieAvant directly. An override of IdPartieAvant in a
                    // derived class therefore does not change which part is loaded.
                    _partieAvant = LoadLinkedInstanceFromId<PartieCopie>(_idPartieAvant);
                    // Only a part loaded here is subscribed to, and its changes then mark this
                    // copy through object_PropertyChanged.
                    if (_partieAvant != null) _partieAvant.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieAvant;
            }
            set
            {
                if (value != _partieAvant)
                {
                    _partieAvant = value;
                    // Writing the part's Id keeps the id field and the cache matching. The
                    // notification names IdPartieAvant, not PartieAvant.
                    if (_partieAvant != null) _idPartieAvant = _partieAvant.Id;
                    else _idPartieAvant = null;

                    NotifyChange("IdPartieAvant");
                }
            }
        }

        [StorageInfo("ID_PARTIE_ENTETE")]
        public virtual Int32? IdPartieEntete
        {
            get { return _idPartieEntete; }
            set
            {
                if (value != _idPartieEntete)
                {
                    _idPartieEntete = value;
                    // Same cache reset for the entete part.
                    _partieEntete = null;

                    NotifyChange("IdPartieEntete");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieEntete")]
        public virtual PartieCopie PartieEntete
        {
            get
            {
                if (_partieEntete == null)
                {
                    // Lazy load of the entete part from the nullable field, then the change
                    // subscription.
                    _partieEntete = LoadLinkedInstanceFromId<PartieCopie>(_idPartieEntete);
                    if (_partieEntete != null) _partieEntete.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieEntete;
            }
            set
            {
                if (value != _partieEntete)
                {
                    _partieEntete = value;
                    // The id follows the assigned part, or becomes null when the part is cleared.
                    if (_partieEntete != null) _idPartieEntete = _partieEntete.Id;
                    else _idPartieEntete = null;

                    NotifyChange("IdPartieEntete");
                }
            }
        }

        [StorageInfo("ID_PARTIE_FIN")]
        public virtual Int32? IdPartieFin
        {
            get { return _idPartieFin; }
            set
            {
                if (value != _idPartieFin)
                {
                    _idPartieFin = value;
                    // Same cache reset for the fin part.
                    _partieFin = null;

                    NotifyChange("IdPartieFin");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieFin")]
        public virtual PartieCopie PartieFin
        {
            get
            {
                if (_partieFin == null)
                {
                    // Lazy load of the fin part, with the same forwarding of its changes.
                    _partieFin = LoadLinkedInstanceFromId<PartieCopie>(_idPartieFin);
                    if (_partieFin != null) _partieFin.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieFin;
            }
            set
            {
                if (value != _partieFin)
                {
                    _partieFin = value;
                    // Assigning or clearing the fin part updates _idPartieFin and notifies under
                    // IdPartieFin.
                    if (_partieFin != null) _idPartieFin = _partieFin.Id;
                    else _idPartieFin = null;

                    NotifyChange("IdPartieFin");
                }
            }
        }

        [StorageInfo("ID_PARTIE_APRES")]
        public virtual Int32? IdPartieApres
        {
            get { return _idPartieApres; }
            set
            {
                if (value != _idPartieApres)
                {
                    _idPartieApres = value;
                    // Same cache reset for the apres part.
                    _partieApres = null;

                    NotifyChange("IdPartieApres");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieApres")]
        public virtual PartieCopie PartieApres
        {
            get
            {
                if (_partieApres == null)
                {
                    // Lazy load of the apres part from _idPartieApres.
                    _partieApres = LoadLinkedInstanceFromId<PartieCopie>(_idPartieApres);
                    if (_partieApres != null) _partieApres.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieApres;
            }
            set
            {
                if (value != _partieApres)
                {
                    _partieApres = value;
                    // The id follows the assigned apres part, or becomes null.
                    if (_partieApres != null) _idPartieApres = _partieApres.Id;
                    else _idPartieApres = null;

                    NotifyChange("IdPartieApres");
                }
            }
        }

        [StorageInfo("ID_PARTIE_FOND_PAGE")]
        public virtual Int32? IdPartieFondPage
        {
            get { return _idPartieFondPage; }
            set
            {
                if (value != _idPartieFondPage)
                {
                    _idPartieFondPage = value;
                    // Same cache reset for the fond de page part.
                    _partieFondPage = null;

                    NotifyChange("IdPartieFondPage");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieFondPage")]
        public virtual PartieCopie PartieFondPage
        {
            get
            {
                if (_partieFondPage == null)
                {
                    // Lazy load of the fond de page part, subscribed for changes.
                    _partieFondPage = LoadLinkedInstanceFromId<PartieCopie>(_idPartieFondPage);
                    if (_partieFondPage != null) _partieFondPage.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieFondPage;
            }
            set
            {
                if (value != _partieFondPage)
                {
                    _partieFondPage = value;
                    // The id follows the assigned fond de page part, or becomes null.
                    if (_partieFondPage != null) _idPartieFondPage = _partieFondPage.Id;
                    else _idPartieFondPage = null;

                    NotifyChange("IdPartieFondPage");
                }
            }
        }

        [StorageInfo("ID_PARTIE_INSEREE")]
        public virtual Int32? IdPartieInseree
        {
            get { return _idPartieInseree; }
            set
            {
                if (value != _idPartieInseree)
                {
                    _idPartieInseree = value;
                    // Same cache reset for the inserted part.
                    _partieInseree = null;

                    NotifyChange("IdPartieInseree");
                }
            }
        }

        [PropertyStorageInfo(true, "IdPartieInseree")]
        public virtual PartieCopie PartieInseree
        {
            get
            {
                if (_partieInseree == null)
                {
                    // Lazy load of the inserted part from _idPartieInseree.
                    _partieInseree = LoadLinkedInstanceFromId<PartieCopie>(_idPartieInseree);
                    if (_partieInseree != null) _partieInseree.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(object_PropertyChanged);
                }
                return _partieInseree;
            }
            set
            {
                if (value != _partieInseree)
                {
                    _partieInseree = value;
                    // The id follows the assigned inserted part, or becomes null.
                    if (_partieInseree != null) _idPartieInseree = _partieInseree.Id;
                    else _idPartieInseree = null;

                    NotifyChange("IdPartieInseree");
                }
            }
        }

        protected virtual void object_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A change inside any loaded linked object calls NotifyChange here without a property
            // name, since none of this copy's own properties changed.
            this.NotifyChange();
        }
    }
}
