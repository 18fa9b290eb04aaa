/*
 * Keeps personal codes only in encrypted form, in secunav.CODE_PERSONNEL or through the SecuNav
 * plugin when one is loaded. Code encrypts with the licence key on set and decrypts with it on
 * get. ObtenirCodePersonnelCommun returns the decrypted earliest code.
 */
using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using Ralbenex.Common.Text;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Code personnel de l'étude (secunav.CODE_PERSONNEL), gardé crypté ; il lie les licences à l'étude.
    /// </summary>
    [Serializable]
    [StorageInfo("secunav.CODE_PERSONNEL", "ID_CODE_PERSONNEL", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    public class CodePersonnel : StoredObject<CodePersonnel, Guid>
    {
        private string _codeCrypte;

        public CodePersonnel()
        {
        }

        [StorageInfo("CODE_CRYPTE")]
        public string CodeCrypte
        {
            get { return _codeCrypte; }
            set
            {
                if (!object.Equals(value, _codeCrypte))
                {
                    _codeCrypte = value;
                    NotifyChange("CodeCrypte");
                }
            }
        }

        public string Code
        {
            // Null passes through in both directions; only CodeCrypte is stored, so Code itself is
            // never persisted as plain text.
            get { return CodeCrypte == null ? null : CryptoUtil.DecrytpeSymetrique(CodeCrypte, Licence.CleCryptageValeur); }
            set { CodeCrypte = value == null ? null : CryptoUtil.CrypteSymetrique(value, Licence.CleCryptageValeur); }
        }

        /// <summary>
        /// Le code personnel commun de l'étude (le premier enregistré), null s'il n'y en a pas.
        /// </summary>
        public static string ObtenirCodePersonnelCommun()
        {
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
            {
                string[,] codes = Plugins.SecuNavPluginHelper.SecuNavPlugin.ObtenirCodesPersonnels();
                // The plugin answers with a two-column table; column 1 of the first row holds the
                // encrypted code, which is decrypted here the same way Code does it.
                if (codes == null || codes.GetLength(0) == 0 || codes[0, 1] == null)
                    return null;
                return CryptoUtil.DecrytpeSymetrique(codes[0, 1], Licence.CleCryptageValeur);
            }
            // Ordered by DATE_CREATION, so the first element is the earliest code.
            StoredObjectList<CodePersonnel> liste = LoadCollection(null, "DATE_CREATION");
            return liste == null || liste.Count == 0 ? null : liste[0].Code;
        }

        public override void Save()
        {
            // A new record gets its id here because the plugin path receives the id as a string
            // and needs a real one.
            if (Id == Guid.Empty)
                Id = Guid.NewGuid();
            if (Plugins.SecuNavPluginHelper.SecuNavPlugin != null)
                Plugins.SecuNavPluginHelper.SecuNavPlugin.AjouterCodePersonnel(Id.ToString(), CodeCrypte);
            else
                base.Save();
        }
    }
}
