/*
 * Stores client codes, one of them flagged principal, either in the secunav.CODE_CLIENT table or,
 * when a SecuNav plugin is loaded, through that plugin. Every lookup and write first checks for
 * the plugin and otherwise falls back to the StoredObject base. Save always recomputes CodeVerif,
 * a SHA-384 digest over the id, the code and the principal flag. Verifier can then tell whether a
 * stored row was changed without going through Save.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using System.Security.Cryptography;
using System.Text;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Code client de l'étude (secunav.CODE_CLIENT) ; le code principal est celui des licences. CodeVerif scelle le code contre une modification en base.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.CODE_CLIENT", "ID_CODE_CLIENT", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class CodeClient : StoredObject<CodeClient, Guid>
    {
        private string _code;
        private byte[] _codeVerif;
        private bool _principal;

        public CodeClient()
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

        [StorageInfo("CODE_VERIF")]
        public byte[] CodeVerif
        {
            get { return _codeVerif; }
            set
            {
                // For a byte array object.Equals compares references, so assigning any new array
                // counts as a change even when it holds the same bytes.
                if (!object.Equals(value, _codeVerif))
                {
                    _codeVerif = value;
                    NotifyChange("CodeVerif");
                }
            }
        }

        [StorageInfo("PRINCIPAL")]
        public bool Principal
        {
            get { return _principal; }
            set
            {
                if (!object.Equals(value, _principal))
                {
                    _principal = value;
                    NotifyChange("Principal");
                }
            }
        }

        /// <summary>
        /// Paramètre "Secunav:IgnorerTableCodeClient" : le poste ne gère pas lui-même ses codes client.
        /// </summary>
        public static bool IgnorerTableCodeClient
        {
            get { return RalbenexConfManager.GetAppSetting("Secunav:IgnorerTableCodeClient") == "true"; }
        }

        /// <summary>
        /// Le code client principal (null s'il n'y en a pas).
        /// </summary>
        public static CodeClient CodePrincipal
        {
            get
            {
                // With the plugin, all codes are fetched and the first one flagged principal is
                // returned; the result is null if the plugin returns no array.
                if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                    return Trouver(c => c.Principal);
                return LoadInstanceFromCustomFilter("PRINCIPAL = 1");
            }
        }

        public static CodeClient LoadFromCode(string code)
        {
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                return Trouver(c => c.Code == code);
            return LoadInstanceFromCustomFilter("CODE = @code", new string[] { "@code" }, new object[] { code });
        }

        private static CodeClient Trouver(Predicate<CodeClient> critere)
        {
            CodeClient[] codes = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirCodesClients();
            return codes == null ? null : Array.Find(codes, critere);
        }

        /// <summary>
        /// Fait du code donné le code principal (créé s'il n'existe pas) ; l'ancien code principal cesse de l'être,
        /// ou est supprimé si supprimerAncien.
        /// </summary>
        public static void ChangerCodeClientPrincipal(string code, bool supprimerAncien)
        {
            CodeClient ancien = CodePrincipal;
            // When the current principal already has this code it is neither demoted nor deleted;
            // it is found again below and saved as principal.
            if (ancien != null && ancien.Code != code)
            {
                if (supprimerAncien)
                    ancien.Delete();
                else
                {
                    ancien.Principal = false;
                    ancien.Save();
                }
            }
            // The lookup runs after the old principal has been handled, so a new record is created
            // only when no row has this code.
            CodeClient nouveau = LoadFromCode(code);
            if (nouveau == null)
            {
                nouveau = new CodeClient();
                nouveau.Id = Guid.NewGuid();
                nouveau.Code = code;
            }
            nouveau.Principal = true;
            nouveau.Save();
        }

        /// <summary>
        /// Vrai si le code n'a pas été modifié depuis son enregistrement.
        /// </summary>
        public bool Verifier()
        {
            // Both sides are turned into Base64 so the two arrays are compared by content; a row
            // never saved through Save has no CodeVerif and fails.
            return CodeVerif != null && Convert.ToBase64String(CodeVerif) == Convert.ToBase64String(CrypterVerif());
        }

        internal byte[] CrypterVerif()
        {
            using (SHA384Managed sha = new SHA384Managed())
            {
                // Principal enters the hash as True or False, so changing the flag without saving
                // makes Verifier fail; the fixed suffix is appended after it.
                byte[] hash = sha.ComputeHash(new UTF8Encoding().GetBytes(Id + Code + Principal.ToString() + "<CODE_CLIENT_VERIF_SALT>"));
                // The 48-byte SHA-384 hash is stored behind a leading byte set to 1, giving 49
                // bytes in all.
                byte[] resultat = new byte[hash.Length + 1];
                resultat[0] = 1;
                hash.CopyTo(resultat, 1);
                return resultat;
            }
        }

        public override void Save()
        {
            // The digest is set before writing, so the stored CodeVerif matches the values stored
            // with it.
            CodeVerif = CrypterVerif();
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                Plugins.SecuNavPluginHelper.SecuNavPlugin.EnregistrerCodeClient(this);
            else
                base.Save();
        }

        public override void Delete()
        {
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                Plugins.SecuNavPluginHelper.SecuNavPlugin.SupprimerCodeClient(Id.ToString());
            else
                base.Delete();
        }

        public override string ToString()
        {
            return Code;
        }
    }
}
