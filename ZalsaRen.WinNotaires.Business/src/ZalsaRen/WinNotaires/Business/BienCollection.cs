using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Ralbenex.Common.Data;
using Ralbenex.Common.Tools;
using Ralbenex.Common.Entity;
using Ralbenex.WinNotaires.AAE.Enumerations;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Business.EDD;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Contient les informations d'un bien de la table NTMPDESACT et NTMPPROACT.
    /// </summary>
    public class BienCollection : DatabaseCollection<Bien>
    {

        public static BienCollection GetDaNumSansFichesFilles()
        {
            // This uses the read-only stream option, whereas GetBiensSansFichesFilles applies the
            // same DA_NUMORI filter with unique-key reading.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, 
                                                CriteriaFetchOptions.ReadOnlyStream);

            // A DA_NUMORI value of zero marks a record with no parent, so only top-level records
            // are kept.
            criteria.AddFilter("DA_NUMORI", 0);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Récupére la liste des biens qui n'ont pas de fiches filles.
        /// </summary>
        /// <returns>La liste des biens sans fiches fille.</returns>
        /// <remarks>
        /// Méthode utilisée lors de la sélection d'un bien de vente. 
        /// </remarks>
        public static BienCollection GetBiensSansFichesFilles()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise,
                                                CriteriaFetchOptions.AssureUniqueKeyReading);

            criteria.AddFilter("DA_NUMORI", 0);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Récupére la liste des biens avec les filtres passés en parametres.
        /// </summary>
        /// <param name="criteria">Critère de recherche</param>
        /// <returns>La liste des biens correspondant aux critères criteria.</returns>
        /// <remarks>
        /// Méthode utilisée lors de la sélection d'un bien de vente.
        /// </remarks>
        public static BienCollection GetBiensWithCriteres(DatabaseCriteria criteria)
        {
            return GetBiens(criteria);
        }

        /// <summary>
        /// Retourne le bien correspondant à l'identifiant Tansim (TI_NUM)
        /// </summary>
        /// <param name="num">Numéro Transim.</param>
        /// <returns>Le biendepuis sa fiche Transime.</returns>
        public static Bien FindBienFromTransimId(decimal num)
        {
            DatabaseCriteria criteria = DatabaseCriteria.Default;
            criteria.AddFilter("DA_TRANSIM", num);
            BienCollection biensFound = GetBiens(criteria);
            // This returns a record only when exactly one matches. Zero matches, several matches
            // or a failed open all give null.
            return (biensFound != null && biensFound.Count == 1) ? biensFound[0] : null;
        }

        /// <summary>
        /// Recherche des biens en fonction des parametres.
        /// </summary>
        /// <param name="filtreNom">Filtre de recherche sur la nature du bien (si null ou "", le filtre n'est pas pris en compte).</param>
        /// <param name="biensSimples">true pour rechercher les biens simples.</param>
        /// <param name="copro">true pour rechercher les copropriétés.</param>
        /// <param name="filleCopro">true pour rechercher les fiches filles de copropriétés.</param>
        /// <returns>Une collection de biens correspondant au critère de recherche.</returns>
        public static BienCollection FindBiens(string filtreNom, bool biensSimples, bool copro, bool filleCopro)
        {
            return FindBiens(filtreNom, biensSimples, copro, filleCopro, -1);
        }

        /// <summary>
        /// Recherche des biens en fonction des parametres.
        /// </summary>
        /// <param name="filtreNom">Filtre de recherche sur la nature du bien (si null ou "", le filtre n'est pas pris en compte).</param>
        /// <param name="biensSimples">true pour rechercher les biens simples.</param>
        /// <param name="copro">true pour rechercher les copropriétés.</param>
        /// <param name="filleCopro">true pour rechercher les fiches filles de copropriétés.</param>
        /// <param name="maxFetchSize">Nombre de biens max a rétourner.</param>
        /// <returns>Une collection de biens correspondant au critère de recherche.</returns>
        public static BienCollection FindBiens(string filtreNom, bool biensSimples, bool copro, bool filleCopro, int maxFetchSize)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading);
            // The match is on DA_GENRE containing the text OR DA_VILLE starting with it, so a town
            // name alone is enough to find an item.
            if (!String.IsNullOrEmpty(filtreNom))
                criteria.AddFilter("DA_GENRE", filtreNom, CompareMode.Contains).AddOrFilter("DA_VILLE", filtreNom, CompareMode.StartsWith);
            // When both or neither of biensSimples and copro are true, no DA_SICOPRO filter is
            // added and both kinds are returned.
            if (biensSimples && !copro)
                criteria.AddFilter("DA_SICOPRO", false);
            else if (copro && !biensSimples)
                criteria.AddFilter("DA_SICOPRO", true);
            // Without filleCopro, only records with no parent (DA_NUMORI equal to zero) are kept.
            if (!filleCopro)
                criteria.AddFilter("DA_NUMORI", 0);
            // Child records alone are selected only when filleCopro is the only flag set. With
            // filleCopro and another flag together, no DA_NUMORI filter applies, so parents and
            // children both come back.
            if (filleCopro && !biensSimples && !copro)
                criteria.AddFilter("DA_NUMORI", 0, CompareMode.Different);
            // Zero or a negative value leaves the fetch size unlimited. The shorter overload
            // passes -1 for that reason.
            if (maxFetchSize > 0)
                criteria.MaximumFetchRows = maxFetchSize;

            // Ajout du filtre pour ne pas avoir de biens avec le service de Perval
            criteria.AddFilter("DA_TYPSRV", 0, CompareMode.Equal);

            return GetBiens(criteria);
        }

        /// <summary>
        /// Récupère l'ensemble des biens.
        /// </summary>
        /// <returns>La liste des biens.</returns>
        public static BienCollection GetBiens()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Récupère l'ensemble des biens avec fiche copropriété.
        /// </summary>
        /// <returns>La liste des biens avec fiche copropriété.</returns>
        public static BienCollection GetCoproprietes()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading);
            // This compares DA_SICOPRO with 0 using Different, whereas other methods filter it
            // with the boolean false. Both forms target the same column.
            criteria.AddFilter("DA_SICOPRO", 0, CompareMode.Different);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Retourne les fiches filles correspondante à la copropriété correspondant à l'acte.
        /// </summary>
        /// <param name="coproNum">Numéro de la copropriété mère.</param>
        /// <param name="act_num">Numéro de l'acte.</param>
        /// <returns>Une collection de Bien.</returns>
        public static BienCollection GetFichesFillesDeCoproFromActNum(decimal coproNum, decimal act_num)
        {
            // Only children of this co-ownership that belong to the given deed are returned.
            // Children that are themselves flagged as co-ownerships are excluded.
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading | CriteriaFetchOptions.ReadOnlyCursorStream);
            criteria.AddFilter("DA_NUMORI", coproNum);
            criteria.AddFilter("DA_SICOPRO", false);
            criteria.AddFilter("ACT_NUM", act_num);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Retourne les biens enfants deu bien copro specifié.
        /// </summary>
        /// <param name="coproNum">Numéro du bien copro mère.</param>
        /// <returns>La liste des biens enfants du bien mère demandé.</returns>
        public static BienCollection GetBiensEnfants(decimal coproNum)
        {
            return GetBiensEnfants(coproNum, false);
        }//GetBiensEnfants

        /// <summary>
        /// Retourne les biens enfants du bien copro specifié.
        /// </summary>
        /// <param name="coproNum">Numéro du bien copro mère.</param>
        /// <param name="bReadonly">Lecture seule du bien demandé</param>
        /// <returns>La liste des biens enfants du bien mère demandé.</returns>
        public static BienCollection GetBiensEnfants(decimal coproNum, bool bReadonly)
        {
            // The bReadonly flag decides the fetch options through CreateDefaultCriteria, instead
            // of the explicit options used elsewhere.
            DatabaseCriteria criteria = DatabaseCriteria.CreateDefaultCriteria(bReadonly);
            criteria.AddFilter("DA_NUMORI", coproNum);
            criteria.AddFilter("DA_SICOPRO", false);
            return GetBiens(criteria);
        }//GetBiensEnfants





        /// <summary>
        /// Récupère l'ensemble des biens concernant un dossier.
        /// </summary>
        /// <param name="dosnum">Numéro de dossier.</param>
        /// <returns>La liste des biens du dossier.</returns>
        /// <remarks>
        /// Cette méthode n'est utilisée que dans la sélection des biens.
        /// </remarks>
        public static BienCollection FromDossier(decimal dosnum)
        {
            return FromDossier(dosnum, null);
        }

        /// <summary>
        /// Retourne la liste des biens des actes du dossier.
        /// </summary>
        /// <param name="dosnum">Numéro de dossier.</param>
        /// <param name="exclusionList">Liste des biens à exclure.</param>
        /// <returns>La liste des biens du dossier.</returns>
        public static BienCollection FromDossier(decimal dosnum, System.Collections.ArrayList exclusionList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Performance, CriteriaFetchOptions.AssureUniqueKeyReading | CriteriaFetchOptions.ReadOnlyCursorStream);
            // A file number of zero or less adds no DOS_NUM filter, so every record of every file
            // is returned.
            if (dosnum > decimal.Zero)
                criteria.AddFilter("DOS_NUM", dosnum);
            // A null or empty exclusion list adds no filter, since a NotInList on an empty list is
            // never built.
            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter("DESAACT.DA_NUM", exclusionList, CompareMode.NotInList);
            // Keep this sort. FiltrerDoublons depends on rows of the same item being adjacent.
            criteria.Sort = "DESAACT.DA_NUM";
            return GetBiens(criteria);
        }


        /// <summary>
        /// Retourne la liste des biens des actes du dossier.
        /// </summary>
        /// <param name="dosnum">Numéro de dossier.</param>
        /// <param name="exclusionList">Liste des biens à exclure.</param>
        /// <returns>La liste des biens du dossier.</returns>
        public static IEnumerable<IPervalObject> GetPervalObjectsFromDossier(decimal dosnum, System.Collections.ArrayList exclusionList)
        {
            // The query is sorted on DESAACT.DA_NUM, so rows of the same item come out next to
            // each other and FiltrerDoublons can collapse them. If the sort is removed, duplicates
            // spread across the list will survive.
            var biens = FromDossier(dosnum, exclusionList).FiltrerDoublons();
            return (GetPervalObjects(biens.ToList(), exclusionList));
        }

        /// <summary>
        /// Retourne la liste des biens de l'acte.
        /// </summary>
        /// <param name="actnum">Numéro d'acte.</param>
        /// <param name="exclusionList">Liste des biens à exclure.</param>
        /// <returns>La liste des biens de l'acte.</returns>
        public static IEnumerable<IPervalObject> GetPervalObjectsFromActe(decimal actnum, System.Collections.ArrayList exclusionList)
        {
            // This relies on the same DESAACT.DA_NUM sort in FromActe, so that repeated rows of
            // one item are adjacent before duplicates are filtered.
            var biens = FromActe(actnum, exclusionList).FiltrerDoublons();
            return (GetPervalObjects(biens.ToList(), exclusionList));
        }

        /// <summary>
        /// The result is built lazily with yield, so nothing is enumerated until the caller
        /// iterates. Errors raised while reading lots or EDD records also surface only then, not
        /// when this method is called.
        /// </summary>
        private static IEnumerable<IPervalObject> GetPervalObjects(IEnumerable<Bien> biens, System.Collections.ArrayList exclusionList)
        {
            if (biens != null)
                foreach (var bien in biens)
                {
                    // A child record of a co-ownership contributes its lots instead of itself.
                    // This check comes before IsCopropriete, so a child record never reaches the
                    // co-ownership branch.
                    if (bien.IsFilleCopropriete)
                    {
                        foreach (Lot lot in bien.Lots)
                            yield return lot;
                    }
                    else
                    {
                        // A co-ownership contributes nothing unless it has at least one EDD
                        // record. Only active lots of type LotResultant are yielded from that
                        // record.
                        if (bien.IsCopropriete)
                        {
                            // Cas des coproproprietes resore on recupere les lotsresultant selectionnes
                            if (bien.Copropriete.EDDRcps != null && bien.Copropriete.EDDRcps.Any())
                            {
                                // Only the EDD record with the latest DateSignature is used. When
                                // several records share that date, OrderBy keeps their existing
                                // order, so the last of them in the list wins.
                                var edd = bien.Copropriete.EDDRcps.OrderBy(o => o.DateSignature).Last();
                                if (edd.LotsResultants != null)
                                    foreach (var lot in edd.LotsResultants.Where(o => o.IsActif && o.TypeLot == Common.TypeLot.LotResultant))
                                        yield return lot;
                            }
                        }
                        else
                            yield return bien;
                    }
                }
        }

        /// <summary>
        /// Filtre les doublons de biens.
        /// </summary>
        /// <returns></returns>
        public BienCollection FiltrerDoublons()
        {
            BienCollection biens = new BienCollection();
            decimal dernierId = decimal.Zero;
            foreach (Bien bien in this)
            {
                // The first item is dropped only when its Id equals zero, since the last seen Id
                // starts at zero.
                if (bien.Id != dernierId)
                    biens.Add(bien);
                // Updating after the test means each item is compared only with the one just
                // before it, so only consecutive duplicates are removed. Rows sharing an Id but
                // separated by another Id all stay. For example, Ids 3, 3, 5, 3 give 3, 5, 3.
                dernierId = bien.Id;
            }
            return biens;
        }

        /// <summary>
        /// Récupère les biens d'un dossier pris dans l'ordre des actes et des biens.
        /// </summary>
        /// <param name="dosnum">Numéro de dossier.</param>
        /// <returns>La liste des biens du dossier.</returns>
        public static BienCollection FromDossierSortByBien(decimal dosnum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading | CriteriaFetchOptions.ReadOnlyCursorStream);

            criteria.AddFilter("DOS_NUM", dosnum);
            criteria.Sort = "DESAACT.DA_NUM";
            return GetBiens(criteria);
        }

        /// <summary>
        /// Récupère les biens sur toutes les parties d'un acte donné.
        /// </summary>
        /// <param name="actnum">Numéro d'acte.</param>
        /// <returns>La liste des biens concernant l'acte.</returns>
        public static BienCollection FromActe(decimal actnum)
        {
            // string.Empty selects the overload taking a type code, and an empty code adds no
            // DA_CODE filter.
            return FromActe(actnum, string.Empty);
        }

        /// <summary>
        /// Récupère les biens d'un acte donné à partir de la nature de l'acte.
        /// </summary>
        /// <param name="actnum">Numéro d'acte.</param>
        /// <param name="code">Type d'acte.</param>
        /// <returns>La liste des biens concernant l'acte d'un type donné.</returns>
        public static BienCollection FromActe(decimal actnum, string code)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Performance, CriteriaFetchOptions.AssureKeyReading | CriteriaFetchOptions.ReadOnlyCursorStream);

            criteria.AddFilter("ACT_NUM", actnum);
            // A null or empty code leaves the deed type unfiltered.
            if (!string.IsNullOrEmpty(code))
                criteria.AddFilter("DES_ACT.DA_CODE", code);
            return GetBiens(criteria);
        }

        /// <summary>
        /// Retourne la liste des biens associés un acte donné.
        /// </summary>
        public static BienCollection FromActe(decimal actNum, System.Collections.ArrayList exclusionList)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.Optimise, CriteriaFetchOptions.AssureUniqueKeyReading | CriteriaFetchOptions.ReadOnlyCursorStream);
            // As with FromDossier, a deed number of zero or less drops the ACT_NUM filter and
            // returns records from all deeds.
            if (actNum > decimal.Zero)
                criteria.AddFilter("ACT_NUM", actNum);
            if (exclusionList != null && exclusionList.Count > 0)
                criteria.AddFilter("DESAACT.DA_NUM", exclusionList, CompareMode.NotInList);
            criteria.Sort = "DESAACT.DA_NUM";
            return GetBiens(criteria);
        }

        /// <summary>
        /// This returns null when Open fails, not an empty collection. Callers that chain a member
        /// call on the result need the open to succeed.
        /// </summary>
        private static BienCollection GetBiens(DatabaseCriteria criteria)
        {
            BienCollection biens = new BienCollection();
            if (!biens.Open(criteria))
                return null;
            return biens;
        }
    }
}
