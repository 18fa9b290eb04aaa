using System.Data;
using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Loads NOTACLI link rows; every accessor returns null when the database open fails, so
    /// callers must test for null.
    /// </summary>
    public class NotacliCollection : DatabaseCollection<Notacli>
    {
        /// <summary>
        /// Get All Notaclis
        /// </summary>
        /// <returns>All Notaclis</returns>
        public static NotacliCollection GetNotaclis()
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            return GetNotaclis(criteria);
        }

        /// <summary>
        /// Get Notaclis from an act
        /// </summary>
        /// <param name="id">Numéro de l'acte</param>
        /// <returns>Notaclis</returns>
        public static NotacliCollection FromActNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", id);
            return GetNotaclis(criteria);
        }

        /// <summary>
        /// Get Notaclis from a Notaire 
        /// </summary>
        /// <param name="id">ID of Notaire</param>
        /// <returns>Notaclis</returns>
        public static NotacliCollection FromNotNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("NOT_NUM", id);
            return GetNotaclis(criteria);
        }


        /// <summary>
        /// Get Notaclis from  Num Client et Num Acte 
        /// </summary>
        /// <param name="id">ID of Client et ID of Acte</param>
        /// <returns>Notaclis</returns>
        public static NotacliCollection FromClientNumActNum(decimal clientNum, decimal acteNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            // Columns are qualified with the table name here, unlike the plain ACT_NUM filter
            // above.
            criteria.AddFilter("NOTACLI.CLI_NUM", clientNum);
            criteria.AddFilter("NOTACLI.ACT_NUM", acteNum);
            return GetNotaclis(criteria);
        }

        /// <summary>
        /// Get Notaclis from  Num Client et Num Notaire 
        /// </summary>
        /// <param name="id">ID of Client et ID of Notaire</param>
        /// <returns>Notaclis</returns>
        public static NotacliCollection FromClientNumNotNum(decimal clientNum, decimal notNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("NOTACLI.CLI_NUM", clientNum);
            criteria.AddFilter("NOTACLI.NOT_NUM", notNum);
            return GetNotaclis(criteria);
        }

        /// <summary>
        /// Retourne les Notaires à partir d'un DataTable
        /// </summary>
        /// <param name="criteria">CRITERES</param>
        /// <returns>Notaires</returns>
        private static NotacliCollection GetNotaclis(DatabaseCriteria criteria)
        {
            NotacliCollection list = new NotacliCollection();
            // Null, not an empty list, signals that the query could not be opened.
            if (!list.Open(criteria)) return null;
            return list;
        }

        /// <summary>
        /// Récupère un assitant à partir de clientNum et acteNum
        /// </summary>
        /// <param name="clientNum"></param>
        /// <param name="acteNum"></param>
        /// <returns></returns>
        public static Notacli FromClientActe(decimal clientNum, decimal acteNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("NOTACLI.CLI_NUM", clientNum);
            criteria.AddFilter("NOTACLI.ACT_NUM", acteNum);

            NotacliCollection link = GetNotaclis(criteria);
            // GetNotaclis can return null, in which case this call throws instead of returning
            // null.
            return link.FirstOrDefault();
        }

        /// <summary>
        /// Resets the signing notary on every link of the given deed, saving each row one by one.
        /// </summary>
        public static void SetSignatureLocale(decimal num)
		{
            NotacliCollection l = FromActNum(num);
            if (l != null && l.Any())
            {
                foreach (Notacli n in l)
                    n.SetSignatureLocale();
            }
		}
    }
}
