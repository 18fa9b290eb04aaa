/*
 * Maps a row of secunav.PARAMETRE: one key and one string value tied to a favourite through the
 * nullable IdFavori. Each setter calls NotifyChange only when the value changes. Favori loads
 * these as its Parametres list and turns them into a key-to-value table, where a repeated key
 * keeps the last value.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Paramètre (clé, valeur) d'un favori, passé à l'écran quand le favori l'ouvre (secunav.PARAMETRE).
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.PARAMETRE", "ID_PARAMETRE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Parametre : StoredObject<Parametre, Guid>
    {
        private string _cle;
        private string _valeur;
        /// <summary>
        /// Nullable, so a parameter row can exist with no favourite attached.
        /// </summary>
        private Guid? _idFavori;

        public Parametre()
        {
        }

        [StorageInfo("CLE")]
        public string Cle
        {
            get { return _cle; }
            set
            {
                if (!object.Equals(value, _cle))
                {
                    // Changing the key changes the entry under which Favori.ParametresHashtable
                    // exposes the value.
                    _cle = value;
                    NotifyChange("Cle");
                }
            }
        }

        [StorageInfo("VALEUR")]
        public string Valeur
        {
            get { return _valeur; }
            set
            {
                if (!object.Equals(value, _valeur))
                {
                    _valeur = value;
                    NotifyChange("Valeur");
                }
            }
        }

        [StorageInfo("ID_FAVORI")]
        public Guid? IdFavori
        {
            get { return _idFavori; }
            set
            {
                if (!object.Equals(value, _idFavori))
                {
                    _idFavori = value;
                    NotifyChange("IdFavori");
                }
            }
        }

    }
}
