using Ralbenex.Common.Data;
using System.Linq;

namespace ZalsaRen.WinNotaires.Business
{
	/// <summary>
	/// Collection d'entités <see cref="Mention"/>
	/// </summary>
	public class MentionsCollection : DatabaseCollection<Mention>
	{
		/// <summary>
		/// Ramener les mentions à partir du numéro de dossier
		/// </summary>
		/// <param name="dosnum">Le numéro de dossier</param>
		/// <returns>La collection de mentions demandée, ou null en cas d'erreur</returns>
		public static MentionsCollection FromDosNum(decimal dosnum)
		{
			// No fetch restriction here, so every mention row of the case is read.
			var crit = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForSpeed, default(CriteriaFetchOptions));
			// A zero or negative number adds no filter, so the query returns mentions of every
			// case.
			if (dosnum > 0)
				crit.AddFilter("DOS_NUM", dosnum);
			return GetMensions(crit);
		}

		/// <summary>
		/// Ramener la mention liée à l'inscription par les champs de la formalité initiale
		/// </summary>
		/// <param name="inscriptionAnnee">Le numéro d'année de l'inscription initiale</param>
		/// <param name="inscriptionRef">La lettre de référence de l'inscription initiale</param>
		/// <param name="inscriptionNumero">Le numéro de l'inscription initiale</param>
		/// <returns>La mention demandée, ou null en cas d'erreur</returns>
		public static Mention FromInscriptionInitiale(decimal inscriptionAnnee, string inscriptionRef, decimal inscriptionNumero)
		{
			var crit = new DatabaseCriteria(CriteriaOptimizeMode.OptimizeForSpeed, CriteriaFetchOptions.OnlyFirstLine);
			// All three fields of the initial registration must match; only the first row found is
			// returned.
			crit.AddFilter("INS_CANNEE", inscriptionAnnee);
			crit.AddFilter("INS_CREF", inscriptionRef);
			crit.AddFilter("INS_CNUM", inscriptionNumero);
			var mentions = GetMensions(crit);
			return mentions != null ? mentions.FirstOrDefault() : null;
		}

		private static MentionsCollection GetMensions(DatabaseCriteria criteria)
		{
			var coll = new MentionsCollection();
			// A failed Open gives null rather than an empty collection, so callers must check for
			// null.
			return coll.Open(criteria) ? coll : null;
		}
	}
}
