using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Loads query results for T on a background thread, one page at a time. PageSize rows are
    /// fetched per round trip. Every event is raised on the loader thread, and its sender is that
    /// Thread object, not the loader.
    /// </summary>
    public class AsyncStoredObjectLoader<T> where T : StoredObjectBase, new()
    {
        #region Delegate

        /// <summary>
        /// Le délégué déclaré pour la gestion de l'événement <see cref="StoredObjectPageLoadedDelegate"/>.
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">Un objet de type <see cref="StoredObjectPageLoadedEventArgs"/> contenant les données de l'événement.</param>
        public delegate void StoredObjectPageLoadedDelegate(object sender, StoredObjectPageLoadedEventArgs<T> e);

        /// <summary>
        /// Le délégué déclaré pour la gestion de l'événement <see cref="AsyncStoredObjectLoader.StoredObjectLoadExceptionDelegate"/>.
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">Un objet de type <see cref="StoredObjectLoadExceptionEventArgs"/> contenant les données de l'événement.</param>
        public delegate void StoredObjectLoadExceptionDelegate(object sender, StoredObjectLoadExceptionEventArgs e);

        /// <summary>
        /// Le délégué déclaré pour la gestion de l'événement <see cref="AsyncStoredObjectLoader.StoredObjectLoadStoppedDelegate"/>.
        /// </summary>
        /// <param name="sender">La source de l'événement.</param>
        /// <param name="e">Un objet de type <see cref="AsyncStoredObjectLoader.StoredObjectLoadStoppedEventArgs"/> contenant les données de l'événement.</param>
        public delegate void StoredObjectLoadStoppedDelegate(object sender, StoredObjectLoadStoppedEventArgs e);

        #endregion

        #region Evénement

        /// <summary>
        /// Evénement déclenché à chaque fois qu'une nouvelle page est chargée.
        /// </summary>
        public event StoredObjectPageLoadedDelegate StoredObjectPageLoaded;

        /// <summary>
        /// Evénement déclenché en cas d'exception sur le thread de chargement.
        /// </summary>
        public event StoredObjectLoadExceptionDelegate StoredObjectLoadException;
        
        /// <summary>
        /// Evénement déclenché à la fin d'une synchronisation ou à l'annulation de celle-ci.
        /// </summary>
        public event StoredObjectLoadStoppedDelegate StoredObjectLoadStopped;

        #endregion

        #region Fields

        /// <summary>
        /// Replaced on every Load call. IsLoading, Stop, Pause and Resume only act on the most
        /// recently started thread.
        /// </summary>
        private System.Threading.Thread th;
        /// <summary>
        /// Read by DoRequest on every page. Paging arithmetic divides by it, so it must be greater
        /// than zero.
        /// </summary>
        private int pageSize = 10;
        private string whereClause = String.Empty;
        private string orderByClause = String.Empty;
        private string groupByClause = String.Empty;
        private string fromTableAlias = String.Empty;
        private string joinClause = String.Empty;
        /// <summary>
        /// DoRequest reads this again when the thread runs and uses it to decide how to unpack its
        /// arguments. Changing it while a load is in progress makes the arguments be read in the
        /// wrong layout.
        /// </summary>
        private Ralbenex.Common.Data.DataBaseType dataBaseType = Data.DataBaseType.SQLServer2005AndNewer;
        #endregion

        #region Accesseurs

        /// <summary>
        /// Récupère une valeur indiquant si l'<b>AsyncStoredObjectLoader</b> est en cours de chargement.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                // A thread that has been created but not yet started is not alive, so this reports
                // false until Start has run.
                return (th != null) && th.IsAlive;
            }
        }

        /// <summary>
        /// Récupère la clause <b>Where</b> utilisée lors du dernier chargement effectué.
        /// </summary>
        public string WhereClause
        {
            get
            {
                return whereClause;
            }
        }

        /// <summary>
        /// Récupère la clause <b>Order by</b> utilisée lors du dernier chargement effectué.
        /// </summary>
        public string OrderByClause
        {
            get
            {
                return orderByClause;
            }
        }

        /// <summary>
        /// Récupère la clause <b>Group by</b> utilisée lors du dernier chargement effectué.
        /// </summary>
        public string GroupByClause
        {
            get
            {
                return groupByClause;
            }
        }

        /// <summary>
        /// Récupère ou définit le type de base de données ciblée par l'<b>AsyncStoredObjectLoader</b>.
        /// </summary>
        public Ralbenex.Common.Data.DataBaseType DataBaseType
        {
            get
            {
                return dataBaseType;
            }
            set
            {
                dataBaseType = value;
            }
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Crée une nouvelle instance de la classe AsyncStoredObjectLoader.
        /// </summary>
        public AsyncStoredObjectLoader()
        {
            // Rien de spécial pour l'instant.
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Démarre un nouveau thread de chargement des objets liés aux critères spécifiés.
        /// </summary>
        /// <param name="where">Une chaine contenant la clause SQL <b>WHERE</b>.</param>
        /// <param name="orderBy">Une chaine contenant la clause SQL <b>ORDER BY</b>.</param>
        /// <param name="groupBy">Une chaine contenant la clause SQL <b>GROUP BY</b>.</param>
        /// <param name="fromTableAliasName">Une chaine spécifiant l'alias de travail sur la classe définissant la collection. Si la valeur est <b>null</b> ou <b>String.Empty</b>, alors aucun alias ne sera utilisé.</param>
        /// <param name="wholeJoinClause">Une chaine spécifiant la clauses SQL <b>FROM</b> complète. Peut être <b>null</b> ou <b>String.Empty</b>.</param>
        /// <param name="pageSize">Le nombre d'objets devant être retournés pour chaque page.</param>
        /// <param name="maxResultNumber">Le nombre total d'objets devant être retournés.</param>
        /// <remarks>Un événement <b>StoredObjectPageLoaded</b> est ensuite déclenché à chaque fois qu'une nouvelle page est retournée.</remarks>
        public void LoadCollectionAsync(string where, string orderBy, string groupBy, string fromTableAliasName, string wholeJoinClause, int pageSize, int maxResultNumber)
        {
            // These fields are read later on the loader thread, so they must be assigned before
            // Start.
            this.whereClause = where;
            this.orderByClause = orderBy;
            this.groupByClause = groupBy;
            this.fromTableAlias = fromTableAliasName;
            this.joinClause = wholeJoinClause;
            // Only this field is used by the 2005-and-newer path. The SQL Server 2000 path sends
            // the page size as a procedure parameter as well.
            this.pageSize = pageSize;
            
            th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoRequest));
            th.IsBackground = true;
            // If DataBaseType matches neither branch, the thread is created but never started, and
            // no event is raised.
            if (this.DataBaseType == Data.DataBaseType.SQLServer2000)
            {
                // Parameter names and values are built as two parallel lists. Each Add on one list
                // must be paired with an Add on the other at the same position.
                List<string> paramNames = new List<string>(new string[] { "@strFields", "@strPK", "@strTables" });
                List<string> paramValues = new List<string>(new string[] { " * ", DataManager.GetIdColName(typeof(T)), DataManager.GetTableName(typeof(T)) });

                if (!String.IsNullOrEmpty(where))
                {
                    paramNames.Add("@strFilter");

                    paramValues.Add(where);
                }
                if (!String.IsNullOrEmpty(orderBy))
                {
                    paramNames.Add("@strSort");

                    paramValues.Add(orderBy);
                }

                if (!String.IsNullOrEmpty(groupBy))
                {
                    paramNames.Add("@strGroup");

                    paramValues.Add(groupBy);
                }

                // DoRequest overwrites the second-to-last value with the current page number.
                // @intPageNo therefore has to stay immediately before @intPageSize, and both have
                // to come last.
                paramNames.AddRange(new string[] { "@intPageNo", "@intPageSize" });

                paramValues.AddRange(new string[] { "1", pageSize.ToString() });

                // Argument layout for DoRequest: procedure name, the use-stored-procedure flag,
                // names, values, and an optional maximum result count in the fifth slot.
                th.Start(new object[] { "SELECT_WITH_PAGING", true, paramNames.ToArray(), paramValues.ToArray(), maxResultNumber });
            }
            else if (this.DataBaseType == Data.DataBaseType.SQLServer2005AndNewer)
            {
                // Le chargement est délégué à une méthode spécifique à la base de données SQL Server 2005 ou version ultérieure.
                th.Start(new object[] { maxResultNumber });
            }
        }

        /// <summary>
        /// Démarre un nouveau thread de chargement des objets.
        /// </summary>
        /// <param name="pageSize">Le nombre d'objets devant être retournés pour chaque page.</param>
        /// <remarks>Un événement <b>StoredObjectPageLoaded</b> est ensuite déclenché à chaque fois qu'une nouvelle page est retournée.</remarks>
        public void LoadAllAsync(int pageSize)
        {
            // The cleared clauses make DoRequest count rows with CountAll instead of a filtered
            // COUNT query.
            this.whereClause = null;
            this.orderByClause = null;
            this.groupByClause = null;
            this.fromTableAlias = null;
            this.joinClause = null;

            th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(DoRequest));
            th.IsBackground = true;
            // Arguments are passed in the SQL Server 2000 layout, with the procedure name first,
            // and with no fifth slot, so the result count is unlimited.
            th.Start(new object[]{ "SELECT_WITH_PAGING", true, new string[]{"@strFields", "@strPK", "@strTables", "@intPageNo", "@intPageSize"}
                                , new string[]{" * ", DataManager.GetIdColName(typeof(T)), DataManager.GetTableName(typeof(T)), "1", pageSize.ToString()} });
        }

        /// <summary>
        /// Arrête le thread de chargement courant.
        /// </summary>
        /// <remarks>Un événement <b>StoredObjectLoadStopped</b> est ensuite déclenché.</remarks>
        public void Stop()
        {
            // Abort raises ThreadAbortException inside DoRequest. Its catch block then raises
            // StoredObjectLoadStopped with the value true.
            if (IsLoading)
            {
                if ((th.ThreadState & System.Threading.ThreadState.Suspended) != 0)
                {
                    th.Resume();
                }
                th.Abort();
            }
        }

        /// <summary>
        /// Suspend le thread de chargement courant jusqu'à ce que la méthode <b>Resume</b> soit appelée ou jusqu'à ce que la méthode <b>Stop</b> soit appelée.
        /// </summary>
        public void Pause()
        {
            if (IsLoading)
            {
                // The thread stays suspended until Resume is called. Stop also acts on it, because
                // IsLoading still reports a suspended thread as alive.
                th.Suspend();
            }
        }

        /// <summary>
        /// Redémarre le thread de chargement courant après que la méthode <b>Pause</b> soit été appelée.
        /// </summary>
        public void Resume()
        {
            // Resume is only called from the Suspended state. In any other state this method does
            // nothing.
            if (th != null && (th.ThreadState & System.Threading.ThreadState.Suspended) != 0)
            {
                th.Resume();
            }
        }
        #endregion

        #region Evénements
        /// <summary>
        /// Cette méthode est l'entry point du thread de chargement asynchrone.
        /// </summary>
        /// <param name="data">Un tableau contenant les paramètre passés au thread.</param>
        private void DoRequest(object data)
        {
            try
            {
                // The shape of this array depends on DataBaseType. See the two Start calls in
                // LoadCollectionAsync and LoadAllAsync.
                object[] ps = data as object[];

                string strSP = "";
                string strCount = "";
                bool useSP = false;
                string[] paramNames = new string[0];
                string[] paramValues = new string[0];
                // Int32.MinValue means no maximum. It is also the sentinel for "unlimited" in
                // lastPageCount and lastPageSize below.
                int resultMaxCount = Int32.MinValue;

                if (this.DataBaseType == Data.DataBaseType.SQLServer2000)
                {
                    strSP = ps[0] as string;
                    useSP = (bool)ps[1];
                    paramNames = ps[2] as string[];
                    paramValues = ps[3] as string[];
                    // The fifth slot is only present when LoadCollectionAsync started the thread.
                    resultMaxCount = ((ps.Length > 4) ? (int)ps[4] : Int32.MinValue);
                }
                else
                {
                    // Rows are numbered with ROW_NUMBER in a subquery, then joined back to the
                    // table on the id column so that full rows are returned. Placeholders: {0}
                    // order, {1} selected id, {2} table, {3}/{4} range parameters, {5} alias, {6}
                    // join, {7} id column.
                    string strFields = @"(SELECT ROW_NUMBER() OVER(ORDER BY {0}) RNUM, {1} FROM {2} {5} {6} "
                                        + (String.IsNullOrEmpty(this.whereClause) ? "" : "WHERE " + this.whereClause) + ") T INNER JOIN {2} C ON (C.{7} = T.{7}) AND (RNUM BETWEEN {3} AND {4}) ";

                    // With no ORDER BY the id column orders the rows. With an alias the inner
                    // select takes alias.id, otherwise table.id.
                    strFields = String.Format(strFields, new object[]
																{(String.IsNullOrEmpty(this.orderByClause) ? 
																(DataManager.GetIdColName(typeof(T))) : this.orderByClause), 
																(String.IsNullOrEmpty(this.fromTableAlias)
																? (DataManager.GetTableName(typeof(T)) + "." + DataManager.GetIdColName(typeof(T)))
																: this.fromTableAlias.Trim() + "." + DataManager.GetIdColName(typeof(T))),
																DataManager.GetTableName(typeof(T)),
																"@indexFirst", "@indexLast", 
																(String.IsNullOrEmpty(this.fromTableAlias)
																? "" : " AS " + this.fromTableAlias)
																,(String.IsNullOrEmpty(this.joinClause)
																? "" : this.joinClause),
																DataManager.GetIdColName(typeof(T))});

                    strSP = "SELECT C.* FROM " + strFields;

                    useSP = false;
                    paramNames = new string[] { "@indexFirst", "@indexLast" };
                    // Filled in for each page inside the loop.
                    paramValues = new string[] { "", "" };

                    resultMaxCount = (ps[0] is int) ? (int)ps[0] : Int32.MinValue;
                }

                // This counts rows with the same FROM, alias, join and WHERE as the paged
                // query, so the reported total matches what the pages return.
                strCount = "SELECT COUNT(*) FROM {0} {1} {2} " + (String.IsNullOrEmpty(this.whereClause) ? "" : "WHERE " + this.whereClause);

                strCount = String.Format(strCount, new Object[] { 
                                                                DataManager.GetTableName(typeof(T)),
                                                                (String.IsNullOrEmpty(this.fromTableAlias)
                                                                ? "" : " AS " + this.fromTableAlias)
                                                                ,(String.IsNullOrEmpty(this.joinClause)
                                                                ? "" : this.joinClause)});

                int index = 0;
                int currentPage = 1;
                int pageCount = Int32.MinValue;
                int itemCount = Int32.MinValue;
                bool stop = false;


                // Integer division happens before the conversion. Example: max 25 and page size 10
                // give 2, then 25 - 20 leaves a last-page remainder of 5. Max 5 and page size 10
                // give 0, raised to 1.
                int lastPageCount = resultMaxCount > 0 ? Math.Max(Convert.ToInt32(Math.Truncate(Convert.ToDouble(resultMaxCount / this.pageSize))), 1) : Int32.MinValue;
                int lastPageSize = resultMaxCount > 0 ? Math.Max(resultMaxCount - (lastPageCount * this.pageSize), 0) : Int32.MinValue; 

                // A partial remainder adds one more page. In the example of 25 rows at 10 per
                // page, 3 pages are read and the third is trimmed to 5.
                if(lastPageSize > 0 && lastPageCount != Int32.MinValue)
                {
                    lastPageCount = lastPageCount + 1;
                }
                

                // Without a filter or a join, CountAll gives the total. Otherwise the COUNT query
                // built above is run.
                if (String.IsNullOrEmpty(this.whereClause) && String.IsNullOrEmpty(this.joinClause))
                {
                    itemCount = StoredObject<T>.CountAll();
                }
                else
                {
                    itemCount = (int)DataManager.LoadSingleValue(strCount, false, null, null, DataManager.GetConnectionString(typeof(T)));
                }

                // Uniquement pour que le dernier pageCount corresponde bien à lastPageSize...
                if (resultMaxCount < itemCount && lastPageCount == 1 && lastPageSize == 0)
                {
                    lastPageSize = resultMaxCount;
                }
                // With no maximum, the loop runs until a page comes back empty or a handler asks
                // to stop.
                while (!stop && (lastPageCount == Int32.MinValue || currentPage <= lastPageCount))
                {
                    if (this.DataBaseType == Data.DataBaseType.SQLServer2000)
                    {
                        // The page number is always the second-to-last value. See the parameter
                        // order built in LoadCollectionAsync.
                        paramValues[paramValues.Length - 2] = currentPage.ToString();
                    }
                    else
                    {
                        // The range is inclusive and 1-based. Page 3 at size 10 asks for rows 21
                        // to 30.
                        paramValues[0] = Convert.ToString(1 + ((currentPage - 1) * this.pageSize));
                        paramValues[1] = Convert.ToString(currentPage * this.pageSize);
                    }
                    IList<string> infosComplementairesColName = null;
                    RalbenexList<T> col = StoredObject<T>.LoadCollection<T>(strSP, useSP, paramNames, paramValues, infosComplementairesColName);
                    
                    if (this.StoredObjectPageLoaded != null)
                    {
                        // Trimming only happens when someone is subscribed, and it only affects
                        // the last page when a maximum was given.
                        if (currentPage == lastPageCount && lastPageSize > 0 && col.Count > lastPageSize)
                        {
                            col.RemoveRange(lastPageSize, col.Count - lastPageSize);
                        }

                        // itemCount is the full count of matching rows, not capped by the maximum.
                        // The same value is sent with every page.
                        StoredObjectPageLoadedEventArgs<T> args = new StoredObjectPageLoadedEventArgs<T>(col, false, itemCount);
                        this.StoredObjectPageLoaded(this.th, args);

                        // A handler sets StopRequest to end the load. Aborting the current thread
                        // raises ThreadAbortException, which is handled in the catch below.
                        if (args.StopRequest)
                        {
                            stop = true;
                            if (System.Threading.Thread.CurrentThread.IsAlive)
                            {
                                System.Threading.Thread.CurrentThread.Abort();

                                if (this.StoredObjectLoadStopped != null)
                                {
                                    this.StoredObjectLoadStopped(th, new StoredObjectLoadStoppedEventArgs(true));
                                }
                            }
                        }
                    }

                    index = index + this.pageSize;
                    currentPage = currentPage + 1;
					
                    // Aucun résultat trouvé pour la page en cours, on arrête tout !
                    if (col.Count == 0)
                    {
                        stop = true;
                        break;
                    }
                }

                // A normal end raises Stopped without the cancel flag.
                if (th.IsAlive && this.StoredObjectLoadStopped != null)
                {
                    this.StoredObjectLoadStopped(th, new StoredObjectLoadStoppedEventArgs());
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // The Stopped event for every abort, whether it came from Stop or from a handler's
                // StopRequest, is raised here with the value true.
                if (this.StoredObjectLoadStopped != null)
                {
                    this.StoredObjectLoadStopped(th, new StoredObjectLoadStoppedEventArgs(true));
                }
            }
            catch (Exception ex)
            {
                Exception ex2 = new Exception("Une erreur est apparue pendant le chargement asynchrone des données.", ex);

                // If there are no listeners, we throw it
                if (this.StoredObjectLoadException != null)
                {
                    StoredObjectLoadExceptionEventArgs args = new StoredObjectLoadExceptionEventArgs(ex2);

                    this.StoredObjectLoadException(th, args);
                }
                else
                {
                    throw ex2;
                }
            }
        }
        #endregion

    }
}
