// Stands in for the Infragistics control suite: grid layout, bands, columns, groups and filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Only two operators exist here; the library's enum has many more, such as greater-than,
    /// less-than, starts-with and wildcard matching.
    /// </summary>
    public enum FilterComparisionOperator { Equals, Contains }
    public enum SortIndicator { None, Ascending, Descending }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit }
    public enum AllowGroupSwapping { Default, NotAllowed }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum ButtonDisplayStyle { Default, Always }
    public enum CellClickAction { Default, Edit, RowSelect }
    public enum ColumnAutoSizeMode { Default, None }
    public enum ColumnStyle { Default, Button, Link, DateTime }
    public enum GroupByMode { Default, Text }
    public enum LabelPosition { Default, None }
    public enum RowFilterAction { HideFilteredOutRows, DisableFilteredOutRows, AppearancesOnly }
    public enum RowLayoutSizing { Default, None }
    public enum RowLayoutStyle { None, GroupLayout, ColumnLayout }
    public enum ViewStyle { Default, SingleBand }
    public enum ViewStyleBand { Default, Horizontal, OutlookGroupBy }
    public enum SelectType { Default, None, Single }
    public enum HeaderClickAction { Default, SortMulti }
    public enum ScrollBounds { Default, ScrollToLastItem }
    public enum ScrollStyle { Default, Immediate }
    public enum AllowAddNew { Default, No }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum AllowRowSummaries { Default, SingleSummaryBasedOnDataType }
    public enum SortDirection { Default, Ascending }
    public enum RowLayoutColumnInfoContext { Column, Group }
    public enum PerformAutoSizeType { None, VisibleRows }

    public class UltraGridOverride
    {
        private Infragistics.Win.Appearance rowAlternateAppearance, cellAppearance;

        public DefaultableBoolean AllowRowFiltering { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public Infragistics.Win.Appearance RowAlternateAppearance
        {
            get => rowAlternateAppearance ??= new Infragistics.Win.Appearance();
            set => rowAlternateAppearance = value;
        }
        public Infragistics.Win.Appearance CellAppearance
        {
            get => cellAppearance ??= new Infragistics.Win.Appearance();
            set => cellAppearance = value;
        }
        public RowFilterAction RowFilterAction { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public AllowGroupSwapping AllowGroupSwapping { get; set; }
        public int DefaultRowHeight { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
    }

    public class GroupByBox
    {
        public string Prompt { get; set; }
        public bool Hidden { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        private readonly UltraGridLayout layout;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        public int Count => bands.Count;
        public UltraGridBand this[int index] => bands[index];

        public void Add(UltraGridBand band)
        {
            band.Grid = layout.Grid;
            bands.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator() => bands.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridLayout
    {
        internal readonly UltraGrid Grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            BandsSerializer = new BandsCollection(this);
        }

        public BandsCollection BandsSerializer { get; }
        public BandsCollection Bands => BandsSerializer;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public AutoFitStyle AutoFitStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }

        /// <summary>Applies the column filters again and shows the rows that pass them.</summary>
        public void RefreshFilters() => Grid.UpdateView();

        /// <summary>
        /// Both arguments are ignored, and every column is sized the same way; in the library,
        /// sizeHiddenColumns decides whether hidden columns are sized, and the type decides which
        /// rows are measured.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type) => Grid.AutoResizeColumns();
    }

    public class HeaderBase
    {
        private readonly Action changed;
        private string caption;
        internal HeaderBase(string key, Action changed)
        {
            caption = key;
            this.changed = changed;
        }

        public string Caption
        {
            get => caption;
            set { caption = value; changed(); }
        }
        public int VisiblePosition { get; set; }
    }

    public class RowLayoutColumnInfo
    {
        public RowLayoutColumnInfo() { }
        /// <summary>
        /// Every argument is dropped, so the info keeps its defaults; the library sets the context,
        /// key and hidden state from them.
        /// </summary>
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key, int index, DefaultableBoolean hidden) { }

        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public int LabelSpan { get; set; }
        public Size PreferredCellSize { get; set; }
        public RowLayoutSizing AllowCellSizing { get; set; }
        public RowLayoutSizing AllowLabelSizing { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public int ParentGroupIndex { get; set; }
        public string ParentGroupKey { get; set; }
    }

    public class RowLayoutColumnInfosCollection : List<RowLayoutColumnInfo> { }

    public class RowLayout
    {
        /// <summary>
        /// The key is dropped here, unlike the library's row layout, which keeps it.
        /// </summary>
        public RowLayout(string key) { }
        public RowLayoutColumnInfosCollection ColumnInfos { get; } = new RowLayoutColumnInfosCollection();
        public RowLayoutStyle RowLayoutStyle { get; set; }
    }

    /// <summary>A column: bound to the property named by its key, or holding each row's own value.</summary>
    public class UltraGridColumn
    {
        private bool hidden;
        private int width;
        private SortIndicator sortIndicator;
        private ColumnStyle style;
        internal UltraGridBand Band;
        internal PropertyDescriptor Property;
        internal readonly bool Unbound;

        public UltraGridColumn(string key) : this(key, -1) { }

        public UltraGridColumn(string key, int nonBoundIndex)
        {
            Key = key;
            Unbound = nonBoundIndex >= 0;
            Header = new HeaderBase(key, Changed);
        }

        public UltraGridColumn(string key, int nonBoundIndex, object valueList, int groupId, SortIndicator sortIndicator, bool hidden)
            : this(key, nonBoundIndex)
        {
            this.sortIndicator = sortIndicator;
            this.hidden = hidden;
        }

        public UltraGridColumn(string key, int nonBoundIndex, object valueList, int groupId, int originX, int originY)
            : this(key, nonBoundIndex) { }

        public string Key { get; }
        public HeaderBase Header { get; }
        public bool Hidden
        {
            get => hidden;
            set { if (hidden != value) { hidden = value; Changed(); } }
        }
        public int Width
        {
            get => width;
            set { width = value; Changed(); }
        }
        public SortIndicator SortIndicator
        {
            get => sortIndicator;
            set { sortIndicator = value; Changed(); }
        }
        public ColumnStyle Style
        {
            get => style;
            set { style = value; Changed(); }
        }
        public IComparer SortComparer { get; set; }
        public object EditorComponent { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AutoEditMode { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public SortDirection InitialSortDirection { get; set; }
        public Infragistics.Win.Appearance CellAppearance { get; set; }
        public Infragistics.Win.Appearance CellButtonAppearance { get; set; }
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; }
        public Activation CellActivation { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public GroupByMode GroupByMode { get; set; }
        public string NullText { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();

        internal bool IsHidden =>
            hidden || (RowLayoutColumnInfo.ParentGroupKey != null && Band?.Groups[RowLayoutColumnInfo.ParentGroupKey]?.Hidden == true);

        private void Changed() => Band?.Grid?.UpdateView();
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        private readonly UltraGridBand band;
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public UltraGridColumn this[string key] =>
            Find(key) ?? throw new ArgumentException("No column with the key " + key);

        internal UltraGridColumn Find(string key) =>
            columns.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));

        public void AddRange(object[] range)
        {
            foreach (UltraGridColumn column in range)
                Add(column);
        }

        internal void Add(UltraGridColumn column)
        {
            column.Band = band;
            columns.Add(column);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RowLayoutGroupInfo
    {
        public RowLayoutSizing AllowCellSizing { get; set; }
        public RowLayoutSizing AllowLabelSizing { get; set; }
        public int LabelSpan { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
    }

    /// <summary>A group of columns; hiding it hides the columns whose ParentGroupKey names it.</summary>
    public class UltraGridGroup
    {
        private bool hidden;
        internal UltraGridBand Band;

        public UltraGridGroup(string key, int id)
        {
            Key = key;
            Header = new HeaderBase(key, () => Band?.Grid?.UpdateView());
        }

        public string Key { get; set; }
        public HeaderBase Header { get; }
        public bool Hidden
        {
            get => hidden;
            set { hidden = value; Band?.Grid?.UpdateView(); }
        }
        public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
    }

    public class GroupsCollection : IEnumerable<UltraGridGroup>
    {
        private readonly List<UltraGridGroup> groups = new List<UltraGridGroup>();
        private readonly UltraGridBand band;
        internal GroupsCollection(UltraGridBand band) { this.band = band; }

        public UltraGridGroup this[string key] => groups.FirstOrDefault(g => g.Key == key);

        public void AddRange(UltraGridGroup[] range)
        {
            foreach (var group in range)
            {
                group.Band = band;
                groups.Add(group);
            }
        }

        public IEnumerator<UltraGridGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class FilterCondition
    {
        public FilterCondition() { }

        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            ComparisionOperator = comparisionOperator;
            CompareValue = compareValue;
        }

        public object CompareValue { get; set; }
        public FilterComparisionOperator ComparisionOperator { get; set; }

        /// <summary>Equals compares text case-insensitively, or values; Contains looks for the text.</summary>
        internal bool Matches(object value)
        {
            if (ComparisionOperator == FilterComparisionOperator.Contains)
                return (Convert.ToString(value) ?? "").IndexOf(Convert.ToString(CompareValue) ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
            if (value == null || CompareValue == null)
                return value == null && CompareValue == null;
            if (value is string || CompareValue is string)
                return string.Equals(Convert.ToString(value), Convert.ToString(CompareValue), StringComparison.OrdinalIgnoreCase);
            return Equals(value, CompareValue);
        }
    }

    public class FilterConditionsCollection : List<FilterCondition>
    {
        public void Add(FilterComparisionOperator comparisionOperator, object compareValue) =>
            Add(new FilterCondition(comparisionOperator, compareValue));
    }

    public class ColumnFilter
    {
        public FilterConditionsCollection FilterConditions { get; } = new FilterConditionsCollection();
    }

    public class ColumnFiltersCollection
    {
        internal readonly Dictionary<string, ColumnFilter> Filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        public ColumnFilter this[string key] =>
            Filters.TryGetValue(key, out var filter) ? filter : Filters[key] = new ColumnFilter();
    }

    public class UltraGridBand
    {
        internal UltraGrid Grid;

        /// <summary>
        /// The key and parentIndex are dropped, so this band has no key and no parent band, unlike
        /// the library's band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Columns = new ColumnsCollection(this);
            Groups = new GroupsCollection(this);
        }

        public ColumnsCollection Columns { get; }
        public GroupsCollection Groups { get; }
        public ColumnFiltersCollection ColumnFilters { get; } = new ColumnFiltersCollection();
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public int LevelCount { get; set; }
        public List<RowLayout> RowLayouts { get; } = new List<RowLayout>();

        /// <summary>True when every condition of every column filter holds for the row.</summary>
        internal bool Passes(UltraGridRow row) =>
            ColumnFilters.Filters.All(f => Columns.Find(f.Key) == null || f.Value.FilterConditions.All(c => c.Matches(row.Cells[f.Key].Value)));
    }
}
