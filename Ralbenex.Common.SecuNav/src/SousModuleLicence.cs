/*
 * Links a licence to a module it opens, optionally at a level, and is stored with a Guid key. Only
 * the two parameterized constructors generate a new Id; the parameterless one leaves it to the
 * loader. The level object is loaded lazily from IdNiveau, while Module is loaded afresh on every
 * read.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Sous-module ouvert par une licence (secunav.SOUS_MODULE_LICENCE), à un niveau ou non.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.SOUS_MODULE_LICENCE", "ID_SOUS_MODULE_LICENCE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class SousModuleLicence : StoredObject<SousModuleLicence, Guid>
    {
        private Guid _idLicence;
        private string _idModule;
        private Guid? _idNiveau;

        public SousModuleLicence()
        {
        }

        [StorageInfo("ID_LICENCE")]
        public Guid IdLicence
        {
            get { return _idLicence; }
            set
            {
                if (!object.Equals(value, _idLicence))
                {
                    _idLicence = value;
                    NotifyChange("IdLicence");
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

        [StorageInfo("ID_NIVEAU")]
        public Guid? IdNiveau
        {
            get { return _idNiveau; }
            set
            {
                if (!object.Equals(value, _idNiveau))
                {
                    _idNiveau = value;
                    NotifyChange("IdNiveau");
                }
            }
        }

        /// <summary>
        /// Kept out of serialization, so a serialized copy carries only IdNiveau and reloads the
        /// level on first access.
        /// </summary>
        [NonSerialized]
        private Niveau _niveau;

        public SousModuleLicence(Guid idLicence, string idModule)
        {
            Id = Guid.NewGuid();
            IdLicence = idLicence;
            IdModule = idModule;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the Id is generated before the level is
        /// set.
        /// </summary>
        public SousModuleLicence(Guid idLicence, string idModule, Guid idNiveau)
            : this(idLicence, idModule)
        {
            IdNiveau = idNiveau;
        }

        public Module Module
        {
            get { return Module.LoadInstance(IdModule); }
        }

        [PropertyStorageInfo(false, "IdNiveau")]
        public Niveau Niveau
        {
            get
            {
                // Loads only when nothing is cached, an identifier exists and lazy loading is
                // allowed; otherwise it returns the cached value, or null.
                if (_niveau == null && IdNiveau != null && !DontLazyLoad)
                    _niveau = LoadLinkedInstanceFromId<Niveau, Guid>(IdNiveau.Value);
                return _niveau;
            }
            set
            {
                _niveau = value;
                // Keeps the stored identifier in step with the object: assigning null clears
                // IdNiveau, and assigning a level copies its Id.
                IdNiveau = value == null ? (Guid?)null : value.Id;
            }
        }
    }
}
