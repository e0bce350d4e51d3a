// Stands in for the Infragistics control suite: the data grid, shown through a WinForms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Binds a list (IList, IListSource or any IEnumerable; IBindingList changes are followed) to
    /// the columns of Bands[0], adding a column for each property the band lacks. Rows keep list
    /// order until a column's SortIndicator sorts them; column filters mark rows filtered out,
    /// which are hidden or shown disabled as Override.RowFilterAction says. A DataGridView in
    /// virtual mode shows the visible columns and rows. Applying the filters raises FilterRow for each row.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView view;
        private readonly Label caption = new Label { Dock = DockStyle.Top, Visible = false, TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private readonly List<UltraGridRow> listRows = new List<UltraGridRow>();
        private List<UltraGridRow> shownRows = new List<UltraGridRow>();
        private object dataSource;
        private IList list;
        private bool initializing, updating;
        private UltraGridRow initializingRow;
        private string columnsSignature;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                BackgroundColor = SystemColors.Window,
                ShowCellToolTips = true,
            };
            view.CellValueNeeded += View_CellValueNeeded;
            view.CellValuePushed += View_CellValuePushed;
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
            view.CellContentClick += View_CellContentClick;
            view.CellClick += (s, e) => { if (CellAt(e.RowIndex, e.ColumnIndex) is UltraGridCell cell) ClickCell?.Invoke(this, new ClickCellEventArgs(cell)); };
            view.CellToolTipTextNeeded += (s, e) => { if (CellAt(e.RowIndex, e.ColumnIndex) is UltraGridCell cell) e.ToolTipText = cell.ToolTipText ?? cell.Row.ToolTipText; };
            view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.SelectionChanged += (s, e) => Selected.Rows.Items = view.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => shownRows[r.Index]).ToList();
            view.EditingControlShowing += (s, e) => { e.Control.KeyPress -= Editor_KeyPress; e.Control.KeyPress += Editor_KeyPress; };
            view.KeyPress += (s, e) => OnKeyPress(e);
            // The view selects its first row when it gets the focus; only a click or a key selects rows here.
            view.Enter += (s, e) => { if (MouseButtons == MouseButtons.None && IsHandleCreated) BeginInvoke((Action)view.ClearSelection); };
            view.HandleCreated += (s, e) => BeginInvoke((Action)(() => { if (Selected.Rows.Count <= 1) view.ClearSelection(); }));
            // A value the grid cannot store is dropped without notice, here and in the catch of
            // View_CellValuePushed; the Infragistics grid raises its Error event for such a value
            // instead.
            view.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(view);
            Controls.Add(caption);
        }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; } = new RowsCollection();
        public Selected Selected { get; } = new Selected();
        public UltraGridCell ActiveCell => view.CurrentCell == null ? null : CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                caption.Text = value;
                caption.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (!initializing)
                    Bind();
            }
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event RowEventHandler AfterRowUpdate;
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event CellEventHandler ClickCellButton;
        public event CellEventHandler CellChange;
        public event ClickCellEventHandler ClickCell;
        public event FilterRowEventHandler FilterRow;

        /// <summary>
        /// Only the first band is bound and shown, so child lists of the row objects get no band in
        /// this stub, unlike the Infragistics grid, which shows them in further bands below their
        /// parent rows.
        /// </summary>
        private UltraGridBand Band => DisplayLayout.Bands[0];

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Bind();
        }

        /// <summary>Takes the list from DataSource, sets up the columns and creates a row for each object.</summary>
        private void Bind()
        {
            if (list is IBindingList oldList)
                oldList.ListChanged -= List_ListChanged;
            list = dataSource as IList ?? (dataSource as IListSource)?.GetList()
                ?? (dataSource is IEnumerable items ? items.Cast<object>().ToList() : null);
            if (list is IBindingList newList)
                newList.ListChanged += List_ListChanged;

            BindColumns();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
            ResetRows();
        }

        /// <summary>Ties the columns to the list's properties, adding a column for each property the band lacks.</summary>
        private void BindColumns()
        {
            if (DisplayLayout.Bands.Count == 0)
                DisplayLayout.Bands.Add(new UltraGridBand(ListBindingHelper.GetListName(dataSource, null), -1));
            if (dataSource != null)
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource))
                {
                    var column = Band.Columns.Find(property.Name);
                    if (column == null)
                    {
                        column = new UltraGridColumn(property.Name);
                        column.Header.VisiblePosition = Band.Columns.Select(c => c.Header.VisiblePosition).DefaultIfEmpty(-1).Max() + 1;
                        Band.Columns.Add(column);
                    }
                    if (!column.Unbound)
                        column.Property = property;
                }
            columnsSignature = null;
        }

        private void ResetRows()
        {
            listRows.Clear();
            Selected.Rows.Items.Clear();
            if (list != null)
                foreach (var item in list)
                    listRows.Add(new UltraGridRow(this, Band, item));
            Rows.Items = listRows.ToList();
            foreach (var row in listRows)
                RaiseInitializeRow(row, false);
            UpdateView();
        }

        private void RaiseInitializeRow(UltraGridRow row, bool reInitialize)
        {
            var previous = initializingRow;
            initializingRow = row;
            try
            {
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, reInitialize));
            }
            finally
            {
                initializingRow = previous;
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((Action)(() => List_ListChanged(sender, e)));
                return;
            }
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded when e.NewIndex < list.Count && listRows.Count == list.Count - 1:
                    var added = new UltraGridRow(this, Band, list[e.NewIndex]);
                    listRows.Insert(e.NewIndex, added);
                    Rows.Items.Add(added);
                    RaiseInitializeRow(added, false);
                    break;
                case ListChangedType.ItemDeleted when e.NewIndex < listRows.Count && listRows.Count == list.Count + 1:
                    var deleted = listRows[e.NewIndex];
                    listRows.RemoveAt(e.NewIndex);
                    Rows.Items.Remove(deleted);
                    Selected.Rows.Items.Remove(deleted);
                    break;
                case ListChangedType.ItemChanged when e.NewIndex < listRows.Count:
                    // A change made by an InitializeRow handler of the same row is only redrawn.
                    if (listRows[e.NewIndex] != initializingRow)
                        RaiseInitializeRow(listRows[e.NewIndex], true);
                    break;
                default:
                    BindColumns();
                    ResetRows();
                    return;
            }
            UpdateView();
        }

        internal bool DeleteRow(UltraGridRow row)
        {
            if (list == null || list.IsReadOnly || list.IsFixedSize)
                return false;
            list.Remove(row.ListObject);
            if (!(list is IBindingList))
                ResetRows();
            return true;
        }

        private RowFilterAction FilterAction => DisplayLayout.Override.RowFilterAction;

        private bool Editable(UltraGridColumn column) =>
            DisplayLayout.Override.AllowUpdate != DefaultableBoolean.False && Band.Override.AllowUpdate != DefaultableBoolean.False
            && DisplayLayout.Override.CellClickAction != CellClickAction.RowSelect
            && column.CellActivation == Activation.AllowEdit && column.Style != ColumnStyle.Button
            && (column.Property == null ? column.Unbound : !column.Property.IsReadOnly);

        /// <summary>Applies filters and sorting, then shows the visible columns and rows.</summary>
        internal void UpdateView()
        {
            if (initializing || updating || IsDisposed || DisplayLayout.Bands.Count == 0)
                return;
            updating = true;
            try
            {
                foreach (var row in listRows)
                {
                    row.FilteredOut = !Band.Passes(row);
                    // The args are made without the row, so a handler cannot tell which row is
                    // being tested or change whether it is filtered out; the Infragistics
                    // FilterRowEventArgs gives both through Row and RowFilteredOut.
                    FilterRow?.Invoke(this, new FilterRowEventArgs());
                }
                // Only the first column, in Columns order, whose SortIndicator is set sorts the
                // rows; the Infragistics grid sorts by all the columns in the band's
                // SortedColumns, one after another.
                var sortColumn = Band.Columns.FirstOrDefault(c => c.SortIndicator != SortIndicator.None);
                IEnumerable<UltraGridRow> ordered = listRows;
                if (sortColumn != null)
                {
                    var comparer = sortColumn.SortComparer ?? Comparer<object>.Create((x, y) => Comparer.Default.Compare(((UltraGridCell)x).Value, ((UltraGridCell)y).Value));
                    ordered = sortColumn.SortIndicator == SortIndicator.Ascending
                        ? listRows.OrderBy(r => (object)r.Cells[sortColumn], Comparer<object>.Create(comparer.Compare))
                        : listRows.OrderByDescending(r => (object)r.Cells[sortColumn], Comparer<object>.Create(comparer.Compare));
                }
                Rows.Items = ordered.ToList();
                var previousRows = shownRows;
                shownRows = Rows.Items.Where(r => !r.FilteredOut || FilterAction != RowFilterAction.HideFilteredOutRows).ToList();

                var columns = Band.Columns.Where(c => !c.IsHidden).OrderBy(c => c.Header.VisiblePosition).ToList();
                var signature = string.Join("|", columns.Select(c => $"{c.Key}:{c.Header.Caption}:{c.Width}:{c.Style}:{c.SortIndicator}:{Editable(c)}"))
                    + DisplayLayout.AutoFitStyle + DisplayLayout.Override.RowSelectors;
                bool sameRows = shownRows.SequenceEqual(previousRows) && view.RowCount == shownRows.Count;
                if (signature != columnsSignature)
                {
                    sameRows = false;
                    columnsSignature = signature;
                    view.RowCount = 0;
                    view.Columns.Clear();
                    foreach (var column in columns)
                        view.Columns.Add(CreateViewColumn(column));
                    view.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                    view.RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
                    view.SelectionMode = DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                    view.MultiSelect = DisplayLayout.Override.SelectTypeRow != SelectType.Single;
                    if (DisplayLayout.Override.DefaultRowHeight > 0)
                        view.RowTemplate.Height = DisplayLayout.Override.DefaultRowHeight;
                }
                // Rows that are still the same are only redrawn, which keeps an edit in progress.
                if (sameRows)
                {
                    view.Invalidate();
                    return;
                }
                var selected = Selected.Rows.Items.ToList();
                view.RowCount = 0;
                view.RowCount = shownRows.Count;
                view.CurrentCell = null;
                view.ClearSelection();
                foreach (var row in selected.Where(shownRows.Contains))
                    view.Rows[shownRows.IndexOf(row)].Selected = true;
                Selected.Rows.Items = selected.Where(shownRows.Contains).ToList();
                view.Invalidate();
            }
            finally
            {
                updating = false;
            }
        }

        private DataGridViewColumn CreateViewColumn(UltraGridColumn column)
        {
            DataGridViewColumn viewColumn = column.Style == ColumnStyle.Button ? new DataGridViewButtonColumn()
                : column.Property?.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn()
                : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            viewColumn.Name = column.Key;
            viewColumn.HeaderText = column.Header.Caption;
            viewColumn.Tag = column;
            viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            viewColumn.ReadOnly = !Editable(column);
            viewColumn.MinimumWidth = Math.Max(2, column.MinWidth);
            if (column.Width > 0)
            {
                viewColumn.Width = column.Width;
                viewColumn.FillWeight = column.Width;
            }
            if (column.CellMultiLine == DefaultableBoolean.True)
                viewColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            viewColumn.HeaderCell.SortGlyphDirection = column.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                : column.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            return viewColumn;
        }

        internal void AutoResizeColumns()
        {
            if (view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None)
                view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        internal void InvalidateRow(UltraGridRow row)
        {
            int index = shownRows.IndexOf(row);
            if (index >= 0 && index < view.RowCount)
                view.InvalidateRow(index);
        }

        internal string EditingText(UltraGridCell cell) =>
            view.IsCurrentCellInEditMode && CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) == cell
                ? Convert.ToString(view.CurrentCell.EditedFormattedValue) : null;

        private UltraGridCell CellAt(int rowIndex, int columnIndex) =>
            rowIndex >= 0 && rowIndex < shownRows.Count && columnIndex >= 0 && columnIndex < view.Columns.Count
                ? shownRows[rowIndex].Cells[(UltraGridColumn)view.Columns[columnIndex].Tag] : null;

        private bool Disabled(UltraGridRow row) => row.FilteredOut && FilterAction == RowFilterAction.DisableFilteredOutRows;

        private static bool ShownAsText(UltraGridCell cell) => cell.EditorComponent is UltraTextEditor;

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || cell.Hidden)
                return;
            var value = cell.Value;
            // Values are shown with Convert.ToString, so a column's Format and a value list's
            // display text are not applied, as they are in the Infragistics grid.
            if (view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                e.Value = value;
            else
                e.Value = value == null ? cell.Column.NullText : Convert.ToString(value);
        }

        /// <summary>A value the user typed: stored, then BeforeRowUpdate may cancel it and AfterRowUpdate follows; the row is initialized again.</summary>
        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            var old = cell.Value;
            try
            {
                cell.Value = e.Value;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException || ex is ArgumentException)
            {
                return;
            }
            var args = new CancelableRowEventArgs(cell.Row);
            // BeforeRowUpdate and AfterRowUpdate come after each committed cell value, and
            // cancelling restores only that cell; the Infragistics grid raises them once, when the
            // row's changes are committed, usually on leaving the row.
            BeforeRowUpdate?.Invoke(this, args);
            if (args.Cancel)
                cell.Value = old;
            else
                AfterRowUpdate?.Invoke(this, new RowEventArgs(cell.Row));
            RaiseInitializeRow(cell.Row, true);
        }

        /// <summary>
        /// CellChange is raised only for check box cells, here and in View_CellContentClick, once
        /// their change is committed; the Infragistics grid raises it on each change in any cell's
        /// editor, such as each keystroke in a text cell.
        /// </summary>
        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!(view.CurrentCell is DataGridViewCheckBoxCell) || !view.IsCurrentCellDirty)
                return;
            var cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (cell != null)
                CellChange?.Invoke(this, new CellEventArgs(cell));
        }

        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            // Mono's check box cell toggles without CurrentCellDirtyStateChanged: a change not yet committed is committed here.
            if (cell != null && view.CurrentCell is DataGridViewCheckBoxCell box && box.RowIndex == e.RowIndex && box.ColumnIndex == e.ColumnIndex
                && !Equals(box.EditedFormattedValue, cell.Value))
            {
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                CellChange?.Invoke(this, new CellEventArgs(cell));
            }
            if (cell != null && cell.Column.Style == ColumnStyle.Button && !cell.Hidden && !ShownAsText(cell) && !Disabled(cell.Row))
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = (UltraGridColumn)view.Columns[e.ColumnIndex].Tag;
            var indicator = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            foreach (var other in Band.Columns)
                if (other != column)
                    other.SortIndicator = SortIndicator.None;
            column.SortIndicator = indicator;
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e) => OnKeyPress(e);

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            var alternate = DisplayLayout.Override.RowAlternateAppearance;
            if (e.RowIndex % 2 == 1 && !alternate.BackColor.IsEmpty)
                e.CellStyle.BackColor = alternate.BackColor;
            foreach (var appearance in new[] { cell.Column.CellAppearance, cell.HasAppearance ? cell.Appearance : null })
            {
                if (appearance == null)
                    continue;
                if (!appearance.BackColor.IsEmpty)
                    e.CellStyle.BackColor = appearance.BackColor;
                if (!appearance.ForeColor.IsEmpty)
                    e.CellStyle.ForeColor = appearance.ForeColor;
                if (appearance.TextHAlign != HAlign.Default)
                    e.CellStyle.Alignment = (DataGridViewContentAlignment)appearance.ContentAlignment();
            }
            if (Disabled(cell.Row))
                e.CellStyle.ForeColor = SystemColors.GrayText;
        }

        /// <summary>Hidden cells show only their background; progress cells a bar; button images are drawn on the button.</summary>
        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            if (cell.Hidden)
                PaintBackground(e);
            else if (cell.Column.EditorComponent is UltraProgressBar bar)
            {
                PaintBackground(e);
                int.TryParse(Convert.ToString(cell.Value), out var value);
                UltraProgressBar.Paint(e.Graphics, Rectangle.Inflate(e.CellBounds, -2, -3), value, bar.Minimum, bar.Maximum, bar.FillAppearance, Font, ForeColor);
            }
            else if (cell.Column.Style == ColumnStyle.Button && ShownAsText(cell))
            {
                PaintBackground(e);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(cell.Value), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor);
            }
            else if (cell.Column.Style == ColumnStyle.Button && (cell.Column.CellButtonAppearance?.Image ?? cell.Column.CellAppearance?.Image) is Image image)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var size = new Size(Math.Min(image.Width, e.CellBounds.Height - 6), Math.Min(image.Height, e.CellBounds.Height - 6));
                e.Graphics.DrawImage(image, new Rectangle(e.CellBounds.X + (e.CellBounds.Width - size.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2, size.Width, size.Height));
            }
            else
                return;
            e.Handled = true;
        }

        private static void PaintBackground(DataGridViewCellPaintingEventArgs e)
        {
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var brush = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
        }
    }
}
