/*****************************************************************************/
/// @file AaseMentionManuscriteEtudeCollection.cs
/// 
/// Classe AaseMentionManuscriteEtudeCollection représentant
/// une collection d'enregistrements AaseMentionManuscriteEtude.
/// 
/*****************************************************************************/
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
		/// Next number is the record count plus one, e.g. 4 records give 5; it can repeat an
		/// existing number if numbers have gaps. Returns 0 when the list cannot be read.
		/// </summary>
		public static int GetNextId()
		{
			AaseMentionManuscriteEtudeCollection list = AaseMentionManuscriteEtudeCollection.GetAaseMentionsManuscrites();
			if (list != null)
				return list.Count + 1;
			return 0;
		}
	}
}
