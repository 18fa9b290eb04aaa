/*
 * Stores key/value data for a module in secunav.DONNEE, each row optionally tied to a user or a
 * group. The loaders all go through LoadDonneesFromCles, which builds a parameterised IN filter
 * over the keys, the module and one optional extra condition. Utilisateur and Groupe are loaded
 * lazily from their ids and are not serialized. ObtenirIdentifiantBaseSecunav reads or creates the
 * module-level row under key ID_BASE_SECUNAV of module SN, or asks the SecuNav plugin instead when
 * one is loaded.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Donnée (clé, valeur) d'un module, rattachée ou non à un utilisateur ou à un groupe (secunav.DONNEE).
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.DONNEE", "ID_DONNEE", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Donnee : StoredObject<Donnee, Guid>
    {
        private string _cle;
        private string _valeur;
        private bool _cryptee;
        private Guid? _idUtilisateur;
        private Guid? _idGroupe;
        private string _idModule;

        public Donnee()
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

        [StorageInfo("CRYPTEE")]
        public bool Cryptee
        {
            get { return _cryptee; }
            set
            {
                if (!object.Equals(value, _cryptee))
                {
                    _cryptee = value;
                    NotifyChange("Cryptee");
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
        /// Clé de la donnée qui identifie la base secunav (module SN).
        /// </summary>
        public const string CleIdentifiantBase = "ID_BASE_SECUNAV";

        /// <summary>
        /// The cached linked objects are not serialized; after deserialization they are reloaded
        /// from IdUtilisateur and IdGroupe on first access.
        /// </summary>
        [NonSerialized]
        private Utilisateur _utilisateur;
        [NonSerialized]
        private Groupe _groupe;

        /// <param name="genererIdentifiant">Donne tout de suite un nouvel identifiant à la donnée.</param>
        public Donnee(bool genererIdentifiant)
        {
            if (genererIdentifiant)
                Id = Guid.NewGuid();
        }

        [PropertyStorageInfo(false, "IdUtilisateur")]
        public Utilisateur Utilisateur
        {
            get
            {
                // Loads only when nothing is cached, an id is present and lazy loading is not
                // disabled; a null id keeps returning null.
                if (_utilisateur == null && IdUtilisateur != null && !DontLazyLoad)
                    _utilisateur = LoadLinkedInstanceFromId<Utilisateur, Guid>(IdUtilisateur.Value);
                return _utilisateur;
            }
            set
            {
                _utilisateur = value;
                // Setting the object keeps the id in step with it; assigning null clears both.
                IdUtilisateur = value == null ? (Guid?)null : value.Id;
            }
        }

        [PropertyStorageInfo(false, "IdGroupe")]
        public Groupe Groupe
        {
            get
            {
                if (_groupe == null && IdGroupe != null && !DontLazyLoad)
                    _groupe = LoadLinkedInstanceFromId<Groupe, Guid>(IdGroupe.Value);
                return _groupe;
            }
            set
            {
                _groupe = value;
                IdGroupe = value == null ? (Guid?)null : value.Id;
            }
        }

        public static StoredObjectList<Donnee> LoadDonneesUtilisateurFromCle(string cle, Guid idUtilisateur, string codeModule)
        {
            return LoadDonneesUtilisateurFromCles(new string[] { cle }, idUtilisateur, codeModule);
        }

        public static StoredObjectList<Donnee> LoadDonneesUtilisateurFromCles(string[] cles, Guid idUtilisateur, string codeModule)
        {
            return LoadDonneesFromCles(cles, codeModule, " AND ID_UTILISATEUR = @idUtilisateur", "@idUtilisateur", idUtilisateur);
        }

        public static StoredObjectList<Donnee> LoadDonneesGroupeFromCle(string cle, Guid idGroupe, string codeModule)
        {
            return LoadDonneesFromCles(new string[] { cle }, codeModule, " AND ID_GROUPE = @idGroupe", "@idGroupe", idGroupe);
        }

        /// <summary>
        /// Données du module seul (ni utilisateur ni groupe).
        /// </summary>
        public static StoredObjectList<Donnee> LoadDonneesModuleFromCle(string cle, string codeModule)
        {
            // IS NULL on both columns keeps out rows tied to a user or a group, so only
            // module-wide values come back.
            return LoadDonneesFromCles(new string[] { cle }, codeModule, " AND ID_UTILISATEUR IS NULL AND ID_GROUPE IS NULL", null, null);
        }

        /// <summary>
        /// Données des clés données du module, au filtre complémentaire donné (avec son paramètre s'il en a un) ;
        /// les clés et le module passent en paramètres.
        /// </summary>
        private static StoredObjectList<Donnee> LoadDonneesFromCles(string[] cles, string codeModule, string filtre, string nomParametre, object valeur)
        {
            List<string> noms = new List<string>();
            // The values start with the keys themselves, so their positions line up with @cle0,
            // @cle1 and so on.
            List<object> valeurs = new List<object>(cles);
            for (int i = 0; i < cles.Length; i++)
                noms.Add("@cle" + i);
            // For cles {"A", "B"} with the user filter this gives CLE IN (@cle0, @cle1) AND
            // ID_MODULE = @idModule AND ID_UTILISATEUR = @idUtilisateur, with the values A, B, the
            // module code and the user id in that order.
            string where = "CLE IN (" + String.Join(", ", noms.ToArray()) + ") AND ID_MODULE = @idModule" + filtre;
            noms.Add("@idModule");
            valeurs.Add(codeModule);
            // A null parameter name means the extra filter needs no value, as in the module-only
            // query.
            if (nomParametre != null)
            {
                noms.Add(nomParametre);
                valeurs.Add(valeur);
            }
            // Results come back ordered by key.
            return LoadCollection(where, "CLE", noms.ToArray(), valeurs.ToArray());
        }

        /// <summary>
        /// Identifiant de la base secunav, donné au service des licences ; créé à la première demande.
        /// </summary>
        public static Guid ObtenirIdentifiantBaseSecunav()
        {
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                return Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirIdentifiantBase();
            StoredObjectList<Donnee> donnees = LoadDonneesModuleFromCle(CleIdentifiantBase, "SN");
            Guid id;
            // Only the first row is read. If there is no row, or its value is not a valid Guid, a
            // new row with a fresh id is saved below.
            if (donnees != null && donnees.Count > 0 && Guid.TryParse(donnees[0].Valeur, out id))
                return id;
            Donnee donnee = new Donnee(true);
            donnee.IdModule = "SN";
            donnee.Cle = CleIdentifiantBase;
            donnee.Valeur = Guid.NewGuid().ToString();
            donnee.Save();
            // The returned Guid is parsed back from the saved value, so it is the one that was
            // just stored.
            return new Guid(donnee.Valeur);
        }
    }
}
