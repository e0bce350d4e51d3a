// Stands in for the Infragistics control suite: tab control and tab strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Office2007Ribbon }

    public class UltraTab
    {
        private string text;
        private bool visible = true;
        private UltraTabPageControl tabPage;
        internal UltraTabStripControl Owner;

        public string Key { get; set; }
        public string Text
        {
            get => text;
            set { text = value; Owner?.RefreshHeader(); }
        }
        public bool Visible
        {
            get => visible;
            set { visible = value; Owner?.RefreshHeader(); }
        }
        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set { tabPage = value; if (value != null) value.Tab = this; }
        }
    }

    /// <summary>A tab page that scrolls when the tab area is smaller than the designer made it.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTabPageControl() { AutoScroll = true; }

        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTabsCollection : List<UltraTab>
    {
        private readonly UltraTabStripControl owner;
        internal UltraTabsCollection(UltraTabStripControl owner) { this.owner = owner; }

        public UltraTab this[string key] => this.First(t => t.Key == key);

        public new void AddRange(IEnumerable<UltraTab> tabs)
        {
            foreach (var tab in tabs)
                tab.Owner = owner;
            base.AddRange(tabs);
            owner.RefreshHeader();
        }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    /// <summary>
    /// A row of tab buttons over a content area. The selected tab's page and the shared controls
    /// page fill the area. No tab is selected until code selects one or the control is first
    /// shown, which selects the first visible tab without raising the change events.
    /// </summary>
    public class UltraTabStripControl : Control, ISupportInitialize
    {
        private readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None };
        private UltraTab selected;

        public UltraTabStripControl()
        {
            Tabs = new UltraTabsCollection(this);
            Controls.Add(header);
        }

        public UltraTabsCollection Tabs { get; }
        public List<Control> SharedControls { get; } = new List<Control>();
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }

        public UltraTab SelectedTab
        {
            get => selected;
            set => Select(value, true);
        }

        public UltraTab ActiveTab => selected;

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event ActiveTabChangedEventHandler ActiveTabChanged;

        private void Select(UltraTab tab, bool raise)
        {
            if (tab == selected)
                return;
            selected = tab;
            RefreshHeader();
            if (!raise)
                return;
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(tab));
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (selected == null)
                Select(Tabs.FirstOrDefault(t => t.Visible), false);
        }

        internal void RefreshHeader()
        {
            // A hidden selected tab hands the selection to the first visible one.
            if (selected != null && !selected.Visible)
                Select(Tabs.FirstOrDefault(t => t.Visible), true);
            header.Items.Clear();
            foreach (var tab in Tabs.Where(t => t.Visible))
            {
                var button = new ToolStripButton(tab.Text) { Checked = tab == selected, Tag = tab };
                button.Click += (s, e) => SelectedTab = (UltraTab)((ToolStripItem)s).Tag;
                header.Items.Add(button);
            }
            foreach (Control page in Controls)
                if (page is UltraTabPageControl tabPage)
                    tabPage.Visible = tabPage.Tab != null && tabPage.Tab == selected;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            header.SetBounds(0, 0, Width, header.PreferredSize.Height);
            var area = new System.Drawing.Rectangle(0, header.Height, Width, Math.Max(0, Height - header.Height));
            foreach (Control page in Controls)
            {
                // A page first laid out has the designer's size, scaled: it keeps that much room to scroll in.
                if (page is UltraTabPageControl tabPage && tabPage.AutoScrollMinSize.IsEmpty)
                    tabPage.AutoScrollMinSize = tabPage.Size;
                if (page != header)
                    page.Bounds = area;
            }
            if (SharedControlsPage != null)
                SharedControlsPage.SendToBack();
        }

        public void BeginInit() { }
        public void EndInit() => RefreshHeader();
    }

    /// <summary>A tab strip whose tabs carry their own pages.</summary>
    public class UltraTabControl : UltraTabStripControl { }
}
