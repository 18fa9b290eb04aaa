/*
 * Bindable list of tables whose Optimize step reshapes tables with merged cells into the layout
 * Teleactes expects, plus element-wise value equality. Optimize walks each table's rows. Runs of
 * rows without merges become one table that shares the source column definitions. Each row with a
 * merge becomes its own one-row table whose columns are rebuilt from the cell widths, so the cell
 * no longer needs a span. The rebuilt sequence replaces the list contents in one pass, with
 * notifications suspended, but only when at least one table was split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation
{
    /// <summary>
    /// Classe de collection sur les Tables
    /// </summary>
    [Serializable]
    public class TableCollection : BindingList<Table>
    {
        #region Méthodes
        /// <summary>
        /// Permet l'optimisation du tableau pour Teleactes 
        /// </summary>
        public void Optimize()
        {
            // On remplit une liste, et on se base alors sur les concepts de Teleactes pour recomposer la table sous la forme attendue
            List<Table> result = new List<Table>();
            // Stays false when every table is kept, so the list is then left untouched and raises
            // no events.
            bool changed = false;
            foreach (var table in Items)
            {
                // A table is kept whole when it has no body or row list, has a single row, or has
                // no cell anywhere with a non-zero span count. An empty row list also lands here
                // because Any finds nothing.
                if (table.TableBody == null || table.TableBody.TableRowCollection == null || 
                    table.TableBody.TableRowCollection.Count == 1 || 
                    !table.TableBody.TableRowCollection.SelectMany(row => row.TableCellCollection).Any(cell => cell.NumberColumnsSpanned.ToInteger() != 0))
                {
                    // Cas ou rien a optimiser
                    result.Add(table);
                }
                else
                {
                    changed = true;
                    // Declared column widths as integers, indexed by source column position. A
                    // merged cell adds up consecutive entries.
                    int[] columnWidth = table.TableColumnCollection.Select(col => col.ColumnWidth.ToInteger()).ToArray();
                    int i = 0;
                    // The index is manual because the inner grouping loop also advances i. Each
                    // outer pass emits exactly one new table, which keeps the source table's width
                    // and is appended in source order.
                    while (i < table.TableBody.TableRowCollection.Count)
                    {
                        var row = table.TableBody.TableRowCollection[i];
                        var newTable = new Table();
                        newTable.Width = table.Width;
                        result.Add(newTable);
                        // A row with no merged cell starts a group that reuses the source table's
                        // column collection instance rather than a copy. With rows r0 to r4 where
                        // only r2 merges, the output is three tables: [r0, r1], [r2] and [r3, r4].
                        if (!row.TableCellCollection.Any(cell => cell.NumberColumnsSpanned.ToInteger() != 0))
                        {
                            // Ligne sans fusion
                            newTable.TableColumnCollection = table.TableColumnCollection;
                            newTable.TableBody.TableRowCollection.Add(row);
                            // Regroupe les lignes sans fusion jusqu'à la prochaine ligne contenant une fusion
                            while (i + 1 < table.TableBody.TableRowCollection.Count && !table.TableBody.TableRowCollection[i+1].TableCellCollection.Any(cell => cell.NumberColumnsSpanned.ToInteger() != 0))
                            {
                                i++;
                                newTable.TableBody.TableRowCollection.Add(table.TableBody.TableRowCollection[i]);
                            }
                        }
                        else
                        {
                            // Ligne contenant une fusion
                            var newRow = new TableRow();
                            newTable.TableBody.TableRowCollection.Add(newRow);
                            // Tracks the source column position. A plain cell consumes one column,
                            // and a merged cell consumes as many columns as its span.
                            int colIndex = 0;
                            for(var j = 0; j < row.TableCellCollection.Count; j++)
                            {
                                var cell = row.TableCellCollection[j];
                                int nbSpanned = cell.NumberColumnsSpanned.ToInteger();
                                TableColumn col;
                                if (nbSpanned == 0)
                                {
                                    // Cells are the original objects modified in place, so their
                                    // Width is overwritten with the declared width of the column
                                    // they occupy.
                                    cell.Width = columnWidth[colIndex].ToString();
                                    colIndex++;
                                    newRow.TableCellCollection.Add(cell);
                                }
                                else
                                {
                                    // With columns 100, 200, 300 and cells [span 2, plain], the
                                    // first cell gets width 300 (100 + 200). The second cell takes
                                    // column 2's width, which is also 300.
                                    int width = 0;
                                    // Spans must not run past the declared columns, otherwise
                                    // columnWidth[colIndex] throws IndexOutOfRangeException.
                                    for (var k = 0; k < nbSpanned; k++)
                                    {
                                        width += columnWidth[colIndex];
                                        colIndex++;
                                    }
                                    // Clearing the span turns the cell into an ordinary cell
                                    // because its width now covers the merged columns. The same
                                    // object is still referenced by the source row.
                                    cell.NumberColumnsSpanned = null;
                                    cell.Width = width.ToString();
                                    newRow.TableCellCollection.Add(cell);
                                }
                                
                                // One column is added per cell, so the new table's columns match
                                // this row exactly. The example above yields two columns, 300 and
                                // 300.
                                col = new TableColumn();
                                col.ColumnWidth = cell.Width;
                                newTable.TableColumnCollection.Add(col);
                            }
                        }
                        
                        // Moves past the merged row, or past the last row absorbed by the grouping
                        // loop.
                        i++;
                    }
                }
            }

            // Maintenant utilisation de 'result'
            if (changed)
            {
                // On a eu besoin de modif, on fait la modif et on restaure le comportement précedent des events
                bool prevRaiseListChangedEvents = RaiseListChangedEvents;
                // Suspended so that clearing and re-adding do not raise one ListChanged per item.
                // The caller's previous setting is restored once the list holds the new tables.
                RaiseListChangedEvents = false;
                ClearItems();
                foreach (var table in result)
                    base.Add(table);
                RaiseListChangedEvents = prevRaiseListChangedEvents;
            }
        }
        #endregion

        #region Accessors
        
        /// <summary>
        /// Récupère ou défini l'index
        /// </summary>
        /// <param name="index">Index</param>
        public new Table this[int index]
        {
            // Re-exposes the BindingList indexer typed as Table. Setting an item still goes
            // through BindingList's item replacement.
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        #endregion

        #region Méthodes de classe
        /// <summary>
        /// Egalité
        /// </summary>
        /// <param name="obj">Objet test</param>
        /// <returns>bool</returns>
        public override bool Equals(object obj)
        {
            // The same reference is equal without comparing any tables.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                // Null, or any object that is not a TableCollection, is unequal.
                var otherObj = obj as TableCollection;
                if (otherObj == null)
                {
                    return false;
                }
                else
                {
                    if (Count != otherObj.Count)
                    {
                        return false;
                    }
                    else
                    {
                        // Tables are compared pairwise by position with Table's own Equals, so the
                        // same tables in a different order are unequal.
                        for (var i = 0; i < Count; i++)
                        {
                            if (!this[i].Equals(otherObj[i]))
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode qui doit être présente en cas d'utilisation de Equals
        /// </summary>
        /// <returns>Code de hachage</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
