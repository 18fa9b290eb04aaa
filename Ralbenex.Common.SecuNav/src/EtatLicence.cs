/*
 * Maps a row of secunav.ETAT_LICENCE, keyed by a byte like EtatLicenceEnum, that holds only a
 * label whose setter calls NotifyChange when it changes.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Etat d'une licence (secunav.ETAT_LICENCE), voir EtatLicenceEnum.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.ETAT_LICENCE", "ID_ETAT_LICENCE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class EtatLicence : StoredObject<EtatLicence, byte>
    {
        private string _libelle;

        public EtatLicence()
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

        public override string ToString()
        {
            // There is no fallback here, so this returns null while Libelle is unset.
            return Libelle;
        }
    }
}
