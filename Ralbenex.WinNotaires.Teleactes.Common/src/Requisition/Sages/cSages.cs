/*
 * Plain internal data holder for one entry with a name, a code and two flags. Nothing here
 * serializes it or checks its values.
 */
using System;

namespace Ralbenex.WinNotaires.Teleactes.Common.Requisition.Sages
{
    class cSages
    {
        #region Variables Privees
        /// <summary>
        /// The strings start as null and both flags as false until set, and no setter validates or
        /// trims its input.
        /// </summary>
        private string _Nom;
        private string _Code;
        private Boolean _Teleacte;
        private Boolean _Requis;
        #endregion
        #region Constructeur

        public cSages()
        {
        }
        #endregion
        #region Getteur & Setteur
        public string Nom
        {
            get { return _Nom; }
            set { _Nom = value;}
        }
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public Boolean Teleacte
        {
            get { return _Teleacte; }
            set { _Teleacte = value; }
        }
        public Boolean Requis
        {
            get { return _Requis; }
            set { _Requis = value; }
        }
        #endregion
    }
}
