/*
 * Maps a row of secunav.NIVEAU: a coded, labelled level belonging to a module, with an optional
 * order used to rank levels. Its setters call NotifyChange only on a real change.
 * LoadInstanceFromCode finds a level by module id and code, and returns null early when either is
 * empty.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Niveau d'un module (secunav.NIVEAU) : une licence ouvre un module à un niveau donné ; l'ordre classe les niveaux.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.NIVEAU", "ID_NIVEAU", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Niveau : StoredObject<Niveau, Guid>
    {
        private string _code;
        private string _libelle;
        /// <summary>
        /// Nullable, so a level can exist without an order; code comparing Ordre has to handle
        /// null.
        /// </summary>
        private int? _ordre;
        private string _idModule;

        public Niveau()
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

        [StorageInfo("ORDRE")]
        public int? Ordre
        {
            get { return _ordre; }
            set
            {
                // Nullable ints compare by value through object.Equals, and null equals null, so
                // clearing an already empty order is a no-op.
                if (!object.Equals(value, _ordre))
                {
                    _ordre = value;
                    NotifyChange("Ordre");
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
        /// Charge le niveau de code donné du module donné (null si le code est vide ou inconnu).
        /// </summary>
        public static Niveau LoadInstanceFromCode(string codeNiveau, string codeModule)
        {
            // Empty or null inputs skip the query. The argument order is level code then module,
            // the reverse of Droit.LoadFromCode.
            if (String.IsNullOrEmpty(codeNiveau) || String.IsNullOrEmpty(codeModule))
                return null;
            return LoadInstanceFromCustomFilter("ID_MODULE = @idModule AND CODE = @code", new string[] { "@idModule", "@code" }, new object[] { codeModule, codeNiveau });
        }

        public override string ToString()
        {
            // Falls back to Code only when Libelle is null.
            return Libelle ?? Code;
        }
    }
}
