/*****************************************************************************/
/// @file AaseMentionManuscriteEtudeCollection.cs
/// 
/// Classe AaseMentionManuscriteEtudeCollection représentant
/// une collection d'enregistrements AaseMentionManuscriteEtude.
/// 
/*****************************************************************************/
using System.Linq;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Common.AaseMicen;

namespace ZalsaRen.WinNotaires.Business
{
	public class AaseMentionManuscriteEtudeCollection : DatabaseCollection<AaseMentionManuscriteEtude>
	{
		/*****************************************************************/
		/// @brief GetAaseMentionsManuscrites extrait les enregistrements
		/// des mentions manuscrites tout sous-produit AASE/MICEN.
		/// 
		/// @return AaseMentionManuscriteEtudeCollection une collection.
		/*****************************************************************/
		public static AaseMentionManuscriteEtudeCollection GetAaseMentionsManuscrites()
		{
			// Default options fetch all handwritten mentions without filtering.
			DatabaseCriteria criteria = new DatabaseCriteria(default(CriteriaOptimizeMode), default(CriteriaFetchOptions));
			return GetAaseMentionsManuscrites(criteria);
		}

		/*****************************************************************/
		/// @brief GetAaseMentionsManuscrites extrait les enregistrements des
		/// mentions manuscrites tout sous-produit AASE/MICEN en conformité avec des critères de recherche.
		/// 
		/// param criteria Critères de recherche.
		/// 
		/// return AaseMentionManuscriteEtudeCollection Une collection.
		/*****************************************************************/
		private static AaseMentionManuscriteEtudeCollection GetAaseMentionsManuscrites(DatabaseCriteria criteria)
		{
			AaseMentionManuscriteEtudeCollection collection = new AaseMentionManuscriteEtudeCollection();

			// Returns null when the open fails, so callers must test for null.
			if (!collection.Open(criteria))
				return null;
			return collection;
		}

		/// <summary>
		/// Next number is the highest number plus one, e.g. records 1, 3 and 4 give 5 (1 when there
		/// is none), so a gap is not reused. Returns 0 when the list cannot be read.
		/// </summary>
		public static int GetNextId()
		{
			AaseMentionManuscriteEtudeCollection list = AaseMentionManuscriteEtudeCollection.GetAaseMentionsManuscrites();
			if (list != null)
				return list.Count == 0 ? 1 : (int)list.Max(m => m.Numero) + 1;
			return 0;
		}
	}
}
