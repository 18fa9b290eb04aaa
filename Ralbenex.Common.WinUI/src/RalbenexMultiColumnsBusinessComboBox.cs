/*
 * A combo box that lists every stored object of type T in a multi-column drop-down. The
 * constructor uses reflection to check T for Obsolete, Rang and Defaut properties and turns on
 * filtering, sorting and the default-value flag to match. Initialize first binds a one-row list
 * holding only the current value, so it can be shown without a query. The full list comes from
 * LoadItems, either at once or on every drop-down. LoadItems removes obsolete items, sorts by
 * Rang, and puts a null-Id entry first when null is allowed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Ralbenex.Common.Data;
using Janus.Windows.GridEX;

namespace Ralbenex.Common.WinUI
{
   public class RalbenexMultiColumnsBusinessComboBox<T> : RalbenexMultiColumnsComboBox where T : StoredObjectBase, new()
   {
      private bool _allowNullValue;
      private bool _allowObsoleteGestion;
      private bool _defaultAllowNullValue = true;
      private bool _hasADefaultValue;
      private bool _sortByRang;
      private IContainer components;
      /// <summary>
      /// The property checks only test that the names exist on T; later reflection reads cast
      /// Obsolete and Defaut to bool and convert Rang to long.
      /// </summary>
      public RalbenexMultiColumnsBusinessComboBox()
      {
         // The null-value default is set before the reflection checks; the checks only set their
         // flags to true and never back to false.
         this.InitializeComponent();
         this.InitializeDefaultValues();
         if (typeof(T).GetProperty("Obsolete") != null)
         {
            this._allowObsoleteGestion = true;
         }
         if (typeof(T).GetProperty("Rang") != null)
         {
            this._sortByRang = true;
         }
         if (typeof(T).GetProperty("Defaut") != null)
         {
            this._hasADefaultValue = true;
         }
      }

      [DefaultValue(true), Category("Behaviour"),
      Description(
          "Obtient ou définit si la saisie d'une valeur nulle par l'utilisateur est autorisée.")]
      public bool AllowNullValue
      {
         get { return this._allowNullValue; }
         set { this._allowNullValue = value; }
      }

      public bool AllowObsoleteGestion
      {
         get { return this._allowObsoleteGestion; }
         set { this._allowObsoleteGestion = value; }
      }

      public bool HasADefaultValue
      {
         get { return this._hasADefaultValue; }
         set { this._hasADefaultValue = value; }
      }

      public bool SortByRang
      {
         get { return this._sortByRang; }
         set { this._sortByRang = value; }
      }

      public void Initialize(T t)
      {
         this.Initialize(t, false);
      }

      /// <summary>
      /// With chargerDataSource false, the query is deferred: the handler is subscribed to
      /// DropDown, so LoadItems runs every time the list opens.
      /// </summary>
      public void Initialize(T t, bool chargerDataSource)
      {
         this.InitializeCombo(t);
         if (chargerDataSource)
         {
            this.LoadItems();
         }
         else
         {
            this.DropDown += this.MultiColumnsBusinessComboBox_DropDown;
         }
      }

      private void MultiColumnsBusinessComboBox_DropDown(object sender, EventArgs e)
      {
         this.LoadItems();
      }

      /// <summary>
      /// A column added with displayMember true becomes the text shown in the box, because
      /// DisplayMember takes its key; AllowSize false stops the user resizing it.
      /// </summary>
      public void AddColumn(GridEXColumn column, bool displayMember)
      {
         if (displayMember)
         {
            this.DisplayMember = column.Key;
         }
         column.AllowSize = false;
         this.DropDownList.Columns.Add(column);
      }

      /// <summary>
      /// Items are matched by Id through ValueMember. The Id column and, when obsolete items are
      /// filtered, the Obsolete column are added hidden so the grid has these fields without
      /// showing them.
      /// </summary>
      protected void InitializeColumns()
      {
         this.ValueMember = "Id";
         var column = new GridEXColumn("Id", ColumnType.Text);
         column.Visible = false;
         this.DropDownList.Columns.Add(column);
         if (this._allowObsoleteGestion)
         {
            var column2 = new GridEXColumn("Obsolete", ColumnType.CheckBox);
            column2.Visible = false;
            this.DropDownList.Columns.Add(column2);
         }
      }

      /// <summary>
      /// For example, with a non-null t and AllowNullValue, the list is [t, null-Id item] and index
      /// 0 selects t. With a null t, the only row is the null-Id item.
      /// </summary>
      private void InitializeCombo(T t)
      {
         RalbenexList<T> list = new RalbenexList<T>();
         if (t == null)
         {
            list.Add(new T { Id = null });
         }
         else
         {
            list.Add(t);
            if (this.AllowNullValue)
            {
               list.Insert(1, new T { Id = null });
            }
         }
         this.DataSource = list;
         // The new list needs a BindingContext before SelectedIndex can take effect; a control not
         // yet placed on a form may have none.
         if (this.BindingContext == null)
         {
            this.BindingContext = new BindingContext();
         }
         this.SelectedIndex = 0;
      }

      private static bool IsDefaultValue(T item)
      {
         return (bool)item.GetType().GetProperty("Defaut").GetValue(item, null);
      }

      private void InitializeDefaultValues()
      {
         this.AllowNullValue = this._defaultAllowNullValue;
         base.InitializeDefaultValues();
      }

      /// <summary>
      /// Comparison used by Sort. Rang is converted to long so that any integer property type
      /// compares the same way. For example, Rang 3 against 7 gives -1.
      /// </summary>
      public static int CompareRang(T item1, T item2)
      {
         long rang1 = Convert.ToInt64(item1.GetType().GetProperty("Rang").GetValue(item1, null));
         long rang2 = Convert.ToInt64(item2.GetType().GetProperty("Rang").GetValue(item2, null));
         if (rang1 < rang2)
         {
            return -1;
         }
         if (rang1 > rang2)
         {
            return 1;
         }
         return 0;
      }

      public void LoadItems()
      {
         try
         {
            // Filtering, sorting and the null entry are applied in this order, so the null-Id
            // entry stays first and is never sorted or filtered.
            RalbenexList<T> values = StoredObject<T>.LoadAll();
            var items = values;
            if (this._allowObsoleteGestion)
            {
               items = values.FindAll(IsNotObsolete);
            }
            if (this._sortByRang)
            {
               items.Sort(CompareRang);
            }
            if (this.AllowNullValue)
            {
               items.Insert(0, new T { Id = null });
            }
            this.DataSource = items;
         }
         catch (Exception exception)
         {
            // The original failure is kept as the InnerException of the exception that is thrown.
            throw new Exception(null, exception);
         }
      }

      /// <summary>
      /// Predicate for FindAll; it throws if T has no bool Obsolete property, so it is only called
      /// when that property was found.
      /// </summary>
      public static bool IsNotObsolete(T item)
      {
         return !(bool)item.GetType().GetProperty("Obsolete").GetValue(item, null);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         new GridEXLayout();
         ((ISupportInitialize)this).BeginInit();
         this.SuspendLayout();
         ((ISupportInitialize)this).EndInit();
         this.ResumeLayout(false);
      }
   }

   /// <summary>
   /// Non-generic class with the same name as the generic combo; it has only an empty constructor.
   /// </summary>
   internal class RalbenexMultiColumnsBusinessComboBox
   {
      public RalbenexMultiColumnsBusinessComboBox()
      {
      }
   }
}
