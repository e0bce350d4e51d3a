// Stands in for the Infragistics control suite: grid rows, cells, selection and event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A cell reads and writes the bound object's property, or keeps its own value when unbound.</summary>
    public class UltraGridCell
    {
        private object ownValue;
        private bool hidden;
        private Infragistics.Win.Appearance appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public string ToolTipText { get; set; }
        public Activation Activation { get; set; }
        public object EditorComponent { get; set; }

        public object Value
        {
            get => Column.Property != null ? Column.Property.GetValue(Row.ListObject) : ownValue;
            set
            {
                if (Column.Property == null)
                    ownValue = value;
                else if (!Column.Property.IsReadOnly)
                    Column.Property.SetValue(Row.ListObject, Convert(value, Column.Property.PropertyType));
                Refresh();
            }
        }

        /// <summary>The displayed text; while the cell is being edited, the text in its editor.</summary>
        public string Text => Row.Grid?.EditingText(this) ?? System.Convert.ToString(Value) ?? "";

        public bool Hidden
        {
            get => hidden;
            set { hidden = value; Refresh(); }
        }

        public Infragistics.Win.Appearance Appearance => appearance ??= new Infragistics.Win.Appearance();

        internal bool HasAppearance => appearance != null;

        public void Refresh() => Row.Grid?.InvalidateRow(Row);

        internal static object Convert(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string s && s.Length == 0 && target != typeof(string)))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            var converter = TypeDescriptor.GetConverter(target);
            return value is string text && converter.CanConvertFrom(typeof(string)) ? converter.ConvertFromString(text) : System.Convert.ChangeType(value, target);
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] => this[row.Band.Columns[key]];

        internal UltraGridCell this[UltraGridColumn column] =>
            cells.TryGetValue(column, out var cell) ? cell : cells[column] = new UltraGridCell(row, column);
    }

    public class UltraGridRow
    {
        internal readonly UltraGrid Grid;
        internal readonly UltraGridBand Band;
        internal bool FilteredOut;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject)
        {
            Grid = grid;
            Band = band;
            ListObject = listObject;
            Cells = new CellsCollection(this);
        }

        public object ListObject { get; }
        public CellsCollection Cells { get; }
        public int Index => Grid.Rows.IndexOf(this);
        public string ToolTipText { get; set; }

        public object GetCellValue(string key) => Cells[key].Value;

        public void Refresh() => Grid.InvalidateRow(this);

        /// <summary>Removes the row's object from the bound list.</summary>
        public bool Delete(bool prompt) => Grid.DeleteRow(this);
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal List<UltraGridRow> Items = new List<UltraGridRow>();

        public int Count => Items.Count;
        public UltraGridRow this[int index] => Items[index];
        internal int IndexOf(UltraGridRow row) => Items.IndexOf(row);

        public int FilteredInNonGroupByRowCount => Items.Count(r => !r.FilteredOut);
        public UltraGridRow[] GetFilteredInNonGroupByRows() => Items.Where(r => !r.FilteredOut).ToArray();

        /// <summary>Rows have no child bands here, so there is nothing to expand.</summary>
        public void ExpandAll(bool recursive) { }

        public IEnumerator<UltraGridRow> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        internal List<UltraGridRow> Items = new List<UltraGridRow>();
        public int Count => Items.Count;
        public UltraGridRow this[int index] => Items[index];
        public IEnumerator<UltraGridRow> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Selected
    {
        public SelectedRowsCollection Rows { get; } = new SelectedRowsCollection();
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize)
        {
            Row = row;
            ReInitialize = reInitialize;
        }

        public UltraGridRow Row { get; }
        public bool ReInitialize { get; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CancelableRowEventArgs : CancelEventArgs
    {
        public CancelableRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class ClickCellEventArgs : CellEventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) : base(cell) { }
    }

    /// <summary>
    /// This stub's event arguments carry nothing, while the library's carry the grid's Layout.
    /// </summary>
    public class InitializeLayoutEventArgs : EventArgs { }

    /// <summary>
    /// This stub's event arguments carry nothing, while the library's carry the Row and whether it
    /// is filtered out.
    /// </summary>
    public class FilterRowEventArgs : EventArgs { }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void FilterRowEventHandler(object sender, FilterRowEventArgs e);
}
