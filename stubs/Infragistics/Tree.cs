// Stands in for the Infragistics control suite: tree view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum ShowExpansionIndicator { Default, Always, Never }

    public class UltraTreeNodeOverride
    {
        private readonly UltraTreeNode node;
        private ShowExpansionIndicator indicator;
        internal UltraTreeNodeOverride(UltraTreeNode node) { this.node = node; }

        public Infragistics.Win.Appearance NodeAppearance { get; } = new Infragistics.Win.Appearance();
        public ShowExpansionIndicator ShowExpansionIndicator
        {
            get => indicator;
            set { indicator = value; node.Sync(); }
        }
    }

    /// <summary>
    /// A node over a WinForms TreeNode. An Always expansion indicator on a node without children
    /// is shown through a placeholder child that the node's own Nodes do not count.
    /// </summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode View;
        private static readonly string Placeholder = "\u0001";

        public UltraTreeNode(string key, string text)
        {
            View = new TreeNode(text) { Name = key, Tag = this };
            Override = new UltraTreeNodeOverride(this);
            Nodes = new TreeNodesCollection(View.Nodes, this);
        }

        public string Key => View.Name;
        public object Tag { get; set; }
        /// <summary>
        /// Only stored here, so nothing greys out or blocks the node; the library's Enabled does
        /// act on the node.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public TreeNodesCollection Nodes { get; }
        public UltraTreeNodeOverride Override { get; }

        public bool Selected
        {
            get => View.TreeView?.SelectedNode == View;
            // Setting false does nothing here, whereas the library's node leaves the selection
            // when set to false.
            set { if (value && View.TreeView != null) View.TreeView.SelectedNode = View; }
        }

        public void BringIntoView() => View.EnsureVisible();

        internal void Sync()
        {
            if (Override.NodeAppearance.Image is int index)
                View.ImageIndex = View.SelectedImageIndex = index;
            var placeholder = View.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Name == Placeholder);
            bool wanted = Nodes.Count == 0 && Override.ShowExpansionIndicator == ShowExpansionIndicator.Always;
            if (wanted && placeholder == null)
                View.Nodes.Add(new TreeNode { Name = Placeholder });
            else if (!wanted && placeholder != null)
                placeholder.Remove();
        }
    }

    public class TreeNodesCollection
    {
        private readonly TreeNodeCollection view;
        private readonly UltraTreeNode owner;
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();

        internal TreeNodesCollection(TreeNodeCollection view, UltraTreeNode owner)
        {
            this.view = view;
            this.owner = owner;
        }

        public int Count => nodes.Count;
        public UltraTreeNode this[int index] => nodes[index];
        internal IEnumerable<UltraTreeNode> All => nodes.SelectMany(n => new[] { n }.Concat(n.Nodes.All));

        public bool Exists(string key) => nodes.Any(n => n.Key == key);

        public UltraTreeNode Add(string key, string text) => Add(new UltraTreeNode(key, text));

        public UltraTreeNode Add(UltraTreeNode node)
        {
            nodes.Add(node);
            view.Add(node.View);
            node.Sync();
            owner?.Sync();
            return node;
        }

        public void Clear()
        {
            nodes.Clear();
            view.Clear();
            owner?.Sync();
        }
    }

    public class SelectedNodesCollection
    {
        private readonly List<UltraTreeNode> nodes;
        internal SelectedNodesCollection(List<UltraTreeNode> nodes) { this.nodes = nodes; }
        public int Count => nodes.Count;
        public UltraTreeNode this[int index] => nodes[index];
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    public class UltraTree : TreeView, ISupportInitialize
    {
        public UltraTree()
        {
            Nodes = new TreeNodesCollection(base.Nodes, null);
        }

        public new TreeNodesCollection Nodes { get; }
        /// <summary>
        /// Only None maps to no border; every other style becomes one fixed single line and reads
        /// back as Solid, whereas the library draws each UIElementBorderStyle in its own way.
        /// </summary>
        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeChangedEventHandler BeforeExpand;

        public UltraTreeNode GetNodeByKey(string key) => Nodes.All.FirstOrDefault(n => n.Key == key);

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // At most one node is ever reported, since the WinForms tree selects a single node;
            // the library can report several selected nodes.
            var selected = new List<UltraTreeNode>();
            if (e.Node?.Tag is UltraTreeNode node)
                selected.Add(node);
            AfterSelect?.Invoke(this, new SelectEventArgs(new SelectedNodesCollection(selected)));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (!(e.Node.Tag is UltraTreeNode node))
                return;
            var args = new CancelableNodeEventArgs(node);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
