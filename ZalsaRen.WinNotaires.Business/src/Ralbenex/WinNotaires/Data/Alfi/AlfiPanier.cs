using System;
using ZalsaRen.Common.Extensions;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data.Alfi
{
    /// <summary>
    /// Classe de collection des paniers
    /// </summary>
    public class AlfiPaniersCollection : DatabaseCollection<AlfiPanier>
    {
        #region Construction
        /// <summary>
        /// Obtient tous les paniers 
        /// </summary>
        public static AlfiPaniersCollection GetAll()
        {
            // An empty criteria puts no filter on the query, so every row of ALFI_PAN is loaded.
            var crit = new DatabaseCriteria();
            return GetPaniers(crit);
        }

        /// <summary>
        /// Obtient tous les paniers du dossier
        /// </summary>
        public static AlfiPaniersCollection GetPaniersFromDosNum (decimal dosNum)
        {
            // Lazy fetch on a dossier filter. Null is returned when Open fails.
            var crit = new DatabaseCriteria(CriteriaOptimizeMode.Instance, CriteriaFetchOptions.Lazy);
            crit.AddFilter("dos_num", dosNum);
            return GetPaniers(crit);
        }

        /// <summary>
        /// Oobtient tous les paniers en fonction des critères de sélection
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private static AlfiPaniersCollection GetPaniers(DatabaseCriteria criteria)
        {
            var resultat = new AlfiPaniersCollection();
            if (resultat.Open(criteria))
                return resultat;
            return null;
        }
     
		#endregion 
    }

    /// <summary>
    /// Classe de gestion de la table PAN
    /// </summary>
    public class AlfiPanier : DatabaseItem
    {
        #region Propriétés
        /// <summary>
        /// Starts at 0. Save only asks for a new ID when Numero is 0 or less.
        /// </summary>
        private decimal _num = 0;
        /// <summary>
        /// le numéro du panier
        /// </summary>
        public decimal Numero
        {
            get { return _num; }
            set
            {
                if (_num != value)
                {
                    _num = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

		private decimal _dosNum;

        /// <summary>
        /// le numéro du dossier 
        /// </summary>
        public decimal DosNum 
        {
            get { return _dosNum; }
            set
            {
                if (_dosNum != value)
                {
                    _dosNum = value;
                    NotifyPropertyChanged("DosNum");
                }
            }
        }

		private decimal _docNum;

        /// <summary>
        /// le numéro de document
        /// </summary>
        public decimal DocNum 
        {
            get { return _docNum; }
            set
            {
                if (_docNum != value)
                {
                    _docNum = value;
                    NotifyPropertyChanged("DocNum");
                }
            }
        }
        
        /// <summary>
        /// The date is kept in two forms. _datcreastr holds the DateTime through ToStringForFox,
        /// and the getter prefers it whenever it is not empty.
        /// </summary>
        private DateTime _dat_crea;
        private string _datcreastr;

        /// <summary>
        /// La date de création du panier. L'ensemble getter/setter permet de gérer la sauvegarde indépendemment du format curculant
        /// dans l'application à cet instant. Utilisé par la télétransmission.
        /// </summary>
        public DateTime DateCreation
        {
            get
            {
                // The string form wins, so the date read back does not depend on the format in use
                // when the value was loaded.
                if (!string.IsNullOrEmpty(_datcreastr))
                    return _datcreastr.ToDateTime();
                else
                    return _dat_crea;
            }
            set
            {
                string sFormated = value.ToStringForFox();

                // Both fields change only when the formatted text differs. Setting a value that
                // formats to the same text leaves _dat_crea as it was.
                if (sFormated != _datcreastr)
                {
                    _datcreastr = sFormated;
                    _dat_crea = value;
                }
            }
        }

        public string DateCreationString
        {
            get
            {
                return _datcreastr;
            }
            set
            {
                // Only the string is set here, and no change notification is sent. DateCreation
                // will still parse this string when it is read.
                if (_datcreastr != value)
                {
                    _datcreastr = value;
                }
            }
        }

        #endregion 

        #region Fonctions de gestion en Base
        /// <summary>
        /// Constructeur
        /// </summary>
        public AlfiPanier():base(WinnotDB.Connection) {}
        /// <summary>
        /// Ecriture des propriétés de l'objet
        /// </summary>
        /// <param name="fex"></param>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "NUM");
            DB_Decimal(fex, "NUM", ref _num);
            DB_Decimal(fex, "DOS_NUM", ref _dosNum);
            DB_Decimal(fex, "DOC_NUM", ref _docNum);
            DB_DateTime(fex, "DAT_CREA", ref _dat_crea);
            // Both columns are exchanged, and the string column is the one DateCreation reads
            // first.
            DB_String(fex, "DATCREASTR", ref _datcreastr);
        }
        /// <summary>
        /// Clause From
        /// </summary>
        /// <param name="criteria"></param>
        protected override string DBTable(DatabaseCriteria criteria) { return "ALFI_PAN"; }
 
        /// <summary>
        /// Sauvegarde l'objet Panier
        /// </summary>
        public override bool Save()
        {
            // Only new rows with Numero at 0 or less are given an ID from GetID. A new row left at
            // its default of 0 is given one.
            if (IsNew() && Numero <= 0) Numero = (decimal)WinnotTools.GetID(WinnotTools.NomObjet.AlfiPanier);
            // Saving stops and returns false when no usable number was obtained.
            if (Numero == 0) return false;
            return base.Save();
        }
        #endregion 

        #region Fonctions métier
        /// <summary>
        /// Obtient un panier selon son numéro 
        /// </summary>
        /// <param name="num">le numéro de panier</param>
        /// <returns>une instance de panier</returns>
        public static AlfiPanier GetPanier(decimal num)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.Instance, CriteriaFetchOptions.Lazy);
            // Filters on the Num column, the same column used as the primary key in DBExchange.
            crit.AddFilter("Num", num);

            AlfiPanier resultat = new AlfiPanier();
            if (resultat.Open(crit)) return resultat;
            return null;
        }

        /// <summary>
        /// Obtient un panier selon son numéro de panier.
        /// </summary>
        /// <param name="panNum">le numéro de panier</param>
        /// <returns>une instance de panier</returns>
        public static AlfiPanier GetPanierFromNumeroPanier(decimal panNum)
        {
            var crit = new DatabaseCriteria(CriteriaOptimizeMode.Instance, CriteriaFetchOptions.Lazy);
            // This looks up the Pan_num column, which DBExchange does not exchange.
            crit.AddFilter("Pan_num", panNum);

            var resultat = new AlfiPanier();
            if (resultat.Open(crit)) return resultat;
            return null;
        }

        /// <summary>
        /// Obtient un panier selon son numéro de document.
        /// </summary>
        /// <param name="docNum">le document du panier</param>
        /// <returns>une instance de panier</returns>
        public static AlfiPanier GetPanierFromNumeroDocument(decimal docNum)
        {
            // A plain criteria without the Lazy option. Only the first matching row is loaded,
            // even if several baskets share the document.
            var crit = new DatabaseCriteria();
            crit.AddFilter("DOC_NUM", docNum);

            var resultat = new AlfiPanier();
            if (resultat.Open(crit)) return resultat;
            return null;
        }

		#endregion
    }
}
