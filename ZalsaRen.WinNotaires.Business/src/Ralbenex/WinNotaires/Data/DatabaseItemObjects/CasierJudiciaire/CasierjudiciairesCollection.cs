/*
 * Builds database criteria for casier judiciaire rows and loads the matching rows through
 * GetCasierjudiciaires, which returns null when the query fails to open. The simple finders filter
 * by dossier, acte, automatic processing state or billing state. FromEtat builds the follow-up
 * query from one state and a FiltreSuivi, covering dates, user and the hide flag, and joins
 * DOSSIERS on the dossier number. With onlyCount set, the same query is fetched as a count
 * instead, and CountFromEtat reads the number from the single row it returns. SuiviFromEtat copies
 * the listed rows into a ViewableCollection of ISuivi for display.
 */
using System.Collections.Generic;
using Ralbenex.Common.Data;
using Ralbenex.Common.Tools.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using System.Linq;
using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
using ZalsaRen.WinNotaires.Business.Suivi;
using ZalsaRen.WinNotaires.Common.CasierJudiciaire;
using System;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.CasierJudiciaire
{
public class CasierjudiciairesCollection : Ralbenex.Common.Data.DatabaseCollection<Casierjudiciaire>
{
    /// <summary>
    /// Remonte les casiers judiciaires correspondant au filtre sur le dossier.
    /// </summary>
    /// <param name="dosnum">numéro du dossier</param>
    /// <returns>CasierjudiciairesCollection</returns>
    public static CasierjudiciairesCollection FromDossier(decimal dosnum)
    {
        DatabaseCriteria criteria = new DatabaseCriteria();
        // A dosnum of zero or less adds no filter and no sort, so every row is loaded.
        if (dosnum > 0)
        {

            criteria.AddFilter("DOS_NUM", dosnum);
            criteria.Sort = "DOS_NUM";
        }

        return GetCasierjudiciaires(criteria);
    }

    /// <summary>
    /// Remonte les casiers judiciaires correspondant au filtre sur l'acte.
    /// </summary>
    /// <param name="actnum">numéro de l'acte</param>
    /// <returns>CasierjudiciairesCollection</returns>
    public static CasierjudiciairesCollection FromActe(decimal actnum)
    {
        DatabaseCriteria criteria = new DatabaseCriteria();
        // As in FromDossier, an actnum of zero or less loads every row, unfiltered and unsorted.
        if (actnum > 0)
        {

            criteria.AddFilter("ACT_NUM", actnum);
            criteria.Sort = "ACT_NUM";
        }

        return GetCasierjudiciaires(criteria);
    }

    public static CasierjudiciairesCollection All()
    {
        DatabaseCriteria criteria = new DatabaseCriteria();
        criteria.Sort = "DOC_NUM";

        return GetCasierjudiciaires(criteria);
    }

    /// <summary>
    /// Selects rows flagged CAS_AUTO whose CAS_ETAT is one of the two listed values; the result is
    /// not sorted.
    /// </summary>
    public static CasierjudiciairesCollection GetCasierjudiciairesPourTraitementAutomatiqueSendNotificationEtatDemande()
    {
        var criteria = new DatabaseCriteria();
        criteria.AddFilter("CAS_AUTO", true);
        criteria.AddFilter("CAS_ETAT", new[] {110, 95}, CompareMode.In);

        return GetCasierjudiciaires(criteria);

    }
    /// <summary>
    /// Remonte les casiers judiciaires correspondant aux filtres passés en paramètres.
    /// </summary>
    /// <param name="criteria"></param>
    /// <returns>CasierjudiciairesCollection</returns>
    public static CasierjudiciairesCollection GetCasierjudiciaires(DatabaseCriteria criteria)
    {
        CasierjudiciairesCollection casierjudiciaires = new CasierjudiciairesCollection();

        // Returns null rather than an empty collection when Open fails, so callers must check for
        // null before using the result.
        if (!casierjudiciaires.Open(criteria))
            return null;
        else
            return casierjudiciaires;
    }

    #region Facturation

    public static List<ILicence> GetCasierjudiciairesAFacturer()
    {
        var criteria = new DatabaseCriteria();
        // Keeps rows with no licence date, a non-zero DOC_NUM and one of the four listed states.
        // OfType then keeps only the rows that implement ILicence.
        criteria.AddFilter("DATE_LIC", null, CompareMode.Equal);
        criteria.AddFilter("DOC_NUM", 0, CompareMode.Different);
        criteria.AddFilter("CAS_ETAT", new[] { 100, 110, 160, 170 }, CompareMode.In);
        return GetCasierjudiciaires(criteria).OfType<ILicence>().ToList();
    }
    #endregion

    #region Suivi formalisé
    public static ViewableCollection<ISuivi> SuiviFromEtat(
        EtatCasierJudiciaire etat,
        FiltreSuivi filtres)
    {
        var toReturn = new ViewableCollection<ISuivi>();
        // FromEtat may return null when the query fails; the list then stays empty.
        var casJudicaires = FromEtat(etat, filtres);
        for (int i = 0; casJudicaires != null && i < casJudicaires.Count; i++)
            toReturn.Add(casJudicaires[i]);
        return toReturn;
    }

    /// <summary>
    /// Delegates to CountFromEtat, so it returns 0 when the count query fails.
    /// </summary>
    public static decimal CountSuiviFromEtat(
        EtatCasierJudiciaire etat,
        FiltreSuivi filtres)
    {
        return CountFromEtat(etat, filtres);
    }

    /// <summary>
    /// Retourne les demandes de casiers en cours d'envoi
    /// </summary>
    /// <returns>Un tableau des casiers en cours d'envoi</returns>
    public static CasierjudiciairesCollection FromEtat(
        EtatCasierJudiciaire etat,
        FiltreSuivi filtres)
    {
        return FromEtat(etat, filtres, false);
    }

    /// <summary>
    /// Retourne les demandes de casiers en cours d'envoi
    /// </summary>
    /// <returns>Un tableau des casiers en cours d'envoi</returns>
    public static CasierjudiciairesCollection FromEtat(
        EtatCasierJudiciaire etat,
        FiltreSuivi filtres,
        bool onlyCount)
    {
        // The count fetch runs the same filters as the list fetch. The sort below is added only
        // for the list fetch.
        CriteriaFetchOptions fetchOption = CriteriaFetchOptions.ListTable;
        if (onlyCount)
            fetchOption = CriteriaFetchOptions.CountTable;

        DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.None, fetchOption);
        // N'est pas à l'état de préparation (CAS_ETAT 30 et DOC_NUM = 0).
        criteria.AddFilter("DOC_NUM", 0, CompareMode.Different);

        // A date filter counts as set only when it is neither null nor the default DateTime. These
        // two flags record whether any send date or EC receipt date was supplied, whichever state
        // is requested.
        bool dateFiltres = false;
        if (filtres.DateDebutEnvoi != null && filtres.DateDebutEnvoi != new DateTime())
        {
            dateFiltres = true;
        }
        if (filtres.DateFinEnvoi != null && filtres.DateFinEnvoi != new DateTime())
        {
            dateFiltres = true;
        }

        bool dateFiltresEC = false;
        if (filtres.DateReceptionECDebut != null && filtres.DateReceptionECDebut != new DateTime())
        {
            dateFiltresEC = true;
        }
        if (filtres.DateReceptionECFin != null && filtres.DateReceptionECFin != new DateTime())
        {
            dateFiltresEC = true;
        }

        // En cours d'envoi + envoyé ou historique.
        if (etat >= EtatCasierJudiciaire.EnvoyeGreffeOuPARedressement)
        {
            // Send-date bounds are applied only for states at or after
            // EnvoyeGreffeOuPARedressement, compared through the enum's underlying values. Both
            // bounds go on CAS_ENV, so a start date alone gives an open-ended range.
            if (filtres.DateDebutEnvoi != null && filtres.DateDebutEnvoi != new DateTime())
            {
                criteria.AddFilter("CAS_ENV", filtres.DateDebutEnvoi, CompareMode.Superior);
            }
            if (filtres.DateFinEnvoi != null && filtres.DateFinEnvoi != new DateTime())
            {
                criteria.AddFilter("CAS_ENV", filtres.DateFinEnvoi, CompareMode.Inferior);
            }
        }
        if (etat >= EtatCasierJudiciaire.EnvoyeGreffeOuPARedressement)
        {
            // The EC receipt bounds filter CAS_RETDT and follow the same state rule as the send
            // dates.
            if (filtres.DateReceptionECDebut != null && filtres.DateReceptionECDebut != new DateTime())
            {
                criteria.AddFilter("CAS_RETDT", filtres.DateReceptionECDebut, CompareMode.Superior);
            }
            if (filtres.DateReceptionECFin != null && filtres.DateReceptionECFin != new DateTime())
            {
                criteria.AddFilter("CAS_RETDT", filtres.DateReceptionECFin, CompareMode.Inferior);
            }
        }
        // For an earlier state the date bounds above are ignored. If any such date was supplied,
        // only rows with a non-zero CLI_NUM are kept instead.
        if (dateFiltres || dateFiltresEC)
            if (etat < EtatCasierJudiciaire.EnvoyeGreffeOuPARedressement)
                criteria.AddFilter("CLI_NUM", 0, CompareMode.NotEqual);

        // Critère sur l'état.
        criteria.AddFilter("CAS_ETAT", (decimal)etat);
        // Hidden rows are excluded only when Masquer is set and no send or receipt date was given.
        // Any date filter therefore also brings back hidden rows.
        if (filtres.Masquer)
            if (!dateFiltres && !dateFiltresEC)
                criteria.AddFilter("CAS_HIDE", false, CompareMode.Equal);
        // Critère sur le notaire.
        criteria.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = CASIERJ.DOS_NUM ";
        // The user filter is added to the join condition, so a dossier matches when the user is
        // any of DOS_NOT, DOS_CLE or DOS_SEC.
        if (!string.IsNullOrEmpty(filtres.Utilisateur))
        {
            // Doubling each apostrophe keeps a value such as O'Neil inside one quoted literal of
            // the join text.
            string utilisateur = filtres.Utilisateur.Replace("'", "''");
            criteria.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
        }

        // Critère sur la date.
        if (filtres.DateDebut != null && filtres.DateDebut != new DateTime())
        {
            // The end date is applied whether or not a start date is set. The start date only adds
            // a lower bound.
            criteria.AddFilter("CAS_CREAT", filtres.DateDebut, CompareMode.Superior);
            if (filtres.DateFin != null && filtres.DateFin != new DateTime())
                criteria.AddFilter("CAS_CREAT", filtres.DateFin, CompareMode.Inferior);
        }
        else if (filtres.DateFin != null && filtres.DateFin != new DateTime())
            criteria.AddFilter("CAS_CREAT", filtres.DateFin, CompareMode.Inferior);

        // Ordre de tri
        if (!onlyCount)
            criteria.Sort = "CAS_CREAT DESC";

        // Newest creations come first in list mode. In count mode the single count row is returned
        // as a collection.
        return GetCasierjudiciaires(criteria);
    }

    private static DateTime GetDateDelaiRenouvellement()
    {
        decimal delai = 22;
        return DateTime.Now.Subtract(TimeSpan.FromDays((double) delai));
    }


    /// <summary>
    /// Retourne le nombre de demandes de casiers en cours d'envoi
    /// </summary>
    /// <returns>Le nombre de l'état</returns>
    public static decimal CountFromEtat(
        EtatCasierJudiciaire etatCasierJudiciaire,
        FiltreSuivi filtres)
    {
        CasierjudiciairesCollection casierjudiciaires = 
            FromEtat(
                etatCasierJudiciaire, 
                filtres, 
                true);

        // A count query that opens returns one row whose Count holds the total. A failed query or
        // any other row count yields 0.
        if (casierjudiciaires != null && casierjudiciaires.Count == 1)
            return casierjudiciaires[0].Count;
        return 0;
    }
#endregion
}
}
