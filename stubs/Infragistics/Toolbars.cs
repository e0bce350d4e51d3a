// Stands in for the Infragistics control suite: toolbars manager, toolbars and tools.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle { Default, ImageAndText }
    public enum DockedPosition { Left, Right, Top, Bottom }

    public class AppearancesSmall
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class SharedProps
    {
        private string caption;
        internal Action Changed;

        public string Caption
        {
            get => caption;
            set { caption = value; Changed?.Invoke(); }
        }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public ToolDisplayStyle DisplayStyle { get; set; }
    }

    /// <summary>A tool; tools with the same key in the manager and on toolbars share one SharedProps.</summary>
    public abstract class ToolBase
    {
        internal UltraToolbarsManager Manager;

        protected ToolBase(string key) { Key = key; }

        public string Key { get; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public SharedProps SharedProps =>
            Manager?.Tools.FirstOrDefault(t => t.Key == Key)?.SharedPropsInternal ?? SharedPropsInternal;
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
    }

    public class ToolsCollection : List<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        internal ToolsCollection(Func<UltraToolbarsManager> manager) { this.manager = manager; }

        public ToolBase this[string key] => this.First(t => t.Key == key);

        public new void AddRange(IEnumerable<ToolBase> tools)
        {
            base.AddRange(tools);
            manager()?.Changed();
        }

        internal void Attach(UltraToolbarsManager owner)
        {
            foreach (var tool in this)
                tool.Manager = owner;
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        internal UltraToolbarsManager Manager;

        public UltraToolbar(string key)
        {
            Key = key;
            NonInheritedTools = new ToolsCollection(() => Manager);
        }

        public string Key { get; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsStockToolbar { get; set; }
        public string Text { get; set; }
        public ToolsCollection NonInheritedTools { get; }
        public ToolsCollection Tools => NonInheritedTools;
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    public class ToolbarsCollection : List<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

        public UltraToolbar this[string key] => this.First(t => t.Key == key);

        public new void AddRange(IEnumerable<UltraToolbar> toolbars)
        {
            foreach (var toolbar in toolbars)
                toolbar.Manager = manager;
            base.AddRange(toolbars);
            manager.Changed();
        }
    }

    public class MiniToolbar
    {
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection(() => null);
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>Holds the toolbars; the top dock area shows them as one tool strip.</summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Toolbars = new ToolbarsCollection(this);
            Tools = new ToolsCollection(() => this);
        }

        public int DesignerFlags { get; set; }
        public ContainerControl DockWithinContainer { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();
        public ToolbarsCollection Toolbars { get; }
        public ToolsCollection Tools { get; }

        public event ToolClickEventHandler ToolClick;

        internal void Changed()
        {
            Tools.Attach(this);
            foreach (var toolbar in Toolbars)
                toolbar.NonInheritedTools.Attach(this);
            foreach (var tool in Tools)
                tool.SharedPropsInternal.Changed = () => DockAreas.ForEach(a => a.Build());
            DockAreas.ForEach(a => a.Build());
        }

        internal void OnToolClick(ToolBase tool) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));

        public void BeginInit() { }
        public void EndInit() => Changed();
    }

    public class UltraToolbarsDockArea : Control
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
        private UltraToolbarsManager manager;
        private DockedPosition position;

        public UltraToolbarsDockArea()
        {
            Controls.Add(strip);
        }

        public DockedPosition DockedPosition
        {
            get => position;
            set
            {
                position = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right
                    : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set
            {
                manager = value;
                manager.DockAreas.Add(this);
                Build();
            }
        }

        /// <summary>Toolbars dock at the top, in DockedRow and DockedColumn order.</summary>
        internal void Build()
        {
            strip.Items.Clear();
            // Only a dock area at the top shows tools, and it shows every toolbar in the manager.
            // Infragistics places each toolbar in the dock area of its own docked position and can
            // float toolbars, which FloatingLocation and FloatingSize describe, but this stub
            // never reads those.
            if (manager == null || position != DockedPosition.Top)
                return;
            foreach (var toolbar in manager.Toolbars.OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn))
            {
                if (strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                foreach (var tool in toolbar.NonInheritedTools)
                {
                    var props = tool.SharedProps;
                    ToolStripItem item = tool is ButtonTool ? new ToolStripButton() : (ToolStripItem)new ToolStripLabel();
                    item.Text = props.Caption;
                    item.Image = props.AppearancesSmall.Appearance?.Image as Image;
                    // The tool's DisplayStyle is not read: an item shows image and text whenever
                    // its appearance has an image, and text alone otherwise.
                    item.DisplayStyle = item.Image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                    item.Click += (s, e) => { if (tool is ButtonTool) manager.OnToolClick(tool); };
                    strip.Items.Add(item);
                }
            }
        }
    }
}
