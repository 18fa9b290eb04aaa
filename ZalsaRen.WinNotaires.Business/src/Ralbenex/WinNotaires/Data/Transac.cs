using System;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business.DataAccess;
using Ralbenex.WinNotaires.Data;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Cette classe nous permet de tracker les modifications et les créations d'une fiche
    /// Elle contient les informations suivantes :
    ///     - Nom de la table
    ///     - Les clés primaires
    ///     - Le code du traitement
    ///     - La date du traitement
    ///     - Heure avec la seconde
    ///     - Utilisateur ayant fait le traitement
    ///     - Station Time ayant fait le traitement
    ///     - Type de traitement (M=Modification, C=Création)
    ///     - Titre de l'opération
    ///     - Le local de l'utilisateur
    ///     - Type de Transac (Pour le dispatching)
    /// </summary>
    public class Transac : DatabaseItem
    {
        private string _tr_fichier;
        private decimal _tr_numero;
        private decimal _tr_numero2;
        private decimal _tr_numero3;
        private string _tr_code;
        private DateTime _tr_date;
        private decimal _tr_seconde;
        private string _tr_init;
        private string _tr_type;
        private string _tr_titre;
        private decimal _tr_local;
        private string _tr_maj;

        /// <summary>
        /// The five key columns come first and together form the composite key; the lengths given
        /// to DB_String (8, 5, 1, 80) are the column widths.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "TR_FICHIER");
            DB_PrimaryKey(fex, "TR_NUMERO");
            DB_PrimaryKey(fex, "TR_NUMERO2");
            DB_PrimaryKey(fex, "TR_NUMERO3");
            DB_PrimaryKey(fex, "TR_CODE");
            // TR_FICHIER holds the table name in at most 8 characters.
            DB_String(fex, "TR_FICHIER", ref _tr_fichier,8,true);
            DB_Decimal(fex, "TR_NUMERO", ref _tr_numero);
            DB_Decimal(fex, "TR_NUMERO2", ref _tr_numero2);
            DB_Decimal(fex, "TR_NUMERO3", ref _tr_numero3);
            DB_String(fex, "TR_CODE", ref _tr_code,5,true);
            DB_DateTime(fex, "TR_DATE", ref _tr_date);
            // The time of day is stored apart from TR_DATE, as a number of seconds.
            DB_Decimal(fex, "TR_SECONDE", ref _tr_seconde);
            DB_String(fex, "TR_INIT", ref _tr_init,5,true);
            // Single character: "C" for a creation, "M" for a modification.
            DB_String(fex, "TR_TYPE", ref _tr_type,1,true);
            DB_String(fex, "TR_TITRE", ref _tr_titre,80,true);
            DB_Decimal(fex, "TR_LOCAL", ref _tr_local);
            // Single character; "1" means the row has already been sent.
            DB_String(fex, "TR_MAJ", ref _tr_maj, 1, true);
            
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TRANSAC";
        }

        /// <summary>
        /// Every Transac uses the shared main connection from WinnotDB, never the document or
        /// calendar databases.
        /// </summary>
        public Transac()
            : base(WinnotDB.Connection)
        {
        }

        #region static
        
        /// <summary>
        /// Looks up one row by its full composite key; returns null when there is no match or Open
        /// fails.
        /// </summary>
        public static Transac GetTransac(string table_name, decimal pk1, decimal pk2, decimal pk3, string code)
        {
            Transac t = new Transac();
            DatabaseCriteria critere = new DatabaseCriteria(CriteriaOptimizeMode.NoResult);
            critere.AddFilter("TR_FICHIER", table_name);
            critere.AddFilter("TR_NUMERO", pk1);
            critere.AddFilter("TR_NUMERO2", pk2);
            critere.AddFilter("TR_NUMERO3", pk3);
            critere.AddFilter("TR_CODE", code);

            if (t.Open(critere)) return t;
            return null;
        }

        /// <summary>
        /// /// Permet de récupèrer la dernière modification réalisé
        /// </summary>
        /// <param name="table_name"></param>
        /// <param name="pk1"></param>
        /// <param name="pk2"></param>
        /// <returns></returns>
        public static Transac GetLastModification(string table_name, decimal pk1, decimal pk2)
        {
            Transac t = new Transac();
            // TR_NUMERO3 and TR_CODE are not filtered, so several "M" rows can match. They are
            // sorted newest first, by date and then by the seconds of that day.
            DatabaseCriteria critere = new DatabaseCriteria(CriteriaOptimizeMode.NoResult);
            critere.AddFilter("TR_FICHIER", table_name);
            critere.AddFilter("TR_NUMERO", pk1);
            critere.AddFilter("TR_NUMERO2", pk2);
            critere.AddFilter("TR_TYPE", "M");
            critere.OrderBy("TR_DATE", System.ComponentModel.ListSortDirection.Descending).ThenBy("TR_SECONDE", System.ComponentModel.ListSortDirection.Descending);

            if (t.Open(critere)) return t;
            return null;
        }

        #endregion

        #region properties
        /// <summary>
        /// Nom de la table
        /// </summary>
        public string Trfichier
        {
            get
            {
                return _tr_fichier;
            }
            set
            {
                _tr_fichier = value;
            }
        }

        /// <summary>
        /// Numéro de partenaire
        /// </summary>
        public decimal Trnumero
        {
            get
            {
                return _tr_numero;
            }
            set
            {
                _tr_numero = value;
            }
        }

        /// <summary>
        /// Numero d'acte
        /// </summary>
        public decimal Trnumero2
        {
            get
            {
                return _tr_numero2;
            }
            set
            {
                _tr_numero2 = value;
            }
        }

        /// <summary>
        /// Non utilisé pour le moment
        /// </summary>
        public decimal Trnumero3
        {
            get
            {
                return _tr_numero3;
            }
            set
            {
                _tr_numero3 = value;
            }
        }

        /// <summary>
        /// Code du traitement
        /// </summary>
        public string Trcode
        {
            get
            {
                return _tr_code;
            }
            set
            {
                _tr_code = value;
            }
        }

        /// <summary>
        /// Date du traitement
        /// </summary>
        public DateTime Trdate
        {
            get
            {
                return _tr_date;
            }
            set
            {
                _tr_date = value;
            }
        }


        /// <summary>
        /// Seconde du traitement
        /// </summary>
        public decimal Trseconde
        {
            get
            {
                return _tr_seconde;
            }
            set
            {
                _tr_seconde = value;
            }
        }
        

        /// <summary>
        /// Station time permettant d'identifier le traitement
        /// </summary>
        public string Trinit
        {
            get
            {
                return _tr_init;
            }
            set
            {
                _tr_init = value;
            }
        }

        /// <summary>
        /// Type de traitement C (Création) M (Modification)
        /// </summary>
        public string Trtype
        {
            get
            {
                return _tr_type;
            }
            set
            {
                _tr_type = value;
            }
        }

        /// <summary>
        /// Titre de l'opération
        /// </summary>
        public string Trtitre
        {
            get
            {
                return _tr_titre;
            }
            set
            {
                _tr_titre = value;
            }
        }

        /// <summary>
        /// Local de l'utilisateur d'où provient l'appel
        /// </summary>
        public decimal Trlocal
        {
            get
            {
                return _tr_local;
            }
            set
            {
                _tr_local = value;
            }
        }

        /// <summary>
        /// Si c'est à 1 il a déjà été envoyé
        /// </summary>
        public string Trmaj
        {
            get
            {
                return _tr_maj;
            }
            set
            {
                _tr_maj = value;
            }
        }
       

        #endregion
    }
}
