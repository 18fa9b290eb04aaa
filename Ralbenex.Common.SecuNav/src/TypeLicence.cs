/*
 * Persistent licence-type record keyed by a byte and mapped by its StorageInfo attribute to a
 * table with creation and modification date columns. Setting the label reports the change through
 * NotifyChange, and ToString shows the label. The rights and modules lists are loaded from storage
 * through LoadCollection on first read and then cached.
 */
using System;
using Ralbenex.Common.Data;
namespace Ralbenex.Common.SecuNav
{
    [StorageInfo("secunav.TYPE_LICENCE", "ID_TYPE_LICENCE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    [Serializable()]
    public class TypeLicence : StoredObject<TypeLicence, byte>
    {
        private string _libelle;
        private StoredObjectList<Droit> _droits;
        private StoredObjectList<Module> _modules;
        public TypeLicence() : base() {}

        [StorageInfo("LIBELLE")]
        public string Libelle
        {
            get { return _libelle; }
            set { this._libelle = value; this.NotifyChange("Libelle"); }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<Droit> Droits
        {
            get
            {
                if (_droits == null)
                {
                    // This loads only while the field is still null. A list assigned through the
                    // setter is kept as it is and never reloaded, and Modules follows the same
                    // rule.
                    _droits = LoadCollection<Droit>();
                }
                return _droits;
            }
            set { _droits = value; }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<Module> Modules
        {
            get
            {
                if (this._modules == null)
                {
                    this._modules = this.LoadCollection<Module>();
                }
                return this._modules;
            }
            set { this._modules = value; }
        }

        public override string ToString() { return this.Libelle; }
    }
}
