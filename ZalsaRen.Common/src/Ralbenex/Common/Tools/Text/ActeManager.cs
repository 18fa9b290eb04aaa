/*
 * Parses a semicolon-separated string into a table name, an old id and a new id, kept in a private
 * nested class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Word = Microsoft.Office.Interop.Word;

namespace Ralbenex.Common.Tools.Text {
  public static class ActeManager {

    private class TableIds {
      public TableIds(string s) {
        var a = s.Split(';');
        // With fewer than three fields all properties stay null, and extra fields are ignored, so
        // "T;1;2;x" gives T, 1 and 2.
        if(a.Length > 2) {
          this.Table = a[0];
          this.OldId = a[1];
          this.NewId = a[2];
        }
      }
      public string Table { get; set; }
      public string OldId { get; set; }
      public string NewId { get; set; }
    }
  }
}
