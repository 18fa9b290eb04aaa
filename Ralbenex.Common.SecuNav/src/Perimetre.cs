/*
 * Maps a row of secunav.PERIMETRE: a coded, labelled scope in a module, with an optional icon and
 * an optional parent that makes the scopes a tree. The parent loads lazily and is cached, and
 * CodeComplet climbs the parents to build a dotted path. Perimetres loads the children through
 * ID_PERIMETRE_PARENT. LoadFromCode searches by code alone, and LoadPerimetreGlobal applies it to
 * the GLOBAL code that Droit also uses to sort its users.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using System.Drawing;
using System.IO;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Périmètre (secunav.PERIMETRE) : étendue dans laquelle un droit est accordé. Les périmètres forment un arbre (IdPerimetreParent).
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.PERIMETRE", "ID_PERIMETRE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Perimetre : StoredObject<Perimetre, Guid>
    {
        private string _code;
        private string _libelle;
        private byte[] _icone;
        private Guid? _idPerimetreParent;
        private string _idModule;

        public Perimetre()
        {
        }

        [StorageInfo("CODE")]
        public string Code
        {
            get { return _code; }
            set
            {
                if (!object.Equals(value, _code))
                {
                    _code = value;
                    NotifyChange("Code");
                }
            }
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
                if (!object.Equals(value, _icone))
                {
                    _icone = value;
                    NotifyChange("Icone");
                }
            }
        }

        [StorageInfo("ID_PERIMETRE_PARENT")]
        public Guid? IdPerimetreParent
        {
            get { return _idPerimetreParent; }
            set
            {
                if (!object.Equals(value, _idPerimetreParent))
                {
                    _idPerimetreParent = value;
                    NotifyChange("IdPerimetreParent");
                }
            }
        }

        [StorageInfo("ID_MODULE")]
        public string IdModule
        {
            get { return _idModule; }
            set
            {
                if (!object.Equals(value, _idModule))
                {
                    _idModule = value;
                    NotifyChange("IdModule");
                }
            }
        }

        /// <summary>
        /// Code du périmètre global, celui des droits accordés hors périmètre.
        /// </summary>
        public const string CodeGlobal = "GLOBAL";

        /// <summary>
        /// Not serialized, so a deserialized perimeter reloads its parent and children on first
        /// access.
        /// </summary>
        [NonSerialized]
        private Perimetre _perimetreParent;
        [NonSerialized]
        private StoredObjectList<Perimetre> _perimetres;

        /// <summary>
        /// Icône du périmètre (null sans icône).
        /// </summary>
        public Image ImageIcone
        {
            get
            {
                if (Icone == null)
                    return null;
                // Decodes a new Image on every read and leaves the stream open, as
                // Image.FromStream needs it for the life of the image.
                return Image.FromStream(new MemoryStream(Icone));
            }
            set
            {
                if (value == null)
                    Icone = null;
                else
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Stored in the image's RawFormat, the same way as Favori.ImageIcone.
                        value.Save(ms, value.RawFormat);
                        Icone = ms.ToArray();
                    }
            }
        }

        [PropertyStorageInfo(false, "IdPerimetreParent")]
        public Perimetre PerimetreParent
        {
            get
            {
                // Loads only when a parent id is set and DontLazyLoad is false; otherwise it
                // returns the cached value, possibly null.
                if (_perimetreParent == null && IdPerimetreParent != null && !DontLazyLoad)
                    _perimetreParent = LoadLinkedInstanceFromId<Perimetre, Guid>(IdPerimetreParent.Value);
                return _perimetreParent;
            }
            set
            {
                _perimetreParent = value;
                // Keeps IdPerimetreParent in step with the object; assigning null makes this a
                // root.
                IdPerimetreParent = value == null ? (Guid?)null : value.Id;
            }
        }

        /// <summary>
        /// Codes du périmètre et de ses ascendants, de la racine au périmètre, séparés par des points.
        /// </summary>
        public string CodeComplet
        {
            // Example: for a root A, its child B and grandchild C, C gives "A.B.C". Each level
            // reads PerimetreParent, which may load from storage, and the recursion relies on the
            // chain ending at a root. With DontLazyLoad set, an unloaded parent ends the path
            // early.
            get { return PerimetreParent == null ? Code : PerimetreParent.CodeComplet + "." + Code; }
        }

        /// <summary>
        /// Périmètres enfants.
        /// </summary>
        public StoredObjectList<Perimetre> Perimetres
        {
            get
            {
                // The children are the perimeters whose ID_PERIMETRE_PARENT equals this Id; they
                // are loaded once and cached.
                if (_perimetres == null)
                    _perimetres = LoadCollection<Perimetre>("ID_PERIMETRE_PARENT");
                return _perimetres;
            }
        }

        /// <summary>
        /// Charge le périmètre de code donné (null s'il n'existe pas).
        /// </summary>
        public static Perimetre LoadFromCode(string code)
        {
            // Filters on CODE only, with no module condition, unlike Droit.LoadFromCode and
            // Niveau.LoadInstanceFromCode.
            return LoadInstanceFromCustomFilter("CODE = @code", new string[] { "@code" }, new object[] { code });
        }

        /// <summary>
        /// Charge le périmètre global (code GLOBAL).
        /// </summary>
        public static Perimetre LoadPerimetreGlobal()
        {
            // Returns null if no perimeter with code GLOBAL exists.
            return LoadFromCode(CodeGlobal);
        }

        public override string ToString()
        {
            // Falls back to Code only when Libelle is null.
            return Libelle ?? Code;
        }
    }
}
