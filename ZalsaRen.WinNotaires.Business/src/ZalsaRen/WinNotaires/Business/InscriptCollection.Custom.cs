namespace ZalsaRen.WinNotaires.Business
{
    using System;
    using ZalsaRen.Common;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects;
    using ZalsaRen.WinNotaires.Business.DatabaseItemObjects.Interface;
    using ZalsaRen.WinNotaires.Business.Suivi;
    using static ZalsaRen.WinNotaires.Common.Constantes;
    using ZalsaRen.WinNotaires.Common.Teleactes;
    using Ralbenex.Common.Data;
    using Ralbenex.WinNotaires.Data;

    /// <summary>
    /// Static query helpers over registrations. Every query that passes a TypeInscript also filters
    /// on INS_TYPE.
    /// </summary>
    public class InscriptCollection : DatabaseCollection<Inscript>
    {
        #region Suivi

        /// <summary>
        /// Renvoi une liste de SI dont l'état correspond à EtatSI spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static ViewableCollection<ISuivi> SuiviFromEtat(EtatInscription etat, TypeInscript typeInscript, FiltreSuivi filtres)
        {
            ViewableCollection<ISuivi> suivis = new ViewableCollection<ISuivi>();

            // FromEtat can return null when Open fails, and an empty list is then returned.
            InscriptCollection insilist = InscriptCollection.FromEtat(etat, typeInscript, filtres);

            for (int i = 0; insilist != null && i < insilist.Count; i++)
            {
                suivis.Add(insilist[i]);
            }

            return suivis;
        }

        /// <summary>
        /// Renvoi le nombre de SI dont l'état correspond à EtatSI spécifié
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="filtres"></param>
        /// <returns></returns>
        public static decimal CountSuiviFromEtat(EtatInscription etat, TypeInscript typeInscript, FiltreSuivi filtres)
        {
            return CountFromEtat(etat, typeInscript, filtres);
        }

        /// <summary>
        /// Retourne la collection des inscriptions 
        /// </summary>
        /// <returns>InscriptCollection</returns>
        public static InscriptCollection FromEtat(EtatInscription etatInscript, TypeInscript typeInscript, FiltreSuivi filtres)
        {
            return InscriptCollection.FromEtat(etatInscript, typeInscript, filtres, false);
        }

        /// <summary>
        /// Retourne la collection des inscriptions 
        /// </summary>
        /// <returns>InscriptCollection</returns>
        public static InscriptCollection FromEtat(EtatInscription etatInscript, TypeInscript typeInscript, FiltreSuivi filtres, bool onlyCount)
        {
            // The list option and the count option go through the same filters, so the count
            // always matches the list.
            CriteriaFetchOptions opt = CriteriaFetchOptions.UseListWithAllMessage;
            if (onlyCount)
                opt = CriteriaFetchOptions.UseCountWithAllMessage;

            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, opt);
            // The enum is cast to decimal because the state column is compared as a number.
            critbase.AddFilter("INS_ETAT", (decimal)etatInscript);

            // When Masquer is set, only rows with INS_HIDE false are kept.
            if (filtres.Masquer)
                critbase.AddFilter("INS_HIDE", false, CompareMode.Equal);

            if (!string.IsNullOrEmpty(filtres.TaCodeSages))
                critbase.AddFilter("INS_SAGES", filtres.TaCodeSages, CompareMode.Equal);

            // The table name is needed because joined tables can also carry a VERSION column.
            critbase.AddFilter("INSCRIPT.VERSION", filtres.GetAllowedVersions(), CompareMode.IsIn);


            // Only registrations with a negative deposit number are followed here, which leaves
            // out those tied to a real deposit.
            critbase.AddFilter("INSCRIPT.DEP_NUM", 0, CompareMode.LowerThan);


            // The text is appended to an inner join clause, so it starts with the table name and
            // no JOIN keyword.
            critbase.InnerJoin = "DOSSIERS ON DOSSIERS.DOS_NUM = INSCRIPT.DOS_NUM ";

            if (!string.IsNullOrEmpty(filtres.Utilisateur))
            {
                // Single quotes are doubled because the user code is pasted straight into the join
                // text.
                string utilisateur = filtres.Utilisateur.Replace("'", "''");
                // A file matches when the user is its notary, its clerk or its secretary.
                critbase.InnerJoin += " AND (DOSSIERS.DOS_NOT = '" + utilisateur + "' OR DOSSIERS.DOS_CLE = '" + utilisateur + "' OR DOSSIERS.DOS_SEC = '" + utilisateur + "')";
            }

            // This is an inner join, so a registration without a matching DOCAACT row is never
            // listed or counted.
            critbase.InnerJoin += " INNER JOIN DOCAACT ON DOCAACT.DOC_NUM = INSCRIPT.DOC_NUM ";
            critbase.InnerJoin += " LEFT JOIN SAGES ON SAGES.CODE = INSCRIPT.INS_SAGES ";
            critbase.InnerJoin += " LEFT JOIN SAGESINFO ON SAGESINFO.CODE = INSCRIPT.INS_SAGES ";
            // The ACT_NUM > 0 condition keeps registrations with no deed, with ACTES columns left
            // null. Any act_dats filter then drops them.
            critbase.InnerJoin += " LEFT JOIN ACTES ON ACTES.ACT_NUM = INSCRIPT.ACT_NUM AND ACTES.ACT_NUM > 0 ";

            if (filtres.Semestre)
                critbase.AddFilter("ACTES.act_dats", ParametresEtude.Current.SixMonthsAgo, CompareMode.GreaterOrEqualThan);

            // A date equal to default(DateTime) counts as no bound.
            if (filtres.DateDebut.HasValue && filtres.DateDebut != default(DateTime))
                critbase.AddFilter("INS_CREAT", filtres.DateDebut, CompareMode.GreaterOrEqualThan);

            // The end date is exclusive: it compares with less than.
            if (filtres.DateFin.HasValue && filtres.DateFin != default(DateTime))
                critbase.AddFilter("INS_CREAT", filtres.DateFin, CompareMode.LowerThan);

            if (filtres.DateDebutSignature.HasValue && filtres.DateDebutSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateDebutSignature, CompareMode.GreaterOrEqualThan);

            if (filtres.DateFinSignature.HasValue && filtres.DateFinSignature != default(DateTime))
                critbase.AddFilter("ACTES.act_dats", filtres.DateFinSignature, CompareMode.LowerThan);

            // No sort is set for a count.
            if (!onlyCount)
            {
                critbase.Sort = "INS_CREAT DESC";
            }

            // This overload also adds the INS_TYPE filter to the criteria.
            return InscriptCollection.GetInscript(critbase, typeInscript);
        }

        /// <summary>
        /// Retourne le nombre de SI de l'état donné
        /// </summary>
        /// <returns>decimal</returns>
        public static decimal CountFromEtat(EtatInscription etatInscript, TypeInscript typeInscript, FiltreSuivi filtres)
        {
            // In count mode the query returns the matching rows and the total is their number.
            // A null collection gives a count of 0.
            InscriptCollection collection = InscriptCollection.FromEtat(etatInscript, typeInscript, filtres, true);

            if (collection != null)
                return collection.Count;

            return 0;
        }
        #endregion

        /// <summary>
        /// Retourne la collection des inscriptions
        /// </summary>
        /// <returns>InscriptCollection</returns>
        public static InscriptCollection GetInscript(TypeInscript typeInscript)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            return InscriptCollection.GetInscript(critbase, typeInscript);
        }

        /// <summary>
        /// Retourne la collection des inscriptions pour un dossier notaire à "null"
        /// </summary>
        /// <returns>InscriptCollection</returns>
        public static InscriptCollection FromDosNumEn2007(decimal dosnum, TypeInscript typeInscript)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified, CriteriaFetchOptions.AllData);

            // A dosnum of zero or less drops the file filter, so every 2007 registration of the
            // given type is returned.
            if (dosnum > 0)
                critbase.AddFilter("DOS_NUM", dosnum);

            critbase.AddFilter("VERSION", "2007");

            // Colonne utilisée pour le tri
            critbase.Sort = "DOS_NUM";

            return InscriptCollection.GetInscript(critbase, typeInscript);
        }

        /// <summary>
        /// Retourne la collection d'inscripts pour un DocNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static InscriptCollection FromDocNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("DOC_NUM", id);

            // No type filter, so registrations of every type for this document are returned.
            return InscriptCollection.GetInscript(critbase);
        }

        /// <summary>
        /// Retourne la collection d'inscripts pour un InscriptNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static InscriptCollection FromInsNum(decimal id)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("INS_NUM", id);

            return InscriptCollection.GetInscript(critbase);
        }

        /// <summary>
        /// Retourne la collection d'inscripts pour un InscriptVirNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static InscriptCollection FromVirNum(decimal id)
        {
            // No type filter, so this lookup covers every type.
            DatabaseCriteria critbase = new DatabaseCriteria();

            critbase.AddFilter("INS_VIRNUM", id);

            return InscriptCollection.GetInscript(critbase);
        }

        /// <summary>
        /// Retourne la collection d'inscripts pour un Inscript ActNum donné
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static InscriptCollection FromActNum(decimal id, TypeInscript typeInscript)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("ACT_NUM", id);

            return InscriptCollection.GetInscript(critbase, typeInscript);
        }

        /// <summary>
        /// Retourne la collection d'inscripts pour un Inscript ActNum donné (avec filtre sur le depnum)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static InscriptCollection FromActNum(decimal id, decimal[] depNum, TypeInscript typeInscript)
        {
            DatabaseCriteria critbase = new DatabaseCriteria(CriteriaOptimizeMode.JoinWithAllArgumentsSpecified);

            critbase.AddFilter("ACT_NUM", id);
            // One deposit number becomes an equality filter and several become an IN filter. An
            // empty array leaves only the deed filter.
            if (depNum.Length == 1)
                critbase.AddFilter("DEP_NUM", depNum[0]);

            else if (depNum.Length > 1)
                critbase.AddFilter("DEP_NUM", depNum, CompareMode.IsIn);

            return InscriptCollection.GetInscript(critbase, typeInscript);
        }

        /// <summary>
        /// Retourne la collection d'inscripts en fonction du type et du numéro d'acte donnés
        /// </summary>
        /// <param name="actnum"></param>
        /// <param name="inscriptType"></param>
        /// <returns></returns>
        public static InscriptCollection FromActe(decimal actnum, TypeInscript inscriptType)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            // An actnum of zero or less returns every registration of this type with an empty
            // version.
            if (actnum > 0)
            {
                critbase.AddFilter("ACT_NUM", actnum);
                critbase.Sort = "ACT_NUM";
            }

            // VERSION = ''
            critbase.AddFilter("VERSION", string.Empty, CompareMode.IsEmpty);


            return InscriptCollection.GetInscript(critbase, inscriptType);

        }

        /// <summary>
        /// Retourne la collection d'inscripts en fonction du type et du numéro de dépôt donné
        /// </summary>
        /// <param name="depnum"></param>
        /// <param name="inscriptType"></param>
        /// <returns></returns>
        public static InscriptCollection FromDepNum(decimal depnum, TypeInscript inscriptType)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            critbase.AddFilter("DEP_NUM", depnum);

            return InscriptCollection.GetInscript(critbase, inscriptType);
        }

        public static InscriptCollection FromDepDocNum(decimal docNum, TypeInscript inscriptType)
        {
            // A numAction of -1 turns off the action filter.
            return FromDepDocNumActionNum(docNum, -1, inscriptType);
        }

        public static InscriptCollection FromDepDocNumActionNum(decimal docNum, decimal numAction, TypeInscript inscriptType)
        {
            DatabaseCriteria critbase = new DatabaseCriteria();

            // Deposit numbers of zero or less are replaced with -2 so that the filter still runs
            // and is not dropped.
            decimal depNum = Depot.GetDepNum(docNum);

            decimal depFilter = new decimal(-2);

            if (depNum > 0)
                depFilter = depNum;

            critbase.AddFilter("DEP_NUM", depFilter);

            // Only negative action numbers leave this filter off.
            if (numAction > -1)
                critbase.AddFilter("NUM_ACTION", numAction);

            return InscriptCollection.GetInscript(critbase, inscriptType);
        }

        private static InscriptCollection GetInscript(DatabaseCriteria criteria)
        {
            InscriptCollection inscriptCollection = new InscriptCollection();

            if (!inscriptCollection.Open(criteria))
                return null;

            return inscriptCollection;
        }

        private static InscriptCollection GetInscript(DatabaseCriteria criteria, TypeInscript insType)
        {
            InscriptCollection inscriptCollection = new InscriptCollection();

            //Je rajoute le filtre sur le type
            criteria.AddFilter("INS_TYPE", (int)insType);

            if (!inscriptCollection.Open(criteria))
                return null;

            return inscriptCollection;

        }

        public static InscriptCollection GetLastInscript(TypeInscript typeInscript)
        {
            // DatabaseCriteria.ReadOnly is changed here by setting Sort and MaximumFetchRows.
            // Whether it is a new instance each time is not shown.
            DatabaseCriteria dc = DatabaseCriteria.ReadOnly;
            dc.Sort = "INS_CREAT DESC";
            // Gives at most the 10 most recently created registrations of the given type.
            dc.MaximumFetchRows = 10;

            return InscriptCollection.GetInscript(dc, typeInscript);
        }
    }
}
