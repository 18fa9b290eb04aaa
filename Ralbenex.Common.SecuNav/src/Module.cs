/*
 * Maps a row of secunav.MODULE, keyed by a string id, with its licence type and flags and with
 * lazily loaded screens, top-level navigation and perimeters. LoadInstance keeps modules in a
 * static dictionary guarded by a lock. When a SecuNav plug-in is present it builds a bare module
 * with a per-module licence instead of reading storage. VerifierLicence gets the module's licences
 * through ObtenirLicences, from the plug-in's licence strings or from storage, checks each one and
 * merges the results. It then caches the outcome for one day under a module/client key.
 * ClearCacheModules empties only the module cache.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using System.Collections;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Module logiciel (secunav.MODULE) : ses écrans, sa navigation, et la vérification de ses licences.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.MODULE", "ID_MODULE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Module : StoredObject<Module, string>
    {
        private string _nom;
        /// <summary>
        /// Defaults to ParModule, so a Module that never sets TypeLicence reads as a per-module
        /// licence.
        /// </summary>
        private byte _idTypeLicence = (byte)TypeLicenceEnum.ParModule;
        private bool _gereNbrePostes;
        private bool _gestionCredits;

        public Module()
        {
        }

        [StorageInfo("NOM")]
        public string Nom
        {
            get { return _nom; }
            set
            {
                if (!object.Equals(value, _nom))
                {
                    _nom = value;
                    NotifyChange("Nom");
                }
            }
        }

        [StorageInfo("ID_TYPE_LICENCE")]
        public byte IdTypeLicence
        {
            get { return _idTypeLicence; }
            set
            {
                if (!object.Equals(value, _idTypeLicence))
                {
                    _idTypeLicence = value;
                    NotifyChange("IdTypeLicence");
                }
            }
        }

        [StorageInfo("GERE_NBRE_POSTES")]
        public bool GereNbrePostes
        {
            get { return _gereNbrePostes; }
            set
            {
                if (!object.Equals(value, _gereNbrePostes))
                {
                    _gereNbrePostes = value;
                    NotifyChange("GereNbrePostes");
                }
            }
        }

        [StorageInfo("GESTION_CREDITS")]
        public bool GestionCredits
        {
            get { return _gestionCredits; }
            set
            {
                if (!object.Equals(value, _gestionCredits))
                {
                    _gestionCredits = value;
                    NotifyChange("GestionCredits");
                }
            }
        }

        /// <summary>
        /// Vérifications de licence par module et code client, gardées un jour.
        /// </summary>
        internal static Hashtable _cacheVerificationsLicences = new Hashtable();
        /// <summary>
        /// Shared by all callers; every access goes through lock(_cacheModules), and entries are
        /// removed only by ClearCacheModules.
        /// </summary>
        private static Dictionary<string, Module> _cacheModules = new Dictionary<string, Module>();

        [NonSerialized]
        private StoredObjectList<Ecran> _ecrans;
        [NonSerialized]
        private StoredObjectList<ElementNavigation> _elementsNavigation;
        [NonSerialized]
        private StoredObjectList<Perimetre> _perimetres;

        /// <summary>
        /// Périmètres du module.
        /// </summary>
        public StoredObjectList<Perimetre> Perimetres
        {
            get
            {
                if (_perimetres == null)
                    _perimetres = LoadCollection<Perimetre>();
                return _perimetres;
            }
        }

        public TypeLicenceEnum TypeLicence
        {
            // A plain cast: a stored byte with no matching TypeLicenceEnum member converts without
            // error.
            get { return (TypeLicenceEnum)IdTypeLicence; }
            set { IdTypeLicence = (byte)value; }
        }

        public StoredObjectList<Ecran> Ecrans
        {
            get
            {
                // Loaded once through Ecran.LoadCollectionPourModule and kept on the instance.
                if (_ecrans == null)
                    _ecrans = Ecran.LoadCollectionPourModule(this);
                return _ecrans;
            }
        }

        /// <summary>
        /// Eléments de navigation de premier niveau du module.
        /// </summary>
        public StoredObjectList<ElementNavigation> ElementsNavigation
        {
            get
            {
                // Only elements with no parent are loaded, ordered by ORDRE; deeper levels are
                // reached through each element.
                if (_elementsNavigation == null)
                    _elementsNavigation = LoadCollection<ElementNavigation>("ID_MODULE", "ID_ELEMENT_NAVIGATION_PARENT IS NULL", "ORDRE", null);
                return _elementsNavigation;
            }
            // Replaces the cached list without saving anything; assigning null makes the next read
            // reload from storage.
            set { _elementsNavigation = value; }
        }

        /// <summary>
        /// Premier élément de navigation du module (en profondeur) qui mène à l'écran donné, null sinon.
        /// </summary>
        public ElementNavigation ObtenirElementNavigation(Guid idEcran)
        {
            // Depth-first: each top-level element is tested, then its whole subtree, before the
            // next sibling. Example: if top-level A has child A1 leading to the screen and
            // top-level B also leads to it, A1 is returned.
            foreach (ElementNavigation elem in ElementsNavigation)
            {
                if (elem.IdEcranDestination == idEcran)
                    return elem;
                ElementNavigation elemNav = elem.ObtenirElementNavigation(idEcran);
                if (elemNav != null)
                    return elemNav;
            }
            return null;
        }

        public override string ToString()
        {
            // An empty or null Nom falls back to the module id.
            return String.IsNullOrEmpty(Nom) ? Id : Nom;
        }

        /// <summary>
        /// Charge le module (gardé en cache). Avec un plug-in SecuNav, les modules ne sont pas stockés :
        /// le module est construit avec une licence par module.
        /// </summary>
        public static Module LoadInstance(string idModule)
        {
            // A null id returns null before the lock is taken, since Dictionary keys cannot be
            // null.
            if (idModule == null)
                return null;
            // Lookup and load both run under the lock. Concurrent callers wait on one storage
            // read, but the same module is never loaded twice.
            lock (_cacheModules)
            {
                Module module;
                if (!_cacheModules.TryGetValue(idModule, out module))
                {
                    // With a plug-in nothing is read from storage: the module has only its Id and
                    // ParModule, and Nom and the flags keep their defaults.
                    if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                    {
                        module = new Module();
                        module.Id = idModule;
                        module.TypeLicence = TypeLicenceEnum.ParModule;
                    }
                    else
                        module = LoadInstanceFromId(idModule);
                    // A module that is not found is not cached, so a later call queries again.
                    if (module != null)
                        _cacheModules[idModule] = module;
                }
                return module;
            }
        }

        public static void ClearCacheModules()
        {
            lock (_cacheModules)
                _cacheModules.Clear();
        }

        public static VerificationLicence VerifierLicence(string idModule)
        {
            // A null client code means licences of every client are considered.
            return VerifierLicence(idModule, null);
        }

        /// <summary>
        /// Vérifie les licences du module (celles du code client donné s'il l'est) : la vérification d'une licence
        /// valide si l'une l'est, ses postes augmentés de ceux des autres licences valides ; sinon celle de la
        /// première licence refusée ; Absente sans licence, quel que soit le type de licence du module.
        /// </summary>
        public static VerificationLicence VerifierLicence(string idModule, string codeClient)
        {
            // Example: module M with no client gives the key "M/", and with client C it gives
            // "M/C"; the two results are cached separately.
            string cle = idModule + "/" + codeClient;
            VerificationLicence verif = (VerificationLicence)_cacheVerificationsLicences[cle];
            // A cached result is reused while it is less than one day old, counted from its
            // _dateCreation; older results are recomputed and replaced.
            if (verif != null && verif._dateCreation.AddDays(1) > DateTime.Now)
                return verif;

            Module module = LoadInstance(idModule);
            // An unknown module gives VerifEchouee, and this result is not cached.
            if (module == null)
                return new VerificationLicence(CodeVerificationLicence.VerifEchouee);
            verif = null;
            foreach (Licence licence in ObtenirLicences(idModule))
            {
                // With a client code, licences belonging to other clients are skipped.
                if (codeClient != null && licence.CodeClient != codeClient)
                    continue;
                VerificationLicence verifLicence = licence.Verifier(false, true, codeClient);
                // Example: a refused licence, then a valid one with 5 posts, then a valid one with
                // 3 posts give Valide with 8 posts. The date and level come from the 5-post
                // licence. The sum is capped at short.MaxValue.
                if (verifLicence.Code == CodeVerificationLicence.Valide)
                {
                    // The first valid licence builds the result and replaces any refusal recorded
                    // earlier; later valid ones only add their posts.
                    if (verif == null || verif.Code != CodeVerificationLicence.Valide)
                        verif = new VerificationLicence(CodeVerificationLicence.Valide, verifLicence.DateExpiration, module, verifLicence.Niveau, verifLicence.NbrePostes);
                    else
                        verif.NbrePostes = (short)Math.Min(short.MaxValue, verif.NbrePostes + verifLicence.NbrePostes);
                }
                else if (verif == null)
                    verif = verifLicence;
            }
            // No licence examined, for example none stored or none for this client, gives Absente
            // whatever the licence type.
            if (verif == null)
                verif = new VerificationLicence(CodeVerificationLicence.Absente, module);
            // Refusals and Absente are cached too, so a licence added later is seen only after a
            // day unless the entry is removed.
            _cacheVerificationsLicences[cle] = verif;
            return verif;
        }

        private static List<Licence> ObtenirLicences(string idModule)
        {
            List<Licence> licences = new List<Licence>();
            // With a plug-in, licences are parsed from its strings instead of being loaded from
            // storage.
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                string[] chaines = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirChainesLicence();
                // A null array from the plug-in leaves the list empty, which leads to Absente.
                if (chaines != null)
                    foreach (string chaine in chaines)
                    {
                        // Le plug-in ne garde que la chaîne : le module stocké est celui de la chaîne (comme EffectuerMiseAJour).
                        Licence licence = new Licence(chaine, false);
                        licence.IdModuleStocke = licence.CodeModuleLicence;
                        // Strings for other modules are parsed but dropped.
                        if (licence.CodeModuleLicence == idModule)
                            licences.Add(licence);
                    }
            }
            else
                licences.AddRange(Licence.LoadCollection("ID_MODULE = @idModule", null, new string[] { "@idModule" }, new object[] { idModule }));
            return licences;
        }
    }
}
