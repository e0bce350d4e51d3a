/*
 * Shows a remote project as a folder tree beside a file list, fetching each listing from a
 * WebProjectBrowserService built per project. LoadProject resets the state and loads the root;
 * LoadData then either fills the list view (adding the listing's folders under the matching tree
 * node) or, when called for a tree expand, adds only subfolders. Tree selection, list double-click
 * and the Up tool all lead back into LoadData, which keeps _currentPath and _parentPath current.
 * Back clears everything and raises BackClicked, and the download item opens a URL the service
 * returns for the single selected file.
 */
using TORLATIX.Core;
using TORLATIX.Core.Converters;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebProjectBrowserControl : BaseControl
    {
        /// <summary>
        /// Context key passed to Translation.Txt for every caption looked up in SetupTranslations.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.WebProjectBrowserControl";
        /// <summary>
        /// These keys are used both by the designer-created toolbar tools and by the ToolClick
        /// switch, so the two stay linked.
        /// </summary>
        private const string BackKey = "Back";
        private const string UpKey = "Up";
        private WebProjectBrowserService _projectBrowserService;
        /// <summary>
        /// Set from the listing's "Parent folder" entry; when the listing has none it equals
        /// _currentPath, and Up then does nothing.
        /// </summary>
        private string _parentPath;
        private string _currentPath;
        private string _projectName;
        public event EventHandler BackClicked;

        public WebProjectBrowserControl() : base()
        {
            InitializeComponent();
            if (DesignMode)
                return;
            SetupTranslations();
        }

        private void SetupTranslations()
        {
            utmProjectBrowserToolbar.Tools[BackKey].SharedProps.Caption = Translation.Txt(CLASS_NAME, "ToolbarKey", "Back to projects");
            utmProjectBrowserToolbar.Tools[UpKey].SharedProps.Caption = Translation.Txt(CLASS_NAME, "ToolbarUp", UpKey);
            utmProjectBrowserToolbar.Tools["Path"].SharedProps.Caption = Translation.Txt(CLASS_NAME, "ToolbarPath", "Path:");
            ultraExplorerBar.Groups["File"].Text = Translation.Txt(CLASS_NAME, "ExplorerFileTitle", "File tasks");
            ultraExplorerBar.Groups["File"].Items["downloadItem"].Text = Translation.Txt(CLASS_NAME, "ExplorerFileDownloadLabel", "Download this file");
            ultraExplorerBar.Groups["Explorer"].Text = Translation.Txt(CLASS_NAME, "ExplorerBrowserLabel", "Folders");
            lvFileExplorer.Columns[0].Text = Translation.Txt(CLASS_NAME, "ListViewNameHeader", "Name");
            lvFileExplorer.Columns[1].Text = Translation.Txt(CLASS_NAME, "ListViewTypeHeader", "Type");
            lvFileExplorer.Columns[2].Text = Translation.Txt(CLASS_NAME, "ListViewModificationDateHeader", "Modification date");
            lvFileExplorer.Columns[3].Text = Translation.Txt(CLASS_NAME, "ListViewSizeHeader", "Size");
            lblActions.Text = Translation.Txt(CLASS_NAME, "ActionsLabel", "Actions");
        }

        /// <summary>
        /// Returns false when the service yields no root listing. The tree must be cleared first
        /// because LoadData creates a root node only when the tree is empty, so the previous
        /// project's root would otherwise be reused.
        /// </summary>
        public bool LoadProject(ProjectInfo projectInfo)
        {
            _projectName = projectInfo.ProjectName;
            _currentPath = null;
            _parentPath = null;
            _projectBrowserService = new WebProjectBrowserService(projectInfo);
            utTreeProjectBrowser.Nodes.Clear();
            lvFileExplorer.Items.Clear();

            return LoadData();
        }

        /// <summary>
        /// An empty path means the project root. Paths use '|' as separator: with project "P" and
        /// path "|Docs|Plans", the path label reads "P\Docs\Plans". With loadOnlyCatalogs true,
        /// only the tree is extended and the list and current path are left alone.
        /// </summary>
        private bool LoadData(string path = "", bool loadOnlyCatalogs = false)
        {
            bool dataLoaded = true;
            // dataLoaded is captured by the lambda; the early return below leaves only the lambda,
            // so the flag carries the failure out.
            this.LongAction(() =>
            {
                if (utTreeProjectBrowser.Nodes.Count == 0)
                {
                    utTreeProjectBrowser.Nodes.Clear();
                    // The root is keyed by the path of the first call, which is "" from
                    // LoadProject, matching the RelativePath stored in its Tag.
                    UltraTreeNode newRoot = utTreeProjectBrowser.Nodes.Add(path, _projectName);
                    newRoot.Tag = new ProjectFileModel() { RelativePath = path, Name = _projectName };
                    newRoot.Enabled = true;
                    newRoot.Override.NodeAppearance.Image = 0;
                    newRoot.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                }

                var files = _projectBrowserService.GetFiles(path);

                if (files == null)
                {
                    dataLoaded = false;
                    return;
                }

                // If no node has this path as key, the root is used, so the listing's folders are
                // then attached under the root.
                UltraTreeNode ultraTreeNode = utTreeProjectBrowser.GetNodeByKey(path) ?? utTreeProjectBrowser.Nodes[0];

                if (!loadOnlyCatalogs && ultraTreeNode != null)
                {
                    // Both paths start at the new path; LoadListViewData overwrites _parentPath if
                    // the listing contains a "Parent folder" entry.
                    _parentPath = path;
                    _currentPath = path;
                    LoadListViewData(files, ultraTreeNode);
                    utmProjectBrowserToolbar.Toolbars["utToolbarPath"].Tools["PathValue"].SharedProps.Caption = String.Format("{0}{1}", _projectName, path.Replace('|', '\\'));
                    lvFileExplorer.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    lvFileExplorer.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                else if (ultraTreeNode != null)
                {
                    LoadTreeViewData(files, ultraTreeNode);
                }

                utTreeProjectBrowser.EndUpdate();
            });

            if (!dataLoaded)
                return dataLoaded;

            // After a full load the matching node is selected. When it was found by key, its
            // RelativePath equals the just-set _currentPath, so AfterSelect does not load again.
            if (!loadOnlyCatalogs)
            {
                SelectPathInTree(path);
            }

            return dataLoaded;
        }

        /// <summary>
        /// Used for lazy expansion: only "Folder" entries become child nodes, and files are
        /// ignored.
        /// </summary>
        private void LoadTreeViewData(List<ProjectFileModel> files, UltraTreeNode ultraTreeNode)
        {
            RemoveExpansionIndicator(files, ultraTreeNode);

            foreach (ProjectFileModel element in files.Where(x => x.ItemType == "Folder"))
            {
                AddCatalogsToNode(ultraTreeNode, element);
            }
        }

        /// <summary>
        /// Sub-items are added in column order: Type, Modification date, then Size. "Parent folder"
        /// rows get no Size. Image index 0 marks a row as navigable for the double-click handler;
        /// that holds for folders, the parent entry and any unrecognised type, while files get 1.
        /// </summary>
        private void LoadListViewData(List<ProjectFileModel> files, UltraTreeNode ultraTreeNode)
        {
            lvFileExplorer.Items.Clear();
            RemoveExpansionIndicator(files, ultraTreeNode);

            foreach (ProjectFileModel element in files)
            {
                int imageIndex = 0;
                switch (element.ItemType)
                {
                    case "Folder":
                        imageIndex = 0;
                        AddCatalogsToNode(ultraTreeNode, element);
                        break;
                    case "File":
                        imageIndex = 1;
                        break;
                    case "Parent folder":
                        imageIndex = 0;
                        _parentPath = element.RelativePath;
                        break;
                    default:
                        break;
                }

                ListViewItem listViewItem = lvFileExplorer.Items.Add(element.Name, imageIndex);
                listViewItem.Tag = element;
                listViewItem.UseItemStyleForSubItems = false;
                listViewItem.SubItems.Add(element.ItemType);
                listViewItem.SubItems.Add(element.ModificationDate.ToString());

                if (element.ItemType != "Parent folder")
                {
                    listViewItem.SubItems.Add(element.SizeToDisplay);
                }
            }
        }

        private void RemoveExpansionIndicator(List<ProjectFileModel> files, UltraTreeNode ultraTreeNode)
        {
            // With no folders in the listing the node's expander is hidden, which also stops
            // BeforeExpand from fetching this node again.
            if (files.Count(x => x.ItemType == "Folder") == 0)
            {
                ultraTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            }
        }

        private void AddCatalogsToNode(UltraTreeNode ultraTreeNode, ProjectFileModel element)
        {
            if (ultraTreeNode == null) return;
            // Child nodes are keyed by RelativePath. This check keeps a node filled by list
            // navigation and later by expansion (or reloaded) from getting the same folder twice.
            if (!ultraTreeNode.Nodes.Exists(element.RelativePath))
            {
                UltraTreeNode newTreeNode = new UltraTreeNode(element.RelativePath, element.Name);
                newTreeNode.Tag = element;
                newTreeNode.Enabled = true;
                newTreeNode.Override.NodeAppearance.Image = 0;
                newTreeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                ultraTreeNode.Nodes.Add(newTreeNode);
            }
        }

        private void SelectPathInTree(string path)
        {
            // Same root fallback as in LoadData when the path has no node.
            UltraTreeNode selectedNode = utTreeProjectBrowser.GetNodeByKey(path) ?? utTreeProjectBrowser.Nodes[0];

            if (selectedNode != null)
            {
                selectedNode.Selected = true;
                selectedNode.BringIntoView();
            }
        }
        private void UnloadProject()
        {
            _projectName = null;
            _currentPath = null;
            _parentPath = null;
            _projectBrowserService = null;
            utTreeProjectBrowser.Nodes.Clear();
            lvFileExplorer.Items.Clear();
            // BackClicked is raised after the state is cleared, so handlers see an empty control.
            if (BackClicked != null)
            {
                BackClicked(this, new EventArgs());
            }
        }

        private void lvFileExplorer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the row under the mouse cursor rather than the selection. When the cursor is
            // over no row, the File group keeps its current visibility.
            Point location = lvFileExplorer.PointToClient(Cursor.Position);
            ListViewItem listViewItem = lvFileExplorer.GetItemAt(location.X, location.Y);
            if (listViewItem != null)
            {
                switch (((ProjectFileModel)listViewItem.Tag).ItemType)
                {
                    case "Folder":
                        ultraExplorerBar.Groups["File"].Visible = false;
                        break;
                    case "File":
                        ultraExplorerBar.Groups["File"].Visible = true;
                        // The download item shows only when exactly one row is selected, the same
                        // condition ItemClick checks before downloading.
                        ultraExplorerBar.Groups["File"].Items["downloadItem"].Visible = lvFileExplorer.SelectedItems.Count == 1;
                        break;
                    default:
                        ultraExplorerBar.Groups["File"].Visible = false;
                        break;
                }
            }
        }

        private void lvFileExplorer_DoubleClick(object sender, EventArgs e)
        {
            Point location = lvFileExplorer.PointToClient(Cursor.Position);
            ListViewItem listViewItem = lvFileExplorer.GetItemAt(location.X, location.Y);
            // Image index 0 stands for folders, the parent entry and unknown types (see
            // LoadListViewData); files with index 1 are not opened.
            if (listViewItem != null && listViewItem.ImageIndex == 0)
            {
                ProjectFileModel model = (ProjectFileModel)listViewItem.Tag;
                LoadData(model.RelativePath);
            }
        }

        private void utmProjectBrowserToolbar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case UpKey:
                    // Equal paths mean the current listing had no "Parent folder" entry, which
                    // makes Up a no-op.
                    if (_parentPath != _currentPath)
                        LoadData(_parentPath);
                    break;
                case BackKey:
                    UnloadProject();
                    break;
            }
        }

        private void utTreeProjectBrowser_AfterSelect(object sender, SelectEventArgs e)
        {
            if (e.NewSelections.Count == 0)
            {
                return;
            }

            // Only the first newly selected node is used. The File group is hidden after loading
            // because the list now shows different rows.
            ProjectFileModel fileModel = (ProjectFileModel)e.NewSelections[0].Tag;
            if (fileModel.RelativePath != _currentPath)
            {
                LoadData(fileModel.RelativePath);
                ultraExplorerBar.Groups["File"].Visible = false;
            }

        }

        private void utTreeProjectBrowser_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            ProjectFileModel elementToLoad = (ProjectFileModel)e.TreeNode.Tag;

            // Fetches only on the first expand of a node that may still hold folders. Nodes
            // already filled through list navigation have children and are skipped; for example,
            // the root after LoadProject already holds its folders, so expanding it makes no call.
            if (e.TreeNode.Override.ShowExpansionIndicator != ShowExpansionIndicator.Never && e.TreeNode.Nodes.Count == 0)
            {
                LoadData(elementToLoad.RelativePath, true);
            }
        }

        private void ultraExplorerBar_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Acts only when exactly one row is selected, and the item is shown only for "File"
            // rows. The service turns the row's FileKey into a pre-signed URL, which is passed to
            // Process.Start.
            if (e.Item.Key == "downloadItem" && lvFileExplorer.SelectedItems.Count == 1)
            {
                ProjectFileModel projectFileModel = (ProjectFileModel)lvFileExplorer.SelectedItems[0].Tag;
                System.Diagnostics.Process.Start(_projectBrowserService.GetObjectPreSignedUrl(projectFileModel.FileKey));
            }
        }
    }
}
