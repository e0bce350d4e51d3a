// Stands in for the Infragistics control suite: explorer bar with groups, items and containers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { Default, ControlContainer, SmallImages }
    public enum ItemDragStyle { Default, None, WithinAndAcrossGroups }
    public enum ItemHotTrackStyle { Default, HighlightEntireItem }
    public enum ItemStyle { Default, Label, Button }
    public enum UltraExplorerBarStyle { Default, ExplorerBar, OutlookNavigationPane }
    public enum UltraExplorerBarViewStyle { Default, Office2010 }
    public enum ItemDragAction { Move, Copy }
    public enum ClickArea { Item, Group }

    public class Margins
    {
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
    }

    public class AppearancesSet
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance ActiveAppearance { get; set; }
        public Infragistics.Win.Appearance CheckedAppearance { get; set; }
        public Infragistics.Win.Appearance HotTrackAppearance { get; set; }
        public Infragistics.Win.Appearance HeaderAppearance { get; set; }
    }

    public class NotificationBadgeSettings
    {
        public Infragistics.Win.Notifications.NotificationBadgeVisibility Visibility { get; set; }
    }

    public class GroupSettings
    {
        public DefaultableBoolean AllowItemDrop { get; set; }
        public AppearancesSet AppearancesLarge { get; } = new AppearancesSet();
        public AppearancesSet AppearancesSmall { get; } = new AppearancesSet();
        public UIElementBorderStyle BorderStyleItemArea { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
        public string NavigationPaneCollapsedGroupAreaText { get; set; }
        public ShowInkButton ShowInkButton { get; set; }
        public GroupStyle Style { get; set; }
        public DefaultableBoolean UseMnemonics { get; set; }
        public DefaultableBoolean HeaderVisible { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public NotificationBadgeSettings NotificationBadgeSettings { get; } = new NotificationBadgeSettings();
        public int ContainerHeight { get; set; } = 100;
        public Margins ItemAreaInnerMargins { get; } = new Margins();
        public Margins ItemAreaOuterMargins { get; } = new Margins();
    }

    public class ItemSettings
    {
        /// <summary>
        /// AllowDragCopy is never read: a drag here only moves an item, and ItemDropped always
        /// reports ItemDragAction.Move, while Infragistics can also copy an item when this setting
        /// allows it.
        /// </summary>
        public ItemDragStyle AllowDragCopy { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public AppearancesSet AppearancesSmall { get; } = new AppearancesSet();
        public DefaultableBoolean HotTracking { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public ItemStyle Style { get; set; }
        public DefaultableBoolean ReserveImageSpace { get; set; }
        public DefaultableBoolean UseDefaultImage { get; set; }
    }

    public class UltraExplorerBarItem : SubObjectBase
    {
        private string text;
        private bool visible = true;

        public string Key { get; set; }
        public string Text
        {
            get => text;
            set { text = value; Group?.Bar?.Build(); }
        }
        public bool Visible
        {
            get => visible;
            set { visible = value; Group?.Bar?.Build(); }
        }
        public UltraExplorerBarGroup Group { get; internal set; }
        public bool Active
        {
            get => Group?.Bar?.ActiveItem == this;
            set { if (value) Group?.Bar?.SetActiveItem(this); }
        }
    }

    public class UltraExplorerBarItemsCollection : List<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup group;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

        public UltraExplorerBarItem this[string key] => this.First(i => i.Key == key);

        public new void Add(UltraExplorerBarItem item) => AddRange(new[] { item });

        public new void AddRange(IEnumerable<UltraExplorerBarItem> items)
        {
            foreach (var item in items.ToList())
            {
                item.Group = group;
                base.Add(item);
            }
            group.Bar?.Build();
        }

        public new void Remove(UltraExplorerBarItem item)
        {
            if (base.Remove(item))
                item.Group = null;
            group.Bar?.Build();
        }

        public new void Clear()
        {
            ForEach(i => i.Group = null);
            base.Clear();
            group.Bar?.Build();
        }
    }

    public class UltraExplorerBarGroup
    {
        private string text;
        private bool visible = true;
        private bool selected;
        internal UltraExplorerBar Bar;

        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }

        public string Key { get; set; }
        public string Text
        {
            get => text;
            set { text = value; Bar?.Build(); }
        }
        public bool Visible
        {
            get => visible;
            set { visible = value; Bar?.Build(); }
        }
        public bool Selected
        {
            get => selected;
            set
            {
                if (value && Bar != null)
                    foreach (var group in Bar.Groups)
                        group.selected = false;
                selected = value;
                Bar?.Invalidate(true);
            }
        }
        public UltraExplorerBarContainerControl Container { get; set; }
        public UltraExplorerBarItemsCollection Items { get; }
        public GroupSettings Settings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
    }

    public class UltraExplorerBarGroupsCollection : List<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

        public UltraExplorerBarGroup this[string key] => this.FirstOrDefault(g => g.Key == key);

        public new void AddRange(IEnumerable<UltraExplorerBarGroup> groups)
        {
            foreach (var group in groups)
                group.Bar = bar;
            base.AddRange(groups);
            bar.Build();
        }
    }

    public class UltraExplorerBarContainerControl : Panel { }

    /// <summary>The header of a group, handed to the creation filter.</summary>
    public class UltraExplorerBarGroupHeaderUIElement : UIElement
    {
        internal UltraExplorerBarGroupHeaderUIElement(UltraExplorerBarGroup group) : base(null, group) { }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableContextMenuInitializingEventArgs(UltraExplorerBarItem item, ClickArea clickArea, ContextMenu contextMenu)
        {
            Item = item;
            ClickArea = clickArea;
            ContextMenu = contextMenu;
        }

        public UltraExplorerBarItem Item { get; }
        public ClickArea ClickArea { get; }
        public ContextMenu ContextMenu { get; }
    }

    public class ItemDragOverEventArgs : EventArgs
    {
        public ItemDragOverEventArgs(UltraExplorerBarItem item, UltraExplorerBarGroup targetGroup)
        {
            Item = item;
            TargetGroup = targetGroup;
        }

        public UltraExplorerBarItem Item { get; }
        public UltraExplorerBarGroup TargetGroup { get; }
        public bool AllowDrop { get; set; } = true;
        public Cursor DragCursor { get; set; }
    }

    public class ItemDroppedEventArgs : EventArgs
    {
        public ItemDroppedEventArgs(UltraExplorerBarItem item, ItemDragAction dragAction, UltraExplorerBarGroup originalGroup)
        {
            Item = item;
            DragAction = dragAction;
            OriginalGroup = originalGroup;
        }

        public UltraExplorerBarItem Item { get; }
        public ItemDragAction DragAction { get; }
        public UltraExplorerBarGroup OriginalGroup { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);
    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);
    public delegate void ItemDroppedEventHandler(object sender, ItemDroppedEventArgs e);
    public delegate void ItemDragOverEventHandler(object sender, ItemDragOverEventArgs e);
    public delegate void CancelableContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);

    /// <summary>
    /// Groups stacked from the top: a header for each visible group, then its container or its
    /// visible items. Clicking an item activates it; items can be dragged onto other groups and
    /// have a context menu.
    /// </summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24, ItemHeight = 22;
        private readonly List<Control> built = new List<Control>();
        private readonly ToolTip toolTip = new ToolTip();
        private IUIElementCreationFilter creationFilter;
        private bool initializing, buildPending;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            BackColor = SystemColors.Window;
        }

        public UltraExplorerBarGroupsCollection Groups { get; }
        public UltraExplorerBarItem ActiveItem { get; private set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Infragistics.Win.Appearance NavigationSplitterAppearance { get; set; }
        public bool AnimationEnabled { get; set; }
        /// <summary>
        /// Style and ViewStyle are stored but never read, and neither is AnimationEnabled: the stub
        /// always stacks every visible group with its items below it, whereas Infragistics draws an
        /// OutlookNavigationPane that shows only the selected group's items, and changes its look
        /// with the view style.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public Size ImageSizeSmall { get; set; }
        public Margins Margins { get; } = new Margins();
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();

        public IUIElementCreationFilter CreationFilter
        {
            get => creationFilter;
            set { creationFilter = value; Build(); }
        }

        public event ItemClickEventHandler ItemClick;
        public event ActiveItemChangedEventHandler ActiveItemChanged;
        public event ItemDroppedEventHandler ItemDropped;
        public event ItemDragOverEventHandler ItemDragOver;
        public event CancelableContextMenuInitializingEventHandler ContextMenuInitializing;

        /// <summary>Makes the item active; a click raises ActiveItemChanged also when the item already is.</summary>
        internal void SetActiveItem(UltraExplorerBarItem item, bool clicked = false)
        {
            if (ActiveItem == item && !clicked)
                return;
            ActiveItem = item;
            ActiveItemChanged?.Invoke(this, new ItemEventArgs(item));
            Build();
        }

        /// <summary>Rebuilds the headers and items; once shown, after the current event has finished.</summary>
        internal void Build()
        {
            if (initializing || IsDisposed || buildPending)
                return;
            if (!IsHandleCreated)
            {
                DoBuild();
                return;
            }
            buildPending = true;
            BeginInvoke((Action)DoBuild);
        }

        private void DoBuild()
        {
            buildPending = false;
            if (IsDisposed)
                return;
            SuspendLayout();
            foreach (var control in built)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            built.Clear();
            foreach (var group in Groups)
            {
                if (group.Container != null && group.Container.Parent != this)
                    Controls.Add(group.Container);
                if (group.Container != null)
                    group.Container.Visible = group.Visible;
                if (!group.Visible)
                    continue;
                Add(new GroupHeader(this, group));
                if (group.Container == null)
                    foreach (var item in group.Items.Where(i => i.Visible))
                        Add(ItemLabel(item));
            }
            ResumeLayout();
            PerformLayout();
        }

        private void Add(Control control)
        {
            built.Add(control);
            Controls.Add(control);
        }

        private Label ItemLabel(UltraExplorerBarItem item)
        {
            var label = new Label { Text = item.Text, Tag = item, Height = ItemHeight, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(12, 0, 0, 0), Cursor = Cursors.Hand };
            (ItemSettings.AppearancesSmall.Appearance)?.ApplyTo(label);
            if (item == ActiveItem)
                label.Font = new Font(label.Font, FontStyle.Bold | FontStyle.Underline);
            // Only the group's ItemSettings.Enabled is checked, and the bar's ItemSettings.Enabled
            // is ignored; Infragistics falls back to the bar-level settings when a group's value
            // is Default.
            label.Enabled = item.Group?.ItemSettings.Enabled != DefaultableBoolean.False;
            var down = Point.Empty;
            label.MouseDown += (s, e) =>
            {
                down = e.Location;
                if (e.Button == MouseButtons.Right)
                    ShowContextMenu(item, label, e.Location);
            };
            label.MouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left)
                    return;
                ItemClick?.Invoke(this, new ItemEventArgs(item));
                SetActiveItem(item, true);
            };
            label.MouseMove += (s, e) =>
            {
                var moved = Math.Abs(e.X - down.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - down.Y) > SystemInformation.DragSize.Height;
                if (e.Button == MouseButtons.Left && moved && AllowDrop && item.Group?.ItemSettings.AllowDragMove != ItemDragStyle.None)
                    label.DoDragDrop(item, DragDropEffects.Move);
            };
            return label;
        }

        private void ShowContextMenu(UltraExplorerBarItem item, Control control, Point location)
        {
            var menu = new ContextMenu();
            var args = new CancelableContextMenuInitializingEventArgs(item, ClickArea.Item, menu);
            ContextMenuInitializing?.Invoke(this, args);
            // This menu is offered only for items, with ClickArea.Item, and a right click on a
            // group header raises nothing; Infragistics also raises ContextMenuInitializing for
            // groups, which is what ClickArea.Group is for.
            if (!args.Cancel && menu.MenuItems.Count > 0)
                menu.Show(control, location);
        }

        private UltraExplorerBarGroup GroupAt(Point screenPoint)
        {
            var point = PointToClient(screenPoint);
            UltraExplorerBarGroup found = null;
            foreach (var header in built.OfType<GroupHeader>())
                if (header.Top <= point.Y)
                    found = header.Group;
            return found;
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            var item = drgevent.Data.GetData(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;
            var target = GroupAt(new Point(drgevent.X, drgevent.Y));
            if (item == null || target == null)
                return;
            var args = new ItemDragOverEventArgs(item, target);
            ItemDragOver?.Invoke(this, args);
            drgevent.Effect = args.AllowDrop ? DragDropEffects.Move : DragDropEffects.None;
            if (args.DragCursor != null)
                Cursor.Current = args.DragCursor;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            var item = drgevent.Data.GetData(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;
            var target = GroupAt(new Point(drgevent.X, drgevent.Y));
            if (item == null || target == null || target == item.Group || drgevent.Effect == DragDropEffects.None)
                return;
            var original = item.Group;
            original?.Items.Remove(item);
            target.Items.Add(item);
            ItemDropped?.Invoke(this, new ItemDroppedEventArgs(item, ItemDragAction.Move, original));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.AllowDrop = true;
            e.Control.DragOver += (s, a) => OnDragOver(a);
            e.Control.DragDrop += (s, a) => OnDragDrop(a);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = Margins.Top;
            foreach (var control in built)
            {
                var header = control as GroupHeader;
                control.SetBounds(0, y, Width, header != null ? HeaderHeight : ItemHeight);
                y += control.Height;
                var container = header?.Group.Container;
                if (container != null)
                {
                    int height = header.Group.Settings.ContainerHeight;
                    container.SetBounds(0, y, Width, height);
                    y += height;
                }
            }
        }

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            Build();
        }

        /// <summary>A group header: its text, and what the creation filter adds to it.</summary>
        private class GroupHeader : Control
        {
            private readonly UltraExplorerBar bar;
            private UltraExplorerBarGroupHeaderUIElement element;

            public GroupHeader(UltraExplorerBar bar, UltraExplorerBarGroup group)
            {
                this.bar = bar;
                Group = group;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }

            public UltraExplorerBarGroup Group { get; }

            protected override void OnSizeChanged(EventArgs e)
            {
                base.OnSizeChanged(e);
                element = new UltraExplorerBarGroupHeaderUIElement(Group) { Rect = ClientRectangle };
                if (bar.CreationFilter?.BeforeCreateChildElements(element) != true)
                    bar.CreationFilter?.AfterCreateChildElements(element);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var appearance = Group.Settings.AppearancesSmall.HeaderAppearance;
                var color = appearance?.BackColor2.IsEmpty == false ? appearance.BackColor2 : SystemColors.ControlLight;
                using (var brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                var font = Group.Selected ? new Font(Font, FontStyle.Bold) : Font;
                TextRenderer.DrawText(e.Graphics, Group.Text, font, Rectangle.Inflate(ClientRectangle, -6, 0), ForeColor, TextFormatFlags.VerticalCenter);
                element?.Draw(e.Graphics);
            }

            /// <summary>
            /// A header click that misses the creation filter's elements selects the group and
            /// never collapses it, so a group's items stay shown; in the Infragistics ExplorerBar
            /// style, a header click expands or collapses the group.
            /// </summary>
            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                var hit = element?.ElementAt(e.Location);
                if (hit != null)
                    hit.Click();
                else
                    Group.Selected = true;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                var hit = element?.ElementAt(e.Location);
                var info = hit?.ToolTipItem?.GetToolTipInfo(e.Location, hit, null, new ToolTipInfo());
                Cursor = hit?.Appearance?.Cursor ?? Cursors.Default;
                if (bar.toolTip.GetToolTip(this) != (info?.ToolTipText ?? ""))
                    bar.toolTip.SetToolTip(this, info?.ToolTipText);
            }
        }
    }
}
