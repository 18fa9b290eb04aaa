/*
 * Reads SAGES codes from the database as CodeSagesCollection objects and exposes ready-made
 * searches over them: all codes, a name filter, an exact label lookup, a code list and a single
 * code. Every search builds a DatabaseCriteria and passes it to GetCodeSages. GetCodeSages opens
 * the collection and, once the read succeeds, primes the SagesInfo cache. A failed read makes the
 * searches return null rather than an empty collection. SearchSagesAbsorbesFromCodeSagesActif
 * instead walks the SagesInfo links of an active code and gathers the codes linked to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Data;
using System.Collections.ObjectModel;
using Ralbenex.WinNotaires.Data.DatabaseItemObjects.Teleactes;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// classe d'accés a tale de la table SAGES
    /// </summary>
    public class CodeSagesCollection : DatabaseCollection<CodeSages>
    {
        /// <summary>
        /// Passes an empty name to SearchSages, so no name filter is added and every code comes
        /// back sorted by NOM. The result is null if the read fails.
        /// </summary>
        public static CodeSagesCollection GetRequisCompatibleCodeSages()
        {
            return SearchSages(string.Empty);
        }

        /// <summary>
        /// Same call as GetRequisCompatibleCodeSages: every code, sorted by NOM, and null when the
        /// read fails.
        /// </summary>
        public static CodeSagesCollection GetDepotCompatibleCodeSages()
        {
            return SearchSages(String.Empty);
        }

        /// <summary>
        /// Retourne tous les codes SAGES (tous type confondus) actifs
        /// </summary>
        public static ObservableCollection<CodeSages> GetAllSages()
        {
            // SearchSages returns null when the read fails. The ObservableCollection constructor
            // then throws ArgumentNullException instead of returning an empty list.
            CodeSagesCollection sc = SearchSages(string.Empty);
            return new ObservableCollection<CodeSages>(sc);
        }

        /// <summary>
        /// Retourne tous les codes SAGES (tous type confondus) actifs
        /// </summary>
        public static CodeSagesCollection GetAllSagesCodeSagesCollection()
        {
            return SearchSages(string.Empty);
        }

        /// <summary>
        /// Méthode de recherche des codes SAGES
        /// </summary>
        /// <param name="nom">nom utilisé dans la clause LIKE </param>
        public static CodeSagesCollection SearchSages(string nom)
        {
            // FastRead is the optimize mode used by every search here except GetCodeSagesFromCode.
            // A null or empty name adds no filter, so the whole table is returned sorted by NOM.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.FastRead);
            criteria.Sort = "NOM";
            if (!string.IsNullOrEmpty(nom))
            {
                criteria.AddFilter("NOM", nom, CompareMode.Like);
            }
            return GetCodeSages(criteria);
        }

        /// <summary>
        /// Recherche par libellé si on trouve exactement un code sages correspondant
        /// </summary>
        public static CodeSages SearchExactSagesFromLibelle(string nom)
        {
            // Stays null unless exactly one row matches. Zero matches and several matches are
            // handled the same way: the method moves on to the spacing retry, or returns null.
            CodeSages codeSages = null;
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.FastRead);
            criteria.Sort = "NOM";
            criteria.AddFilter("NOM", nom, CompareMode.Equal);
            CodeSagesCollection sages = GetCodeSages(criteria);
            if (sages != null && sages.Count == 1)
            {
                codeSages = sages[0];
            }
            else
            {
                // On vérifie s'il ne manque pas un espace entre le numéro et le reste
                try
                {
                    bool isNumber = false;
                    string nameSages = string.Empty;
                    string numeroSages = string.Empty;
                    // Letters before the first digit form the name, and every digit anywhere forms
                    // the number. Other characters after the first digit are dropped. For example,
                    // "PARIS3" gives "PARIS" and "3", and "PARIS3B" gives the same pair.
                    foreach (char c in nom)
                    {
                        if (Char.IsNumber(c))
                        {
                            isNumber = true;
                            numeroSages += c.ToString();
                        }
                        else
                        {
                            if (!isNumber)
                                nameSages += c.ToString();
                        }
                    }

                    criteria = new DatabaseCriteria(CriteriaOptimizeMode.FastRead);
                    criteria.Sort = "NOM";
                    // The retry looks for the trimmed name, one space, then the digits, so
                    // "PARIS3" is searched as "PARIS 3". It is still an exact match that must find
                    // a single row.
                    criteria.AddFilter("NOM", (nameSages.Trim() + " " + numeroSages.ToString().Trim()), CompareMode.Equal);
                    sages = GetCodeSages(criteria);
                    if (sages != null && sages.Count == 1)
                    {
                        codeSages = sages[0];
                    }
                }
                catch (Exception)
                {
                    ;
                }
            }
            return codeSages;
        }

        /// <summary>
        /// Méthode d'accès à la table des sages cachés
        /// </summary>
        public static CodeSagesCollection SearchSagesAbsorbesFromCodeSagesActif(string codeSages)
        {
            // Created only when the first linked code is found, so a caller gets null, not an
            // empty collection, when nothing is linked or the code is empty.
            CodeSagesCollection codeSagesCollection = null;
            if (!string.IsNullOrEmpty(codeSages))
            {
                CodeSages sagesActif = CodeSages.GetSagesMemeInactif(codeSages);
                // Only codes whose EtatSages value sorts below Inactif are walked. A missing or
                // inactive code returns null.
                if (sagesActif != null && sagesActif.EtatSages < ZalsaRen.WinNotaires.Common.WinNotaires.EtatSages.Inactif)
                {
                    SagesInfoCollection sagesMemeActif = SagesInfoCollection.SearchSagesInaActifFromActif(codeSages);
                    if (sagesMemeActif != null && sagesMemeActif.Count >= 1)
                    {
                        foreach (SagesInfo sagesInfo in sagesMemeActif)
                        {
                            if (!string.IsNullOrEmpty(sagesInfo.Code))
                            {
                                CodeSages sagesInactif = CodeSages.GetSagesMemeInactif(sagesInfo.Code);
                                if (sagesInactif != null)
                                {
                                    if (codeSagesCollection == null)
                                        codeSagesCollection = new CodeSagesCollection();
                                    codeSagesCollection.Add(sagesInactif);
                                }
                            }
                        } 
                    }
                }
            }
            return codeSagesCollection;
        }

        public static CodeSagesCollection GetSagesFromList(List<string> codeSages)
        {
            // A null list adds no CODE filter, so every code is returned sorted by NOM.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.FastRead);
            criteria.Sort = "NOM";
            if (codeSages != null)
                criteria.AddFilter("CODE", codeSages, CompareMode.In);

            return GetCodeSages(criteria);
        }

        public static CodeSagesCollection GetCodeSages(DatabaseCriteria criteria)
        {
            CodeSagesCollection sc = new CodeSagesCollection();
            // On success, every SagesInfo row is loaded into the cache first, then each returned
            // code's own entry is initialised. Callers get the collection with that cache already
            // populated. Open returning false yields null.
            if (sc.Open(criteria))
            {
                SagesInfoCollection sagesInfoColl = SagesInfoCollection.GetAllSagesInfo();
                foreach (SagesInfo i in sagesInfoColl)
                    SagesInfo.InitSagesInfoCache(i);

                foreach (CodeSages item in sc)
                    SagesInfo.InitSagesInfoCache(item.Code);

                return sc;
            }
            else
                return null;
        }

        public static CodeSages GetCodeSagesFromCode(string codeSages)
        {
            CodeSages codeSagesObject = null;
            // With a null or empty code no code is returned.
            if (string.IsNullOrEmpty(codeSages))
                return null;
            // A default criteria is used here, without FastRead and without sorting. When several
            // rows match, the first one in read order is returned.
            DatabaseCriteria c = new DatabaseCriteria();
            c.AddFilter("CODE", codeSages, CompareMode.Equal);
            CodeSagesCollection colletcion = GetCodeSages(c);
            if (colletcion != null && colletcion.Count > 0)
                codeSagesObject = colletcion.First();
            return codeSagesObject;
        }
    }

    public static class CodeSagesCollectionExtension
    {
        /// <summary>
        /// Copies the list into a new collection in the same order. A null list throws
        /// NullReferenceException in the foreach.
        /// </summary>
        public static CodeSagesCollection ToCodeSagesCollection(this List<CodeSages> codeSagesList)
        {
            CodeSagesCollection c = new CodeSagesCollection();
            foreach (CodeSages sages in codeSagesList)
                c.Add(sages);

            return c;
        }
    }
}
