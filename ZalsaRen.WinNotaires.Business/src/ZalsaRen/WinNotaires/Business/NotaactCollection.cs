using System;
using System.Collections;
using System.Data;
using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Loads NOTAACT rows; the accessors return null both for rejected arguments and when the
    /// database open fails.
    /// </summary>
    public class NotaactCollection : DatabaseCollection<Notaact>
    {
        /// <summary>
        /// Get AaeNotaactNotaires from an AaeActe
        /// </summary>
        /// <param name="id">ID of Acte</param>
        /// <returns>AaeNotaactNotaires</returns>
        public static NotaactCollection FromActNum(decimal id)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", id);
            return GetNotaacts(criteria);
        }

        /// <summary> 
        /// Get Notaacts from a Notaire 
        /// </summary>
        /// <param name="id">ID of Notaire</param>
        /// <returns>AaeNotaactNotaires</returns>
        public static NotaactCollection FromNotNum(string notNum, decimal actNum)
        {
            // An empty notary number or a zero deed number returns null without querying.
            if (String.IsNullOrEmpty(notNum) || actNum == decimal.Zero) return null;

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("NOTAACT.NOT_NUM", notNum);
            criteria.AddFilter("ACT_NUM", actNum);
            return GetNotaacts(criteria);
        }

        /// <summary> 
        /// Get Notaacts from a CRPCEN 
        /// </summary>
        /// <param name="id">CRPCEN of Notaire</param>
        /// <returns>Notaacts</returns>
        public static NotaactCollection FromCrpcenActNum(string crpcen, decimal actNum)
        {
            // Same guard: an empty CRPCEN or a zero deed number returns null rather than an empty
            // collection.
            if (String.IsNullOrEmpty(crpcen) || actNum == decimal.Zero)
            {
                return null;
            }

            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CRPCEN", crpcen);
            criteria.AddFilter("ACT_NUM", actNum);
            return GetNotaacts(criteria);
        }

        public static Notaact FromNotacli(Notacli notacli)
        {
            if (notacli == null) return null;

            DatabaseCriteria criteria = new DatabaseCriteria();
            // Matched on the deed and notary of the link, with the first row taken when several
            // match.
            criteria.AddFilter("NOTAACT.ACT_NUM", notacli.ActNum);
            criteria.AddFilter("NOTAACT.NOT_NUM", notacli.NotNum);
            // If the open fails GetNotaacts returns null, and so does this method.
            NotaactCollection notaacts = GetNotaacts(criteria);
            return notaacts == null ? null : notaacts.FirstOrDefault();
        }

        /// <summary>
        /// Get AaeNotaactNotaires from an AaeActe
        /// </summary>
        /// <param name="id">ID of Acte/// <param name="exclusionList">Liste des not_num à exclure</param>/// </param>
        /// <returns>AaeNotaactNotaires</returns>
        public static NotaactCollection FromActNum(decimal id, ArrayList exclusionList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", id);
            // An empty or null exclusion list applies no exclusion, so every notary of the deed is
            // returned.
            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter("NOTAACT.NOT_NUM", exclusionList, CompareMode.NOT_IN);
            return GetNotaacts(criteria);
        }

        /// <summary>
        /// Retourne les Notaires à partir d'un DataTable
        /// </summary>
        /// <param name="criteria">CRITERES</param>
        /// <returns>AaeNotaactNotaires</returns>
        private static NotaactCollection GetNotaacts(DatabaseCriteria criteria)
        {
            NotaactCollection list = new NotaactCollection();
            if (!list.Open(criteria)) return null;
            return list;
        }       

        /// <summary>
        /// Resets the signature on each notary row of the deed; a failed open or no rows does
        /// nothing.
        /// </summary>
        public static void SetSignatureLocale(decimal num)
        {
            NotaactCollection l = FromActNum(num);
            if (l != null && l.Any())
            {
                foreach (Notaact n in l)
                    n.SetSignatureLocale();
            }
        }
    }
}
