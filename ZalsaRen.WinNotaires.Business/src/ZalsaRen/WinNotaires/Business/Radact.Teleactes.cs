/*
 * Adds the Télé@ctes columns of RADACT to the partial Radact class. DBExchangeTeleactes exchanges
 * them, and each property stores its field and raises a notification. Four static lookups find
 * releases by key, by deed or by type-1 reference. DBExchangeTeleactes is private, so only the
 * rest of Radact can include these columns in an exchange. The type-1 fields (year, letter,
 * number) and the type-2 fields (date, volume, number) sit side by side, and IsType1 tells which
 * set describes the released registration.
 */
using System;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// The Télé@ctes part of RADACT (048's release references): the registration released (type 1: year, letter,
    /// number; type 2: date, volume, number), the constituting deed, amounts and the filing it went with.
    /// </summary>
    public partial class Radact
    {
        private decimal _rad_typfor, _rad_mtinsc, _rad_mtpart, _rad_idtyga, _for_num;
        /// <summary>
        /// Start empty so that a new object, or one not yet exchanged, gives "" rather than null.
        /// </summary>
        private string _rad_maitre = string.Empty, _rad_lieu = string.Empty, _rad_t1an = string.Empty, _rad_t1let = string.Empty,
            _rad_t1num = string.Empty, _rad_t2vol = string.Empty, _rad_t2num = string.Empty;
        /// <summary>
        /// These dates stay at DateTime.MinValue until an exchange fills them.
        /// </summary>
        private DateTime _rad_datact, _rad_chdate, _rad_t2dat;
        private bool _rad_type1, _rad_partiel;

        private void DBExchangeTeleactes(FieldExchange fex)
        {
            // The string widths given below are 80 for the deed's notary and place, 4 for the
            // year, 2 for the letter, and 10 for the numbers and the volume.
            DB_Decimal(fex, "RAD_TYPFOR", ref _rad_typfor);
            DB_String(fex, "RAD_MAITRE", ref _rad_maitre, 80, true);
            DB_String(fex, "RAD_LIEU", ref _rad_lieu, 80, true);
            DB_DateTime(fex, "RAD_DATACT", ref _rad_datact);
            DB_DateTime(fex, "RAD_CHDATE", ref _rad_chdate);
            DB_Boolean(fex, "RAD_TYPE1", ref _rad_type1);
            DB_Decimal(fex, "RAD_MTINSC", ref _rad_mtinsc);
            DB_Boolean(fex, "RAD_PARTIEL", ref _rad_partiel);
            DB_Decimal(fex, "RAD_MTPART", ref _rad_mtpart);
            DB_Decimal(fex, "RAD_IDTYGA", ref _rad_idtyga);
            DB_String(fex, "RAD_T1AN", ref _rad_t1an, 4, true);
            DB_String(fex, "RAD_T1LET", ref _rad_t1let, 2, true);
            DB_String(fex, "RAD_T1NUM", ref _rad_t1num, 10, true);
            DB_DateTime(fex, "RAD_T2DAT", ref _rad_t2dat);
            DB_String(fex, "RAD_T2VOL", ref _rad_t2vol, 10, true);
            DB_String(fex, "RAD_T2NUM", ref _rad_t2num, 10, true);
            // FOR_NUM links the release to its FORMALIT filing.
            DB_Decimal(fex, "FOR_NUM", ref _for_num);
        }

        /// <summary>
        /// Numero has no field of its own: it reads and writes Num from the rest of the class and
        /// raises no notification here.
        /// </summary>
        public decimal Numero { get { return Num; } set { Num = value; } }
        public decimal TypeFormalite { get { return _rad_typfor; } set { _rad_typfor = value; NotifyPropertyChanged("TypeFormalite"); } }
        public string ActeMaitre { get { return _rad_maitre; } set { _rad_maitre = value; NotifyPropertyChanged("ActeMaitre"); } }
        public string ActeLieu { get { return _rad_lieu; } set { _rad_lieu = value; NotifyPropertyChanged("ActeLieu"); } }
        public DateTime ActeDate { get { return _rad_datact; } set { _rad_datact = value; NotifyPropertyChanged("ActeDate"); } }
        public DateTime ChDate { get { return _rad_chdate; } set { _rad_chdate = value; NotifyPropertyChanged("ChDate"); } }
        public bool IsType1 { get { return _rad_type1; } set { _rad_type1 = value; NotifyPropertyChanged("IsType1"); } }
        public decimal MontantInscription { get { return _rad_mtinsc; } set { _rad_mtinsc = value; NotifyPropertyChanged("MontantInscription"); } }
        public bool IsPartielle { get { return _rad_partiel; } set { _rad_partiel = value; NotifyPropertyChanged("IsPartielle"); } }
        public decimal MontantPartielle { get { return _rad_mtpart; } set { _rad_mtpart = value; NotifyPropertyChanged("MontantPartielle"); } }
        /// <summary>
        /// This property keeps the column's name as its own.
        /// </summary>
        public decimal RAD_IDTYGA { get { return _rad_idtyga; } set { _rad_idtyga = value; NotifyPropertyChanged("RAD_IDTYGA"); } }
        public string Type1Annee { get { return _rad_t1an; } set { _rad_t1an = value; NotifyPropertyChanged("Type1Annee"); } }
        public string Type1Lettre { get { return _rad_t1let; } set { _rad_t1let = value; NotifyPropertyChanged("Type1Lettre"); } }
        public string Type1Numero { get { return _rad_t1num; } set { _rad_t1num = value; NotifyPropertyChanged("Type1Numero"); } }
        public DateTime Type2Date { get { return _rad_t2dat; } set { _rad_t2dat = value; NotifyPropertyChanged("Type2Date"); } }
        public string Type2Volume { get { return _rad_t2vol; } set { _rad_t2vol = value; NotifyPropertyChanged("Type2Volume"); } }
        public string Type2Numero { get { return _rad_t2num; } set { _rad_t2num = value; NotifyPropertyChanged("Type2Numero"); } }
        /// <summary>The filing (FORMALIT) created for this release when the registry integrated it.</summary>
        public decimal ForNum { get { return _for_num; } set { _for_num = value; NotifyPropertyChanged("ForNum"); } }

        public static Radact GetRadact(decimal num)
        {
            Radact r = new Radact();
            // Returns null whenever Open reports false, for instance when no row has that number.
            return r.Open(num) ? r : null;
        }

        /// <summary>The first release reference of a deed, or null.</summary>
        public static Radact GetRadactFromActNum(decimal actNum)
        {
            RadactCollection coll = RadactCollection.FromActNum(actNum);
            // "First" is whatever order FromActNum returns; this method does no sorting. A null
            // collection and an empty one both give null.
            return coll != null && coll.Count > 0 ? coll[0] : null;
        }

        /// <summary>The number of registrations a deed releases.</summary>
        public static int RadactInitialeCountFromActNum(decimal actNum)
        {
            RadactCollection coll = RadactCollection.FromActNum(actNum);
            // A null collection and an empty one both count 0; for example, a deed with three
            // RADACT rows gives 3.
            return coll == null ? 0 : coll.Count;
        }

        /// <summary>The release whose type-1 registration reference is year/letter/number, or null.</summary>
        public static Radact GetRadactFromAnLetNum(string annee, string lettre, string numero)
        {
            RadactCollection coll = new RadactCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            // The three values go to the filters as given, with no trimming or padding.
            criteria.AddFilter("RAD_T1AN", annee);
            criteria.AddFilter("RAD_T1LET", lettre);
            criteria.AddFilter("RAD_T1NUM", numero);
            coll.Open(criteria);
            // If several rows match, the first one returned wins; if none match, the result is
            // null. Here coll is built locally, so it cannot be null.
            return coll.Count > 0 ? coll[0] : null;
        }
    }
}
