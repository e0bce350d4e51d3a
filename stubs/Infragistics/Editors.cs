// Stands in for the Infragistics control suite: text, combo and check editors, progress bar, status bar, list view.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A combo box of ValueListItems; SelectionChanged follows the selected item.</summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection(base.Items);
        }

        public new ValueListItemsCollection Items { get; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance ItemAppearance { get; set; }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// DropDownStyle is only stored, so the base ComboBox stays editable, unlike the library,
        /// where DropDownList stops typing in the editor.
        /// </summary>
        public new Infragistics.Win.DropDownStyle DropDownStyle { get; set; }

        public new ValueListItem SelectedItem
        {
            get => base.SelectedItem as ValueListItem;
            set => base.SelectedItem = value;
        }

        public event EventHandler SelectionChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle { Default, Continuous }

    /// <summary>A bar filled to Value between Minimum and Maximum in FillAppearance's colour.</summary>
    public class UltraProgressBar : Control
    {
        private int value;

        public UltraProgressBar() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); }

        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Value
        {
            get => value;
            set { this.value = value; Invalidate(); }
        }
        public Infragistics.Win.Appearance FillAppearance { get; set; } = new Infragistics.Win.Appearance();
        public DefaultableBoolean UseOsThemes { get; set; }
        public ProgressBarStyle Style { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Paint(e.Graphics, ClientRectangle, value, Minimum, Maximum, FillAppearance, Font, ForeColor);
        }

        /// <summary>Draws a bar with its percentage; the grid uses it for cells of a progress column.</summary>
        internal static void Paint(Graphics g, Rectangle r, int value, int min, int max, Infragistics.Win.Appearance fill, Font font, Color textColor)
        {
            g.FillRectangle(SystemBrushes.Window, r);
            var share = max > min ? Math.Max(0, Math.Min(1.0, (value - min) / (double)(max - min))) : 0;
            var color = fill?.BackColor.IsEmpty == false ? fill.BackColor : fill?.ForeColor.IsEmpty == false ? fill.ForeColor : SystemColors.Highlight;
            using (var brush = new SolidBrush(color))
                g.FillRectangle(brush, r.X, r.Y, (int)(r.Width * share), r.Height);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            TextRenderer.DrawText(g, (int)(share * 100) + " %", font, r, textColor);
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Default, Progress }

    public class UltraStatusPanel
    {
        private string text;
        internal UltraStatusBar Owner;

        public string Key { get; set; }
        public string Text
        {
            get => text;
            set { text = value; Owner?.Invalidate(); }
        }
        public int Width { get; set; }
        public PanelStyle Style { get; set; }
        /// <summary>
        /// ToolTipText is stored, but no tooltip is ever shown, unlike the library, which shows it
        /// over the panel.
        /// </summary>
        public string ToolTipText { get; set; }
        public ProgressBarInfo ProgressBarInfo { get; } = new ProgressBarInfo();
    }

    public class ProgressBarInfo
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        /// <summary>
        /// Setting Value here does not redraw the status bar, unlike the library, which repaints
        /// the panel. In this stub only a panel's Text setter invalidates the bar.
        /// </summary>
        public int Value { get; set; }
        public Infragistics.Win.Appearance FillAppearance { get; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.UltraWinProgressBar.ProgressBarStyle Style { get; set; }
    }

    public class StatusPanelsCollection : System.Collections.ObjectModel.KeyedCollection<string, UltraStatusPanel>
    {
        private readonly UltraStatusBar owner;
        internal StatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }
        protected override string GetKeyForItem(UltraStatusPanel item) => item.Key ?? "";
        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (var panel in panels)
            {
                panel.Owner = owner;
                Add(panel);
            }
        }
    }

    /// <summary>A bar docked at the bottom that draws its panels side by side (text or progress).</summary>
    public class UltraStatusBar : Control, ISupportInitialize
    {
        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public StatusPanelsCollection Panels { get; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Infragistics.Win.Appearance Appearance { get; } = new Infragistics.Win.Appearance();

        protected override void OnPaint(PaintEventArgs e)
        {
            int x = 0;
            foreach (var panel in Panels)
            {
                var r = new Rectangle(x + 1, 1, Math.Min(panel.Width, Width - x) - 2, Height - 2);
                if (panel.Style == PanelStyle.Progress)
                {
                    var info = panel.ProgressBarInfo;
                    Infragistics.Win.UltraWinProgressBar.UltraProgressBar.Paint(e.Graphics, r, info.Value, info.Minimum, info.Maximum, info.FillAppearance, Font, ForeColor);
                }
                else
                    TextRenderer.DrawText(e.Graphics, panel.Text, Font, r, ForeColor, TextFormatFlags.VerticalCenter);
                x += panel.Width;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { Default, List }

    public class UltraListViewItem
    {
        /// <summary>
        /// subItemValues and appearance are ignored in this stub, unlike the library, which keeps
        /// the sub-item values for detail columns and applies the appearance to the item.
        /// </summary>
        public UltraListViewItem(object value, object[] subItemValues, Infragistics.Win.Appearance appearance)
        {
            Value = value;
        }

        public object Value { get; }
        public string Key { get; set; }
    }

    public class UltraListViewItemsCollection
    {
        private readonly UltraListView owner;
        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }

        public void Clear() => ((ListView)owner).Items.Clear();
        public UltraListViewItem Add(string key, object value)
        {
            var item = new UltraListViewItem(value, null, null) { Key = key };
            AddRange(new[] { item });
            return item;
        }
        public void AddRange(UltraListViewItem[] items)
        {
            foreach (var item in items)
                ((ListView)owner).Items.Add(new ListViewItem(Convert.ToString(item.Value)) { Name = item.Key, Tag = item });
        }
    }

    public class UltraListViewColumn
    {
        public int Width { get; set; }
    }

    public class UltraListViewSettingsList
    {
        public int ColumnWidth { get; set; }
        public Size ImageSize { get; set; }
        public bool MultiColumn { get; set; }
    }

    /// <summary>A WinForms list view in list mode that shows each item's value.</summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        public UltraListView()
        {
            base.View = System.Windows.Forms.View.List;
            Items = new UltraListViewItemsCollection(this);
        }

        public new UltraListViewItemsCollection Items { get; }
        public UltraListViewColumn MainColumn { get; } = new UltraListViewColumn();
        public Infragistics.Win.TextRenderingMode TextRenderingMode { get; set; }
        /// <summary>
        /// View, MainColumn and ViewSettingsList are only stored. The list always shows in WinForms
        /// List view, whereas the library changes its layout by View and sizes its columns and
        /// images by these settings.
        /// </summary>
        public new UltraListViewStyle View { get; set; }
        public UltraListViewSettingsList ViewSettingsList { get; } = new UltraListViewSettingsList();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
