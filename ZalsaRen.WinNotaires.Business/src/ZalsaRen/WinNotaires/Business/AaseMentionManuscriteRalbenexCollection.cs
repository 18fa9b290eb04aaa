using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseMentionManuscriteRalbenexCollection : DatabaseCollection<AaseMentionManuscriteRalbenex>
    {
        public static AaseMentionManuscriteRalbenexCollection GetAaseMentionsManuscrites()
        {
            // No filter: the collection holds every standard handwritten mention.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.None, CriteriaFetchOptions.None);
            return GetAaseMentionsManuscrites(criteria);
        }

        private static AaseMentionManuscriteRalbenexCollection GetAaseMentionsManuscrites(DatabaseCriteria criteria)
        {
            AaseMentionManuscriteRalbenexCollection collec = new AaseMentionManuscriteRalbenexCollection();
            bool bOpened = collec.Open(criteria);
            if (!bOpened)
                return null;
            return collec;
        }
        /// <summary>
        /// Next id is the highest number plus one (1 for an empty table), so a gap left by a deleted
        /// row is not reused; 0 is returned when the table cannot be opened.
        /// </summary>
        public static int GetNextId()
        {
            AaseMentionManuscriteRalbenexCollection collec = AaseMentionManuscriteRalbenexCollection.GetAaseMentionsManuscrites();
            if (collec != null)
            {
                return collec.Count == 0 ? 1 : (int)collec.Max(m => m.Numero) + 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
