/*
 * Keeps one process-wide DataSet as an in-memory cache of tables looked up by table name. Add
 * merges incoming rows, replacing any row with the same key. Get returns either a single row by
 * primary key or a filtered, sorted view. The disk methods write or read the schema and data as
 * XML, and SynchroniseChanges walks the pending row changes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Ralbenex.Common.Data
{
    public class DataCache
    {
        #region Cache Dataset management
        /// <summary>
        /// Static, so every caller in the process shares the same cached tables.
        /// </summary>
        public static DataSet CacheDataset = new DataSet("Cache");
        public static void Add(DataTable recordsToAdd)
        {
            if (!DataCache.CacheDataset.Tables.Contains(recordsToAdd.TableName))
            {
                // The incoming DataTable object itself joins the cache rather than a copy, so
                // later edits through either reference affect the cache.
                DataCache.CacheDataset.Tables.Add(recordsToAdd);
            }
            else
            {
                foreach (DataRow row in recordsToAdd.Rows)
                {
                    ///Si on a déjà un objet ayant la même clef on le supprime
                    if (DataCache.CacheDataset.Tables[recordsToAdd.TableName].Rows.Contains(row[0]))
                        DataCache.CacheDataset.Tables[recordsToAdd.TableName].Rows.Remove(DataCache.CacheDataset.Tables[recordsToAdd.TableName].Rows.Find(row[0]));

                    // ImportRow copies the row along with its RowState and original values, so
                    // GetChanges later still sees it as added or modified.
                    DataCache.CacheDataset.Tables[recordsToAdd.TableName].ImportRow(row);
                }
            }
        }
        public static DataRow Get(string tableName, object recordKey)
        {
            // Returns null when no row has that key; tableName must name a table already in the
            // cache.
            return DataCache.CacheDataset.Tables[tableName].Rows.Find(recordKey);
        }
        public static DataView Get(string tableName, string filter, string sort)
        {
            DataView dataview = new DataView(DataCache.CacheDataset.Tables[tableName]);
            dataview.RowFilter = filter;
            dataview.Sort = sort;
            return dataview;
        }
        public static void SaveToDisk()
        {
            DataCache.CacheDataset.WriteXmlSchema(@"D:\temp\CacheDataset.xsd");
            DataCache.CacheDataset.WriteXml(@"D:\temp\CacheDataset.xml");
        }
        public static void LoadFromDisk()
        {
            // The schema is read before the data so that columns, types and keys exist when the
            // rows load.
            DataCache.CacheDataset.ReadXmlSchema(@"D:\temp\CacheDataset.xsd");
            DataCache.CacheDataset.ReadXml(@"D:\temp\CacheDataset.xml");
        }
        public static void SynchroniseChanges()
        {
            // GetChanges returns null when no row has a pending change, hence the early return.
            DataSet changes = DataCache.CacheDataset.GetChanges();
            if (changes == null)
                return;
            foreach (DataTable changedTable in changes.Tables)
            {
                foreach (DataRow changedRow in changedTable.Rows)
                {
                    switch (changedRow.RowState)
                    {
                        case DataRowState.Unchanged:
                            //do nothing
                            break;
                        case DataRowState.Added:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #endregion

    }


}
