using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data.Alfi
{
    /// <summary>
    /// Classe de gestion de la table modeles d'actes
    /// </summary>
    public class AlfiModac : DatabaseItem
    {
        #region Propriétés
        private string _libelle;
        /// <summary>
        /// Le libellé de l'acte 
        /// </summary>
        public string Libelle { get { return _libelle; } }
        private string _code;
        /// <summary>
        /// Le code de l'acte 
        /// </summary>
        public string Code { get { return _code; } }
        #endregion 

        #region Fonctions de gestion en Base
        /// <summary>
        /// Constructeur
        /// </summary>
        protected AlfiModac() : base(WinnotDB.Connection) { }
        /// <summary>
        /// Ecriture des propriétés de l'objet
        /// </summary>
        /// <param name="fex"></param>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "libelle");
            DB_String(fex, "Libelle", ref _libelle, 6);
            DB_String(fex, "Code", ref _code, 250);
        }
        /// <summary>
        /// Clause From
        /// </summary>
        /// <param name="criteria"></param>
        protected override string DBTable(DatabaseCriteria criteria) { return "ALFI_MODAC"; }
        #endregion 

        #region Fonctions métier
        /// <summary>
        /// Obtient un acte selon son code 
        /// </summary>
        /// <param name="code">Le code de l'acte </param>
        /// <returns>une instance d'AlfiModac</returns>
        public static AlfiModac GetAlfiModac(string code)
        {
            DatabaseCriteria crit = new DatabaseCriteria();
            // The filter is on the CODE column, so the match depends on how codes are stored
            // there.
            crit.AddFilter("CODE", code);

            AlfiModac resultat = new AlfiModac();
            // Null means no row matched the code, so callers must check for null before use.
            if (resultat.Open(crit)) return resultat;
            return null;
        }
        
        #endregion 
    }
}
