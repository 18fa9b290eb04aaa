using System;
using System.ComponentModel;
using Ralbenex.Common.Data;

namespace Ralbenex.GED.Metier
{
    #region Bibliotheque_base
    /// <summary>
    /// Initialisé à partir de Bibliotheque...
    /// </summary>
    [Serializable()]
    [StorageInfo("dbo.BIBLIOTHEQUE", "ID_BIBLIOTHEQUE", "Ralbenex.GED", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public abstract class Bibliotheque_base : StoredObject<Bibliotheque, long>
    {
        //
        // Attributs privés
        //

        private string _nom = null;
        private string _code = null;
        /// <summary>
        /// short.MinValue stands for "no order set".
        /// </summary>
        private short _ordre = short.MinValue;
        private bool _AfficherPerimetre = false;
        private bool _SupprimerCouleursOCR = false;

        /// <summary>
        /// null means no page count stored; Bibliotheque reports that as int.MinValue.
        /// </summary>
        private int? _nbPagesTraiteesParOcr = null;
        
        /// <summary>
        /// Attributs pour le mapping de TypeBibliotheque	.
        /// On mappe avec IDTYPEBIBLIOTHEQUE, suivant le modèle _base...
        /// </summary>
        private short _idTypeBibliotheque = short.MinValue;
        /// <summary>
        /// Cached linked object, kept in step with _idTypeBibliotheque.
        /// </summary>
        private TypeBibliotheque _typeBibliotheque = null;

        /// <summary>
        /// Attributs pour le mapping de Champs	.
        /// </summary>
        private StoredObjectList<Champ> _champs = null;

        /// <summary>
        /// Attributs pour le mapping de Copies	.
        /// </summary>
        private StoredObjectList<Copie> _copies = null;

        /// <summary>
        /// Attributs pour le mapping de Documents.
        /// </summary>
        private StoredObjectList<Document> _documents = null;


        /// <summary>
        /// Constructeur public sans argument
        /// </summary>
        public Bibliotheque_base()
            : base()
        { }

        [StorageInfo("NOM")]
        public virtual string Nom
        {
            get { return this._nom; }
            set
            {
                // NotifyChange fires only on a real change of value.
                if (value != this._nom)
                {
                    this._nom = value;
                    NotifyChange("Nom");
                }
            }
        }

        [StorageInfo("CODE")]
        public virtual string Code
        {
            get { return this._code; }
            set
            {
                if (value != this._code)
                {
                    this._code = value;
                    NotifyChange("Code");
                }
            }
        }

        [StorageInfo("ORDRE")]
        public virtual short Ordre
        {
            get { return this._ordre; }
            set
            {
                if (value != this._ordre)
                {
                    this._ordre = value;
                    NotifyChange("Ordre");
                }
            }
        }

        [StorageInfo("AfficherPerimetre")]
        public virtual bool AfficherPerimetre
        {
            get
            {
                return this._AfficherPerimetre;
            }
            set
            {
                if (value != this._AfficherPerimetre)
                {
                    this._AfficherPerimetre = value;
                    NotifyChange("AfficherPerimetre");
                }
            }
        }

        [StorageInfo("SupprimerCouleursOCR")]
        public virtual bool SupprimerCouleursOCR
        {
            get
            {
                return this._SupprimerCouleursOCR;
            }
            set
            {
                if (value != this._SupprimerCouleursOCR)
                {
                    this._SupprimerCouleursOCR = value;
                    NotifyChange("SupprimerCouleursOCR");
                }
            }
        }
        
        [StorageInfo("NB_PAGES_TRAITEES_PAR_OCR")]
        public virtual int? NbPagesTraiteesParOcr
        {
            get { return this._nbPagesTraiteesParOcr; }
            set
            {
                if (value != this._nbPagesTraiteesParOcr)
                {
                    this._nbPagesTraiteesParOcr = value;
                    NotifyChange("NbPagesTraiteesParOcr");
                }
            }
        }

        [StorageInfo("IDTYPEBIBLIOTHEQUE")]
        public virtual short IdTypeBibliotheque
        {
            get { return this._idTypeBibliotheque; }
            set
            {
                if (value != this._idTypeBibliotheque)
                {
                    this._idTypeBibliotheque = value;
                    // Dropping the cached object forces a reload for the new id on the next read.
                    this._typeBibliotheque = null;
                    NotifyChange("IdTypeBibliotheque");
                }
            }
        }

        [PropertyStorageInfo(true, "IdTypeBibliotheque")]
        [ClonageInfo(false)]
        public virtual TypeBibliotheque TypeBibliotheque
        {
            get
            {
                if (this._typeBibliotheque == null)
                {
                    // Subscribing makes any change in the linked type be reported as a change of
                    // this library.
                    this._typeBibliotheque = LoadLinkedInstanceFromId<TypeBibliotheque>((object)this._idTypeBibliotheque);
                    if (this._typeBibliotheque != null)
                        this._typeBibliotheque.PropertyChanged += new PropertyChangedEventHandler(object_PropertyChanged);
                }
                return this._typeBibliotheque;
            }
            set
            {
                if (!object.ReferenceEquals(value, this._typeBibliotheque))
                {
                    this._typeBibliotheque = value;
                    // Keeps the stored id in step with the object, using short.MinValue when there
                    // is none. The notification names IdTypeBibliotheque because that is the
                    // stored column.
                    if (this._typeBibliotheque != null)
                        this._idTypeBibliotheque = this._typeBibliotheque.Id;
                    else
                        this._idTypeBibliotheque = short.MinValue;
                    NotifyChange("IdTypeBibliotheque");
                }
            }
        }
        
        /// <summary>
        /// Cette propriété est surchargée dans la classe Bibliotheque.
        /// </summary>
        //LoadCollection a deux implémentations :
        //  si aucun paramètre => on charge simplement tous les fils de l'objet courant
        //  si passage de paramètres => permet de définir les requêtes sous-jacentes pour tous les fils.
        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Champ> Champs
        {
            get
            {
                // Plain LoadCollection with no sort; Bibliotheque overrides this to sort by ORDRE.
                if (this._champs == null)
                    this._champs = LoadCollection<Champ>();
                return this._champs;
            }
            set
            {
                if (!object.ReferenceEquals(value, this._champs))
                {
                    this._champs = value;
                    NotifyChange("Champs");
                }
            }
        }
        

        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Copie> Copies
        {
            get
            {
                if (this._copies == null)
                    this._copies = LoadCollection<Copie>();
                return this._copies;
            }
            set
            {
                if (!object.ReferenceEquals(value, this._copies))
                {
                    this._copies = value;
                    NotifyChange("Copies");
                }
            }
        }

        [PropertyStorageInfo(true)]
        public virtual StoredObjectList<Document> Documents
        {
            get
            {
                if (this._documents == null)
                    this._documents = LoadCollection<Document>();
                return this._documents;
            }
            set
            {
                if (!object.ReferenceEquals(value, this._documents))
                {
                    this._documents = value;
                    NotifyChange("Documents");
                }
            }
        }

        #region Surcharges diverses pour le bon fonctionnement
        #region Sur le fonctionnement des objets et des données
        /// <summary>
        /// Surcharge de la gestion de l'évènement PropertyChanged de l'objet stocké et membre de la classe.
        /// l'objet appelant est sender.
        /// <br/>
        /// On peut en fait appeler la méthode NotifyChange() directement depuis n'importe quelle instance de
        /// <see cref="Ralbenex.Common.Data.StoredObject"/>. Cela risque de ne pas se révéler très efficace ceci dit, comme tous les appels
        /// non ciblés. 
        /// </summary>
        /// <param name="sender">L'objet notifiant</param>
        /// <param name="e">Les arguments de l'évènement</param>
        protected virtual void object_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change in a linked object is reported as a general, untargeted change of this
            // object.
            NotifyChange();
        }
        #endregion

        #region Divers généraux
        /// <summary>
        /// Retourne le nombre d'éléments contenus dans la collection Champs associée
        /// sans avoir à instancier chaque élément (plus rapide).
        /// </summary>
        /// <returns>Le nombre d'éléments contenus dans la collection Champs associée</returns>
        public int CompterNombreDeChamps()
        {
            // Counts the rows without instantiating the items.
            return CountLinkedCollItems<Champ>();
        }

        /// <summary>
        /// Retourne le nombre d'éléments contenus dans la collection Copies associée
        /// sans avoir à instancier chaque élément (plus rapide).
        /// </summary>
        /// <returns>Le nombre d'éléments contenus dans la collection Copies associée</returns>
        public int CompterNombreDeCopies()
        {
            return CountLinkedCollItems<Copie>();
        }

        /// <summary>
        /// Retourne le nombre d'éléments contenus dans la collection Documents associée
        /// sans avoir à instancier chaque élément (plus rapide).
        /// </summary>
        /// <returns>Le nombre d'éléments contenus dans la collection Documents associée</returns>
        public int CompterNombreDeDocuments()
        {
            return CountLinkedCollItems<Document>();
        }
        #endregion
        #endregion
    }
    #endregion
}
