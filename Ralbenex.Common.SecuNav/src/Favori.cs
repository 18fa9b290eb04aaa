/*
 * Maps a row of secunav.FAVORI: a shortcut to a screen, held through a nullable user id or group
 * id, with a label, optional icon bytes, a display order and key/value parameters. ImageIcone
 * converts between the stored bytes and an Image. GetIcone falls back to the screen's icon when
 * the favourite has none. Ecran and Parametres load on first read and cache the result, and
 * ParametresHashtable builds a fresh key/value table from Parametres on every read.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using System.Collections;
using System.Drawing;
using System.IO;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Favori d'un utilisateur ou d'un groupe (secunav.FAVORI) : un écran rangé dans sa barre de favoris.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.FAVORI", "ID_FAVORI", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Favori : StoredObject<Favori, Guid>
    {
        private string _libelle;
        private byte[] _icone;
        private int _ordre;
        private Guid? _idUtilisateur;
        private Guid? _idGroupe;
        private Guid? _idEcran;

        public Favori()
        {
        }

        [StorageInfo("LIBELLE")]
        public string Libelle
        {
            get { return _libelle; }
            set
            {
                if (!object.Equals(value, _libelle))
                {
                    _libelle = value;
                    NotifyChange("Libelle");
                }
            }
        }

        [StorageInfo("ICONE")]
        public byte[] Icone
        {
            get { return _icone; }
            set
            {
                // For byte[], object.Equals compares references, so assigning a new array with
                // identical content still calls NotifyChange.
                if (!object.Equals(value, _icone))
                {
                    _icone = value;
                    NotifyChange("Icone");
                }
            }
        }

        [StorageInfo("ORDRE")]
        public int Ordre
        {
            get { return _ordre; }
            set
            {
                // The int is boxed and compared by value, so setting the same order again is a
                // no-op.
                if (!object.Equals(value, _ordre))
                {
                    _ordre = value;
                    NotifyChange("Ordre");
                }
            }
        }

        [StorageInfo("ID_UTILISATEUR")]
        public Guid? IdUtilisateur
        {
            get { return _idUtilisateur; }
            set
            {
                if (!object.Equals(value, _idUtilisateur))
                {
                    _idUtilisateur = value;
                    NotifyChange("IdUtilisateur");
                }
            }
        }

        [StorageInfo("ID_GROUPE")]
        public Guid? IdGroupe
        {
            get { return _idGroupe; }
            set
            {
                if (!object.Equals(value, _idGroupe))
                {
                    _idGroupe = value;
                    NotifyChange("IdGroupe");
                }
            }
        }

        [StorageInfo("ID_ECRAN")]
        public Guid? IdEcran
        {
            get { return _idEcran; }
            set
            {
                if (!object.Equals(value, _idEcran))
                {
                    _idEcran = value;
                    NotifyChange("IdEcran");
                }
            }
        }

        /// <summary>
        /// Not serialized, so after deserialization the screen is reloaded from IdEcran on the next
        /// read of Ecran.
        /// </summary>
        [NonSerialized]
        private Ecran _ecran;

        /// <summary>
        /// Icône du favori (null sans icône).
        /// </summary>
        public Image ImageIcone
        {
            // A new Image is decoded on every read, so each call costs a decode and returns a
            // separate object. The MemoryStream is left open, as Image.FromStream needs its stream
            // for the life of the image.
            get { return Icone == null ? null : Image.FromStream(new MemoryStream(Icone)); }
            set
            {
                if (value == null)
                    Icone = null;
                else
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Saving in RawFormat keeps the encoding the image was loaded with, so a
                        // PNG is stored as PNG bytes.
                        value.Save(ms, value.RawFormat);
                        Icone = ms.ToArray();
                    }
            }
        }

        [PropertyStorageInfo(false, "IdEcran")]
        public Ecran Ecran
        {
            get
            {
                // Loads only when IdEcran is set and DontLazyLoad is false. Otherwise it returns
                // whatever was assigned, possibly null. A failed load leaves null, so the next
                // read tries again.
                if (_ecran == null && IdEcran != null && !DontLazyLoad)
                    _ecran = Ecran.LoadInstanceFromId(IdEcran.Value);
                return _ecran;
            }
            set
            {
                _ecran = value;
                // Setting the object also sets IdEcran, which keeps the two consistent; assigning
                // null clears both.
                IdEcran = value == null ? (Guid?)null : value.Id;
            }
        }

        [NonSerialized]
        private StoredObjectList<Parametre> _parametres;

        [PropertyStorageInfo(true)]
        public StoredObjectList<Parametre> Parametres
        {
            get
            {
                // Loaded once per instance and cached; it feeds ParametresHashtable.
                if (_parametres == null)
                    _parametres = LoadCollection<Parametre>();
                return _parametres;
            }
        }

        /// <summary>
        /// Les paramètres du favori, par clé, tels que l'écran ouvert les reçoit.
        /// </summary>
        public Hashtable ParametresHashtable
        {
            get
            {
                // Each read returns a new table, so edits to it never reach Parametres. If two
                // parameters share a key, the later one in the list wins.
                Hashtable parametres = new Hashtable();
                foreach (Parametre parametre in Parametres)
                    parametres[parametre.Cle] = parametre.Valeur;
                return parametres;
            }
        }

        /// <summary>
        /// L'icône du favori, sinon celle de son écran.
        /// </summary>
        public Image GetIcone()
        {
            Image icone = ImageIcone;
            // Example: a favourite without Icone whose screen has an icon returns the screen's
            // ImageIcone; with neither it returns null. Reading Ecran here may trigger its lazy
            // load.
            if (icone == null && Ecran != null)
                icone = Ecran.ImageIcone;
            return icone;
        }

        public override string ToString()
        {
            // Returns null when no label is set.
            return Libelle;
        }
    }
}
