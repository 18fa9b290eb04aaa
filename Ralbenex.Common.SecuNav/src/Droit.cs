/*
 * Maps a row of secunav.DROIT onto a stored object whose property setters call NotifyChange only
 * when the value really changes. It adds lazily loaded lists of who holds the right.
 * ChargerUtilisateurs fetches users with one stored-procedure call and fills both the
 * hors-périmètre list and the per-perimeter collection together, so the first read of either
 * Utilisateurs or UtilisateursPerimetre loads both. Groups come from a separate stored procedure
 * on the first read of Groupes. LoadFromCode looks a right up by module id and code.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Droit d'un module (secunav.DROIT), accordé à des utilisateurs et des groupes, globalement ou par périmètre.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.DROIT", "ID_DROIT", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class Droit : StoredObject<Droit, Guid>
    {
        private string _code;
        private string _libelle;
        private bool _toutLeMonde;
        private bool _surContenu;
        private bool _droitGlobal;
        /// <summary>
        /// Holds the module id as a string, the same kind of key that Module uses.
        /// </summary>
        private string _idModule;

        public Droit()
        {
        }

        [StorageInfo("CODE")]
        public string Code
        {
            get { return _code; }
            set
            {
                // object.Equals compares strings by value and accepts null on either side, so
                // assigning the same text again does not call NotifyChange; the other setters
                // follow the same pattern.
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

        [StorageInfo("TOUT_LE_MONDE")]
        public bool ToutLeMonde
        {
            get { return _toutLeMonde; }
            set
            {
                if (!object.Equals(value, _toutLeMonde))
                {
                    _toutLeMonde = value;
                    NotifyChange("ToutLeMonde");
                }
            }
        }

        [StorageInfo("SUR_CONTENU")]
        public bool SurContenu
        {
            get { return _surContenu; }
            set
            {
                if (!object.Equals(value, _surContenu))
                {
                    _surContenu = value;
                    NotifyChange("SurContenu");
                }
            }
        }

        [StorageInfo("DROIT_GLOBAL")]
        public bool DroitGlobal
        {
            get { return _droitGlobal; }
            set
            {
                if (!object.Equals(value, _droitGlobal))
                {
                    _droitGlobal = value;
                    NotifyChange("DroitGlobal");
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
        /// These caches are NonSerialized, so a deserialized Droit starts with null lists and
        /// reloads them from storage on first access.
        /// </summary>
        [NonSerialized]
        private StoredObjectList<Utilisateur> _utilisateurs;
        [NonSerialized]
        private PerimetreCollection<Utilisateur> _utilisateursPerimetre;
        [NonSerialized]
        private StoredObjectList<Groupe> _groupes;

        /// <summary>
        /// Utilisateurs ayant ce droit hors périmètre.
        /// </summary>
        public StoredObjectList<Utilisateur> Utilisateurs
        {
            get
            {
                // Both user collections are created together in ChargerUtilisateurs, so a null
                // _utilisateurs here means neither has been loaded yet.
                if (_utilisateurs == null)
                    ChargerUtilisateurs();
                return _utilisateurs;
            }
        }

        /// <summary>
        /// Utilisateurs ayant ce droit dans un périmètre, par code de périmètre.
        /// </summary>
        public PerimetreCollection<Utilisateur> UtilisateursPerimetre
        {
            get
            {
                // Reading this first also fills Utilisateurs, because the same single query serves
                // both.
                if (_utilisateursPerimetre == null)
                    ChargerUtilisateurs();
                return _utilisateursPerimetre;
            }
        }

        /// <summary>
        /// Groupes ayant ce droit.
        /// </summary>
        public StoredObjectList<Groupe> Groupes
        {
            get
            {
                // Uses this right's Id as @IdDroit; the list is cached on the instance after the
                // first read.
                if (_groupes == null)
                    _groupes = StoredObject<Groupe>.LoadCollection("secunav.S_GroupesPourDroit", true, new string[] { "@IdDroit" }, new object[] { this.Id }, string.Empty);
                return _groupes;
            }
        }

        /// <summary>
        /// Une seule requête donne les utilisateurs du droit : PERIMETRE.CODE vaut "GLOBAL" pour un droit hors périmètre,
        /// sinon le code du périmètre.
        /// </summary>
        private void ChargerUtilisateurs()
        {
            // The last argument asks for PERIMETRE.CODE, and the loop below reads that code back
            // from each user's InfosComplementaires.
            StoredObjectList<Utilisateur> utilisateurs = StoredObject<Utilisateur>.LoadCollection("secunav.S_UtilisateursPourDroit", true, new string[] { "@IdDroit" }, new object[] { this.Id }, "PERIMETRE.CODE");
            // Both collections are created before the null check. A null query result therefore
            // still leaves two empty, non-null collections, and the getters do not query again.
            _utilisateurs = new StoredObjectList<Utilisateur>();
            _utilisateursPerimetre = new PerimetreCollection<Utilisateur>();
            if (utilisateurs != null)
            {
                foreach (Utilisateur utilisateur in utilisateurs)
                {
                    // The as-cast gives null when the value is missing or is not a string, and
                    // that case is then treated as global.
                    string codePerimetre = utilisateur.InfosComplementaires as string;
                    // Example: a row with code GLOBAL, or with no code, goes to Utilisateurs. A
                    // row with code X goes to UtilisateursPerimetre["X"]. The literal has the same
                    // value as Perimetre.CodeGlobal.
                    if (String.IsNullOrEmpty(codePerimetre) || codePerimetre == "GLOBAL")
                        _utilisateurs.Add(utilisateur, false);
                    else
                        _utilisateursPerimetre[codePerimetre].Add(utilisateur, false);
                }
            }
        }

        /// <summary>
        /// Charge le droit de code donné dans le module donné (null s'il n'existe pas).
        /// </summary>
        public static Droit LoadFromCode(string codeModule, string codeDroit)
        {
            // codeModule is matched against ID_MODULE, so callers pass the module id, not its
            // name.
            return LoadInstanceFromCustomFilter("ID_MODULE = @idModule AND CODE = @code", new string[] { "@idModule", "@code" }, new object[] { codeModule, codeDroit });
        }

        public override string ToString()
        {
            // Falls back to Code only when Libelle is null; an empty Libelle is returned as it is.
            return Libelle ?? Code;
        }
    }
}
