/*
 * Shows the Enterprise work orders of one master project, sorted into In Progress, To Do,
 * Submitted and a Processing group that is hidden while empty, with a master-project combo box
 * above them. The constructor only clears the lists and loads translated texts; event handlers are
 * wired in the Load handler and removed in Dispose. A work order changes status when its item is
 * clicked, through the context menu, or by drag and drop. Each path sets ProjectStatus on the
 * WorkOrderInfo and then pushes it through UpdateWorkOrderStatus, which needs a selected master
 * project. Synchronizer and creation-status events rebuild the lists, and the refresh methods move
 * themselves onto the UI thread with BeginInvoke.
 */
using TORLATIX.Core.Logs;
using MessageDialogs = TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization;
using TORLATIX.ValvaRia.WebIntegration.UI.FormServices;
using TORLATIX.ValvaRia.WebIntegration.UI.Properties;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using System.Threading.Tasks;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public partial class ProjectListEnterprise : UserControl
    {
        /// <summary>
        /// Scope passed to every Core.Translation.Txt call in this class.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.ProjectListEnterprise";
        /// <summary>
        /// These keys must match the Key given to each group in InitializeComponent. The group
        /// properties look groups up by them, and the context menu and drop handlers compare
        /// Group.Key against them.
        /// </summary>
        private const string WorkOrdersGroupName = "WorkOrdersGroup";
        public const string InProgressGroupName = "InProgressGroup";
        public const string ToDoGroupName = "ToDoGroup";
        public const string SubmittedGroupName = "SubmittedGroup";
        public const string ProcessingGroupName = "ProcessingGroup";

        private static ILogger _logger = Logger.Get<ProjectListEnterprise>(VXComponent.WebIntegration);

        /// <summary>
        /// Raised with null EventArgs at the end of every RefreshWorkOrders, and whenever a work
        /// order is moved into Submitted through the context menu or by dropping a work order that
        /// is on the local VX.
        /// </summary>
        public event EventHandler SubmittedChanged;
        /// <summary>
        /// Carries the ProjectId of a work order that has just been reset to To Do.
        /// </summary>
        public event EventHandler<Guid> ResetWorkOrder;

        /// <summary>
        /// Reads the singleton on every access, so handlers added and removed through it always
        /// target the same instance.
        /// </summary>
        private EnterpriseWebConnector EnterpriseManager => EnterpriseWebConnector.Instance;

        /// <summary>
        /// WorkOrdersGroup lives on ultraExplorerBar1, which holds the combo box. The other four
        /// groups live on tlbrProjectGroups. An indexer lookup with an unknown key would fail, so
        /// the keys above must stay in step with the designer.
        /// </summary>
        public UltraExplorerBarGroup WorkOrdersGroup => this.ultraExplorerBar1.Groups[WorkOrdersGroupName];
        public UltraExplorerBarGroup InProgressGroup => this.tlbrProjectGroups.Groups[InProgressGroupName];
        public UltraExplorerBarGroup ToDoGroup => this.tlbrProjectGroups.Groups[ToDoGroupName];
        public UltraExplorerBarGroup SubmittedGroup => this.tlbrProjectGroups.Groups[SubmittedGroupName];
        public UltraExplorerBarGroup ProcessingGroup => this.tlbrProjectGroups.Groups[ProcessingGroupName];

        /// <summary>
        /// True only when the Submitted group exists and holds at least one item; a null count
        /// lifts the comparison to false.
        /// </summary>
        public bool ShouldDisplayUploadMedia => this.SubmittedGroup?.Items?.Count > 0;

        /// <summary>
        /// Null when nothing is selected or the selected item's DataValue is not a
        /// MasterProjectInfo, for example while the user types free text.
        /// </summary>
        public MasterProjectInfo CurrentMasterProject => this.masterProjectComboBox?.SelectedItem?.DataValue as MasterProjectInfo;

        /// <summary>
        /// Filled by InitializeTranslations. They stay empty in design mode, because the
        /// constructor returns before that call.
        /// </summary>
        private string MoveToInProgressContextMenuText = string.Empty;
        private string MoveToSubmittedContextMenuText = string.Empty;
        private string OnLocalVxCaptionText = string.Empty;
        private string ProjectDetailsContextMenuText = string.Empty;
        private string TransferToDifferentTruckMenuText = string.Empty;
        private string KeepProjectAsSubmittedText = string.Empty;
        private string KeepProjectAsInProgressText = string.Empty;
        private string UploadMediaText = string.Empty;

        /// <summary>
        /// Field initializers run before the constructor body, so these texts are looked up even at
        /// design time.
        /// </summary>
        private readonly string _errorDownloadingProjectCaption = Core.Translation.Txt(CLASS_NAME, "errorDownloadingProjectCaption", "Enterprise Project Download - Error");
        private readonly string _errorUpdatingUserText = Core.Translation.Txt(CLASS_NAME, "errorUpdatingUserAndTruckText", "Error occurred while updating assigned user to work order.");
        private readonly string _errorDownloadingProjectText = Core.Translation.Txt(CLASS_NAME, "errorDownloadingProjectText", "Error occurred while downloading project.");

        public ProjectListEnterprise()
        {
            this.InitializeComponent();

            // DesignMode is still false inside a constructor, so the LicenseManager usage mode is
            // what detects the designer here. Returning early keeps the designer's sample items
            // visible on the design surface.
            if (this.DesignMode || LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Removes the placeholder items (WO_New, WO_1 to WO_7) that InitializeComponent puts
            // into the four status groups, and any combo items.
            this.CleanAll();
            this.InitializeTranslations();
        }

        private void CleanAll()
        {
            // Invoke blocks until the UI thread has run CleanAll, unlike the BeginInvoke used by
            // the refresh methods. The return stops the calling thread from touching the controls
            // itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(this.CleanAll), null);
                return;
            }

            this.masterProjectComboBox?.Items?.Clear();
            this.CleanWorkOrderGroups();
        }

        /// <summary>
        /// The null-conditional calls skip any group whose key lookup yields nothing. The Work
        /// Orders group on ultraExplorerBar1 is not touched.
        /// </summary>
        private void CleanWorkOrderGroups()
        {
            this.InProgressGroup?.Items?.Clear();
            this.ToDoGroup?.Items?.Clear();
            this.SubmittedGroup?.Items?.Clear();
            this.ProcessingGroup?.Items?.Clear();
        }

        /// <summary>
        /// The two Keep... texts carry a literal {projectName} placeholder that WorkOrderSelected
        /// fills with string.Replace, not string.Format. TransferToDifferentTruckMenuText holds the
        /// label of the reset-to-To-Do menu item.
        /// </summary>
        private void InitializeTranslations()
        {
            this.MoveToInProgressContextMenuText = Core.Translation.Txt(CLASS_NAME, "moveToInProgressContextMenuText", "Move to In Progress");
            this.MoveToSubmittedContextMenuText = Core.Translation.Txt(CLASS_NAME, "moveToSubmittedContextMenuText", "Move to Submitted");
            this.ProjectDetailsContextMenuText = Core.Translation.Txt(CLASS_NAME, "projectDetailsContextMenuText", "Project details");
            this.TransferToDifferentTruckMenuText = Core.Translation.Txt(CLASS_NAME, "resetToToDoMenuText", "Reset to To Do");
            this.UploadMediaText = Core.Translation.Txt(CLASS_NAME, "UploadMedia", "Upload media");
            this.KeepProjectAsSubmittedText = Core.Translation.Txt(CLASS_NAME, "KeepProjectAsSubmitted", "Keep project {projectName} as Submitted and Open?");
            this.KeepProjectAsInProgressText = Core.Translation.Txt(CLASS_NAME, "KeepProjectAsInProgressText", "Keep project {projectName} as In Progress and Open?");

            this.WorkOrdersGroup.Text = Core.Translation.Txt(CLASS_NAME, "workOrdersGroupHeader", "Work Orders");
            this.OnLocalVxCaptionText = Core.Translation.Txt(CLASS_NAME, "onLocalVxCaptionText", "On local VX");
            this.InProgressGroup.Text = Core.Translation.Txt(CLASS_NAME, "inProgressGroupHeader", "In Progress");
            this.ToDoGroup.Text = Core.Translation.Txt(CLASS_NAME, "toDoGroupHeader", "To Do");
            this.SubmittedGroup.Text = Core.Translation.Txt(CLASS_NAME, "submittedGroupHeader", "Submitted");
        }

        /// <summary>
        /// Runs from the Load handler. Every handler added to a singleton here keeps this control
        /// reachable from that singleton until Dispose removes it.
        /// </summary>
        private void InitializeEventHandlers()
        {
            this.EnterpriseManager.LoggedIn += this.EnterpriseManager_LoggedIn;
            this.EnterpriseManager.LoggedOut += this.EnterpriseManager_LoginOut;
            this.masterProjectComboBox.SelectionChanged += this.MasterProjectSelectionChanged;
            this.masterProjectComboBox.TextChanged += this.MasterProjectComboBoxTextChanged;
            this.masterProjectComboBox.Leave += this.MasterProjectComboBoxLeave;

            this.tlbrProjectGroups.ItemDropped += this.OnItemDropped;
            this.tlbrProjectGroups.ItemDragOver += this.AllowItemDrop;
            this.tlbrProjectGroups.ContextMenuInitializing += this.TlbrProjectGroups_ContextMenuInitializing;
            this.tlbrProjectGroups.ActiveItemChanged += this.WorkOrderSelected;

            EnterpriseRepositorySynchronizer.Instance.Synchronized += this.RepositorySynchronized;
            EnterpriseCreationManager.Instance.StatusesUpdated += this.CreationStatusesChanged;
        }

        /// <summary>
        /// May be raised off the UI thread; RefreshWorkOrders marshals itself.
        /// </summary>
        private void CreationStatusesChanged()
        {
            this.RefreshWorkOrders();
        }

        /// <summary>
        /// The combo box is reloaded before the work orders. Off the UI thread, both calls are
        /// queued with BeginInvoke in this order, so the work-order refresh still runs after the
        /// combo has been refilled.
        /// </summary>
        private void RepositorySynchronized()
        {
            this.RefreshMasterProjects();
            this.RefreshWorkOrders();
        }

        private void WorkOrderSelected(object sender, ItemEventArgs e)
        {
            // Items whose Tag is not a WorkOrderInfo, and work orders without ProjectInfo, are
            // ignored.
            var workOrder = (e.Item as SubObjectBase)?.Tag as WorkOrderInfo;

            if (workOrder?.ProjectInfo != null)
            {
                if (workOrder.ProjectStatus == EnterpriseProjectStatus.Submitted)
                {
                    // Example: a work order named Main gives "Keep project Main as Submitted and
                    // Open?" with Main as the caption.
                    var openWorkOrder = MessageDialogs.VXMessageBox.Show(this.KeepProjectAsSubmittedText.Replace("{projectName}", workOrder.Name), workOrder.Name, MessageBoxButtons.YesNo);

                    if (openWorkOrder == DialogResult.Yes) {
                        this.OpenProject(workOrder, false);
                    }
                }
                else
                {
                    if (workOrder.ProjectStatus == EnterpriseProjectStatus.InProgress)
                    {
                        this.OpenProject(workOrder);
                    }
                    else if (workOrder.ProjectStatus == EnterpriseProjectStatus.ToDo)
                    {
                        // The form decides whether the To Do order is taken. Any result other than
                        // OK leaves its status and group unchanged.
                        using (var form = new ToDoActionWorkOrderForm(workOrder))
                        {

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // The synchronizer and the creation-status job are stopped before
                                // the status change; nothing in this method starts them again.
                                EnterpriseRepositorySynchronizer.Instance.Stop();
                                EnterpriseCreationManager.Instance.StopCheckStatusJob();

                                workOrder.ProjectStatus = EnterpriseProjectStatus.InProgress;
                                this.UpdateWorkOrderStatus(workOrder);
                                this.RefreshWorkOrders();
                                // forceDownload is true, so the project is downloaded even if it
                                // is already on the local VX.
                                this.OpenProject(workOrder, true);
                            }
                        }
                    }
                }
            }
        }

        private void OpenProject(WorkOrderInfo workOrder, bool forceDownload = false)
        {
            // With forceDownload set, a project already on the local VX is downloaded again
            // instead of being opened. Example: a To Do order just moved to In Progress always
            // downloads. A project marked as on the local VX whose files are gone is downloaded too.
            var projectIsDownload = forceDownload || !workOrder.ProjectInfo.IsOnVX || !VXProjectHelper.IsProjectAvailable(workOrder.ProjectId);

            // Open already downloaded project
            if (!projectIsDownload)
            {
                // Already local and available: the EditProject message asks the application to
                // open it, and no download or validation takes place.
                Core.Messaging.SpreadMessage(this, Core.Messages.EditProject, workOrder.ProjectId);
                return;
            }

            // Download project
            if (projectIsDownload && workOrder.ProjectInfo.IsOnWeb)
            {
                // A project that is neither available locally nor marked as on the web is silently
                // left alone. Downloading from here always opens the project when it finishes.
                this.DownloadProject(workOrder, true);
            }
        }

        /// <summary>
        /// The service returns a nullable bool. Null means the check failed: an error box is shown
        /// and false returned. False shows DownloadingNotAllowedForm and returns false. True
        /// returns true with no dialog.
        /// </summary>
        private bool CanDownloadProject(WorkOrderInfo workOrder)
        {
            // The check runs synchronously on the UI thread, so the loading box is the only
            // feedback while it waits.
            LoadingBoxGateway.Show(this.ParentForm, Core.Translation.Txt(CLASS_NAME, "validatingProjectBoxText", "Validating project: {0}", workOrder.Name));
            var canDownload = new EnterpriseProjectApiService().CanBeDownloaded(workOrder.Id);
            LoadingBoxGateway.Close(false);

            if (canDownload == null)
            {
                MessageDialogs.VXMessageBox.Show("Error occurred while validating job.", "Enterprise Job - " + workOrder.Name + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!(bool)canDownload)
            {
                using (var form = new DownloadingNotAllowedForm(workOrder))
                {
                    form.ShowDialog();
                }
            }

            return (bool)canDownload;
        }

        /// <summary>
        /// Assigns the work order to the logged-in user through the service and shows an error box
        /// when that fails. The boolean result lets DownloadProject stop early.
        /// </summary>
        private bool UpdateWorkOrderAssignedUser(WorkOrderInfo workOrder)
        {
            var result = ProjectListEnterpriseService.TryUpdateWorkOrderAssignedUser(workOrder, this.EnterpriseManager.UserId);

            if (!result)
            {
                MessageDialogs.VXMessageBox.Show(this._errorUpdatingUserText, this._errorDownloadingProjectCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// The order matters: validation first, then user assignment, and only after both succeed
        /// is the loading box shown and the project queued. A failure in either step returns before
        /// anything is queued. The open argument is false when the move comes from the context
        /// menu, so that project is downloaded but not opened.
        /// </summary>
        private void DownloadProject(WorkOrderInfo workOrder, bool open = true)
        {
            if (!this.CanDownloadProject(workOrder) || !this.UpdateWorkOrderAssignedUser(workOrder))
            {
                return;
            }

            var downloadingLoadingBoxtext = Core.Translation.Txt(CLASS_NAME, "downloadingLoadingBoxText", "Downloading project:");
            LoadingBoxGateway.Show(this.ParentForm, $"{downloadingLoadingBoxtext} {workOrder.Name}");

            // The first callback is the completion path and the second the failure path. The
            // completion path acts only when DownloadStatus is DOWNLOADED.
            DownloadManager.Instance.AddProjectToDownload(workOrder.ProjectInfo, () =>
            {
                if (workOrder.ProjectInfo.DownloadStatus == DownloadStatus.DOWNLOADED)
                {
                    // The truck update is started without being awaited, so the loading box closes
                    // and synchronization starts without waiting for it.
                    new EnterpriseAliasUpdateManager().UpdateWorkOrderAssignedTruck(workOrder).ConfigureAwait(false);

                    LoadingBoxGateway.Close();
                    EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
                    // Reloads the master projects so the combo reflects the synchronized
                    // repository.
                    this.RefreshMasterProjects();

                    if (open)
                    {
                        Core.Messaging.SpreadMessage(this, Core.Messages.EditProject, workOrder.ProjectId);
                    }
                }
            }, () =>
            {
                // The error box is shown before the loading box is closed.
                MessageDialogs.VXMessageBox.Show(this._errorDownloadingProjectText, this._errorDownloadingProjectCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoadingBoxGateway.Close();
            });
        }

        /// <summary>
        /// Builds five fresh menu items on every right-click. Each lambda captures e.Item, so a
        /// menu command acts on the item that was clicked. Every item starts disabled or hidden,
        /// and the checks below switch on only what fits the item's group. Move to Submitted
        /// therefore stays visible but disabled outside In Progress.
        /// </summary>
        private void TlbrProjectGroups_ContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
        {
            var moveInProgressMenuItem = new IGMenuItem(this.MoveToInProgressContextMenuText, (_, __) => this.OnMoveToGroupContextMenu(e.Item, this.InProgressGroup)) { Enabled = false };
            var moveToSubmittedMenuItem = new IGMenuItem(this.MoveToSubmittedContextMenuText, (_, __) => this.OnMoveToGroupContextMenu(e.Item, this.SubmittedGroup)) { Enabled = false };
            var projectDetailsMenuItem = new IGMenuItem(this.ProjectDetailsContextMenuText, (_, __) => this.OnDetailsContextMenu(e.Item)) { Enabled = false };
            var resetWorkOrderMenuItem = new IGMenuItem(this.TransferToDifferentTruckMenuText, (_, __) => this.OnTransferToDifferentTruckContextMenu(e.Item)) { Visible = false };
            var uploadMediaMenuItem = new IGMenuItem(this.UploadMediaText, (_, __) => this.OnUploadMediaContextMenu(e.Item)) { Visible = false };
            var contextList = new MenuItem[]
            {
                moveInProgressMenuItem,
                moveToSubmittedMenuItem,
                projectDetailsMenuItem,
                resetWorkOrderMenuItem,
                uploadMediaMenuItem
            };

            // Only clicks on an item get a menu. Clicks on headers or empty space cancel it.
            if (e.ClickArea == ClickArea.Item)
            {
                e.ContextMenu.MenuItems.Clear();
                e.ContextMenu.MenuItems.AddRange(contextList);

                if ((e.Item as SubObjectBase)?.Tag is WorkOrderInfo)
                {
                    projectDetailsMenuItem.Enabled = true;
                }
                if (e.Item?.Group?.Key == SubmittedGroupName)
                {
                    uploadMediaMenuItem.Visible = true;
                }
                if (e.Item?.Group?.Key == ToDoGroupName)
                {
                    moveInProgressMenuItem.Enabled = true;
                }

                // Reset and Move to Submitted are offered only for In Progress work orders that
                // are on the local VX. Example: an In Progress order not yet downloaded shows
                // Project details, with both moves disabled and no reset entry.
                if (e.Item?.Group?.Key == InProgressGroupName)
                {
                    var workOrder = (e.Item as SubObjectBase)?.Tag as WorkOrderInfo;
                    if (workOrder != null && workOrder.ProjectInfo.IsOnVX)
                    {
                        resetWorkOrderMenuItem.Visible = true;
                        resetWorkOrderMenuItem.Enabled = true;
                        moveToSubmittedMenuItem.Enabled = true;
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared by the two Move to... commands. The target group decides the new status. The item
        /// is moved between groups only after UpdateWorkOrderStatus returns true.
        /// </summary>
        private void OnMoveToGroupContextMenu(UltraExplorerBarItem ultraExplorerBarItem, UltraExplorerBarGroup explorerBarGroup)
        {
            var workOrder = (ultraExplorerBarItem?.Tag as WorkOrderInfo);
            if (workOrder != null)
            {
                if (explorerBarGroup?.Key == InProgressGroupName)
                {
                    using (var form = new ToDoActionWorkOrderForm(workOrder))
                    {
                        // Cancelling the form returns before anything is changed.
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        workOrder.ProjectStatus = EnterpriseProjectStatus.InProgress;
                    }
                }
                else if (explorerBarGroup?.Key == SubmittedGroupName)
                {
                    workOrder.ProjectStatus = EnterpriseProjectStatus.Submitted;
                    // Moving to Submitted also records ManualUpload as the upload type, before the
                    // status is pushed.
                    new EnterpriseProjectApiService().UpdateWorkOrderUploadType(workOrder, UploadType.ManualUpload);
                }

                if (this.UpdateWorkOrderStatus(workOrder))
                {
                    if (explorerBarGroup?.Key == InProgressGroupName)
                    {
                        // Example: To Do to In Progress with the form confirmed sets InProgress,
                        // pushes it, downloads without opening, then moves the item into the In
                        // Progress group.
                        this.DownloadProject(workOrder, false);
                    }

                    // Removing the item from its current group before adding it to the target
                    // keeps it in exactly one group. A null group lifts the comparison to false,
                    // so nothing is removed.
                    if (ultraExplorerBarItem?.Group?.Items.Count > 0)
                    {
                        ultraExplorerBarItem.Group.Items.Remove(ultraExplorerBarItem);
                    }

                    explorerBarGroup.Items.Add(ultraExplorerBarItem);

                    if (explorerBarGroup?.Key == SubmittedGroupName)
                    {
                        // Queues the work order for upload and tells listeners that the Submitted
                        // group changed.
                        EnterpriseUploadManager.Instance.AddWorkOrderToSubmitData(workOrder);
                        this.SubmittedChanged?.Invoke(this, null);
                    }
                }
            }

        }

        /// <summary>
        /// Shows the details dialog for a work order. For projects not on the local VX, the
        /// creation date is first fetched from the API.
        /// </summary>
        private void OnDetailsContextMenu(UltraExplorerBarItem ultraExplorerBarItem)
        {
            var workOrder = (ultraExplorerBarItem?.Tag) as WorkOrderInfo;
            if (workOrder != null)
            {
                if (!workOrder.ProjectInfo.IsOnVX)
                {
                    // Task.Run(...).Result blocks the UI thread until the API call returns.
                    var workOrderDetails = Task.Run(async () => await new EnterpriseProjectApiService().GetWorkOrderDetailsAsync(workOrder.Id))?.Result;
                    workOrder.ProjectInfo.ProjectDate = workOrderDetails.CreationDate;
                }

                using (var form = new ProjectDetailsForm(workOrder))
                {
                    form.ShowDialog(this);
                }
            }
        }

        private void OnUploadMediaContextMenu(UltraExplorerBarItem ultraExplorerBarItem)
        {
            var workOrder = (ultraExplorerBarItem?.Tag) as WorkOrderInfo;
            if (workOrder != null)
            {
                // The upload form takes an array, so a single work order is wrapped in one.
                using (var form = new UploadMediaForm(new WorkOrderInfo[] { workOrder }))
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Resets an In Progress work order back to To Do once ResetWorkOrderForm returns OK. Only
        /// after the status push succeeds does it raise ResetWorkOrder, delete the local project
        /// files, reload the master projects and broadcast ClosingEditingProject, in that order.
        /// </summary>
        private void OnTransferToDifferentTruckContextMenu(UltraExplorerBarItem ultraExplorerBarItem)
        {
            var workOrder = (ultraExplorerBarItem?.Tag) as WorkOrderInfo;
            if (workOrder != null)
            {
                using (var form = new ResetWorkOrderForm(workOrder))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        workOrder.ProjectStatus = EnterpriseProjectStatus.ToDo;

                        if (this.UpdateWorkOrderStatus(workOrder))
                        {
                            this.ResetWorkOrder?.Invoke(this, workOrder.ProjectId);
                            this.RemoveProjectFiles(workOrder);
                            this.RefreshMasterProjects();
                            Core.Messaging.SpreadMessage(this, Core.Messages.ClosingEditingProject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Thin wrapper so the file removal goes through ProjectListEnterpriseService.
        /// </summary>
        private void RemoveProjectFiles(WorkOrderInfo workOrder)
        {
            ProjectListEnterpriseService.RemoveProjectFiles(workOrder);
        }

        /// <summary>
        /// Reads CurrentMasterProject.Id directly, so it throws NullReferenceException when no
        /// master project is selected in the combo box. The boolean comes from the service.
        /// </summary>
        private bool UpdateWorkOrderStatus(WorkOrderInfo workOrder)
        {
            return ProjectListEnterpriseService.UpdateWorkOrderStatus(workOrder, this.EnterpriseManager.UserId, this.CurrentMasterProject.Id);
        }

        /// <summary>
        /// Only forces a synchronization. The lists are not refreshed directly here.
        /// </summary>
        private void EnterpriseManager_LoggedIn(object sender, EventArgs e)
        {
            EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
        }

        /// <summary>
        /// Logging out empties the combo box and all four status groups.
        /// </summary>
        private void EnterpriseManager_LoginOut(object sender, EventArgs e)
        {
            this.CleanAll();
        }

        /// <summary>
        /// Saves the chosen master project as the last selected one in the repository, so
        /// RefreshMasterProjects can restore it later, then rebuilds the work orders for it.
        /// Clearing SelectionLength removes the highlight from the combo text.
        /// </summary>
        private void MasterProjectSelectionChanged(object sender, EventArgs e)
        {
            var selectedMasterProject = this.masterProjectComboBox.SelectedItem?.DataValue as MasterProjectInfo;
            if (selectedMasterProject != null) {
                EnterpriseUserProjectRepository.Execute(ctx =>
                {
                    ctx.LastSelectedMasterProject = selectedMasterProject;
                    ctx.SaveChanges();
                });
                this.RefreshWorkOrders(selectedMasterProject);
            }

            this.masterProjectComboBox.SelectionLength = 0;
        }

        /// <summary>
        /// BeginInvoke queues the call and returns at once when called off the UI thread. The list
        /// is ordered by name and the last saved master project is restored by Id, or the first
        /// item is used. Example: projects B and A with B saved gives items A, B with B selected;
        /// with nothing saved, A is selected. With no master projects the combo stays empty and
        /// unselected.
        /// </summary>
        private void RefreshMasterProjects()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new Action(this.RefreshMasterProjects), null);
                return;
            }

            var masterProjects = EnterpriseUserProjectRepository.Execute(ctx => ctx.MasterProjects.ToList()).OrderBy(m => m.Name);

            this.masterProjectComboBox.Items.Clear();
            // When nothing was saved, lastMasterId is null and never equals a project Id, so
            // masterSelected stays null.
            var lastMasterId = EnterpriseUserProjectRepository.Execute(ctx => ctx.LastSelectedMasterProject)?.Id;
            ValueListItem masterSelected = null;

            foreach (var masterProject in masterProjects)
            {
                var item = new ValueListItem(masterProject, masterProject.Name);
                if (lastMasterId == masterProject.Id)
                {
                    masterSelected = item;
                }
                this.masterProjectComboBox.Items.Add(item);
            }

            if (masterProjects.Any())
            {
                // The TextChanged handler is detached while the selection is set, so setting it
                // does not run the filtering logic in MasterProjectComboBoxTextChanged.
                this.masterProjectComboBox.TextChanged -= this.MasterProjectComboBoxTextChanged;
                this.masterProjectComboBox.SelectedItem = masterSelected ?? this.masterProjectComboBox.Items[0];
                this.masterProjectComboBox.TextChanged += this.MasterProjectComboBoxTextChanged;
            }
        }

        /// <summary>
        /// Rebuilds the four status groups from the repository for the given master project,
        /// falling back to the combo selection. With neither, it returns before clearing, so the
        /// old items stay. The active item's key (the work order Id string) is captured before
        /// clearing so it can be re-activated after the rebuild.
        /// </summary>
        public void RefreshWorkOrders(MasterProjectInfo selectedMasterProject = null)
        {
            if (this.InvokeRequired)
            {
                // The lambda captures selectedMasterProject, so the argument survives the hop to
                // the UI thread.
                BeginInvoke(new Action(() => this.RefreshWorkOrders(selectedMasterProject)), null);
                return;
            }

            selectedMasterProject ??= this.masterProjectComboBox.SelectedItem?.DataValue as MasterProjectInfo;

            if (selectedMasterProject == null)
            {
                return;
            }

            var selectedGroupKey = this.tlbrProjectGroups.ActiveItem?.Key;

            this.CleanWorkOrderGroups();

            var workOrders = EnterpriseUserProjectRepository.Execute(ctx => ctx.GetWorkOrdersByMasterProject(selectedMasterProject.Id));

            foreach (var wo in workOrders)
            {
                // Items are keyed by work order Id. Work orders on the local VX get the translated
                // "[On local VX] " prefix.
                var item = new UltraExplorerBarItem
                {
                    Key = wo.Id.ToString(),
                    Text = $"{(wo.ProjectInfo.IsOnVX ? $"[{this.OnLocalVxCaptionText}] " : "")}{wo.Name}",
                    Tag = wo
                };

                // Only the four listed statuses place an item in a group. Any other status leaves
                // the item without a group, so it is not shown.
                switch (wo.ProjectStatus)
                {
                    case EnterpriseProjectStatus.InProgress:
                        this.InProgressGroup.Items.Add(item);
                        break;
                    case EnterpriseProjectStatus.ToDo:
                        this.ToDoGroup.Items.Add(item);
                        break;
                    case EnterpriseProjectStatus.Submitted:
                        this.SubmittedGroup.Items.Add(item);
                        break;
                    case EnterpriseProjectStatus.Calculated:
                        // Work orders still being created go to Processing with their creation
                        // percentage, or 0 when EnterpriseCreationManager has no entry. Example:
                        // Main at 40 percent shows as "Main (Creating... 40%)" with the default
                        // text.
                        var idPercentage = EnterpriseCreationManager.Instance.TryGetWorkOrderStatusInfo(wo.Id, out CreateWorkOrderInfo createWoInfo) ? createWoInfo.CrationPercentage : 0;
                        item.Text = Core.Translation.Txt(CLASS_NAME, "lblNewWorkOrderItem", "{0} (Creating... {1}%)", item.Text, idPercentage);

                        this.ProcessingGroup.Items.Add(item);
                        break;
                }

                // A match only happens when the previously active work order still belongs to the
                // selected master project and its status still shows it in a group.
                if (selectedGroupKey == item.Key && item.Group != null)
                {
                    // WorkOrderSelected is detached while the item is re-activated, because
                    // otherwise restoring the selection would run its prompts, forms and downloads
                    // as if the user had clicked.
                    this.tlbrProjectGroups.ActiveItemChanged -= this.WorkOrderSelected;
                    item.Group.Selected = true;
                    item.Active = true;
                    this.tlbrProjectGroups.ActiveItemChanged += this.WorkOrderSelected;
                }
            }

            // Runs after all items are placed, so the Processing item count is final.
            this.ProcessingGroupUpdateVisibility();

            this.SubmittedChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Processing is shown only while it has items, and whenever it is shown it is also
        /// selected. When it has just turned hidden while still selected, selection moves to In
        /// Progress. Example: one creating order finishes, the count drops to 0, Visible goes from
        /// true to false, and In Progress becomes the selected group.
        /// </summary>
        private void ProcessingGroupUpdateVisibility()
        {
            var visibility = this.ProcessingGroup.Visible;
            this.ProcessingGroup.Visible = this.ProcessingGroup.Items.Count > 0;
            if (this.ProcessingGroup.Visible)
            {
                this.ProcessingGroup.Selected = true;
            }
            if (!this.ProcessingGroup.Visible && visibility != this.ProcessingGroup.Visible && this.ProcessingGroup.Selected)
            {
                this.InProgressGroup.Selected = true;
            }
        }

        /// <summary>
        /// During a drag, the service decides which source-to-target group pairs are allowed.
        /// Disallowed targets reject the drop and show the No cursor.
        /// </summary>
        private void AllowItemDrop(object sender, ItemDragOverEventArgs e)
        {
            if (!ProjectListEnterpriseService.CanDropToGroup(e.Item.Group.Key, e.TargetGroup.Key))
            {
                e.AllowDrop = false;
                e.DragCursor = Cursors.No;
            }
        }

        /// <summary>
        /// By the time this runs, e.Item.Group is already the target group. Only moves of items
        /// tagged with a WorkOrderInfo are handled. Unlike the context-menu path, a drop sets no
        /// upload type and starts no download.
        /// </summary>
        private void OnItemDropped(object sender, ItemDroppedEventArgs e)
        {
            if (e.Item != null && e.DragAction == ItemDragAction.Move)
            {
                if (e.Item.Tag is WorkOrderInfo workOrder)
                {
                    if (e.Item.Group.Key == InProgressGroupName)
                    {
                        using (var form = new ToDoActionWorkOrderForm(workOrder))
                        {
                            // On cancel, the item is moved back into OriginalGroup and the status
                            // is left as it was.
                            if (form.ShowDialog() != DialogResult.OK)
                            {
                                e.Item.Group.Items.Remove(e.Item);
                                e.OriginalGroup.Items.Add(e.Item);
                                return;
                            }

                            workOrder.ProjectStatus = EnterpriseProjectStatus.InProgress;
                        }
                    }
                    else if (e.Item.Group.Key == SubmittedGroupName)
                    {
                        workOrder.ProjectStatus = EnterpriseProjectStatus.Submitted;
                    }

                    // Called for every handled drop, including drops into groups that change no
                    // status here.
                    this.UpdateWorkOrderStatus(workOrder);

                    // Only work orders on the local VX are queued for upload on a drop into
                    // Submitted.
                    if (e.Item.Group.Key == SubmittedGroupName && workOrder.ProjectInfo.IsOnVX)
                    {
                        EnterpriseUploadManager.Instance.AddWorkOrderToSubmitData(workOrder);
                        this.SubmittedChanged?.Invoke(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the handlers added in InitializeEventHandlers from the singletons and child
        /// controls, so the singletons no longer hold references to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.EnterpriseManager.LoggedIn -= this.EnterpriseManager_LoggedIn;
                this.EnterpriseManager.LoggedOut -= this.EnterpriseManager_LoginOut;
                this.masterProjectComboBox.SelectionChanged -= this.MasterProjectSelectionChanged;
                this.masterProjectComboBox.TextChanged -= this.MasterProjectComboBoxTextChanged;
                this.masterProjectComboBox.Leave -= this.MasterProjectComboBoxLeave;
                this.tlbrProjectGroups.ItemDropped -= this.OnItemDropped;
                this.tlbrProjectGroups.ItemDragOver -= this.AllowItemDrop;
                this.tlbrProjectGroups.ActiveItemChanged -= this.WorkOrderSelected;
                EnterpriseRepositorySynchronizer.Instance.Synchronized -= this.RepositorySynchronized;
                EnterpriseCreationManager.Instance.StatusesUpdated -= this.CreationStatusesChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are wired here rather than in the constructor. The creation filter puts a
        /// logout element on ultraExplorerBar1 that calls ProjectListEnterpriseLogOut_Click. When
        /// already logged in, the lists are filled right away.
        /// </summary>
        private void ProjectListEnterprise_Load(object sender, EventArgs e)
        {
            this.InitializeEventHandlers();
            this.ultraExplorerBar1.CreationFilter = new ProjectListEnterpriseLogOutButtonCreatingFilter(this.ProjectListEnterpriseLogOut_Click);
            this.InProgressGroup.Selected = true;

            if (this.EnterpriseManager.IsLogged)
            {
                EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
                this.RefreshMasterProjects();
                this.RefreshWorkOrders();
            }
        }

        /// <summary>
        /// Asks for confirmation, and only on OK logs out of the browser session and clears all
        /// lists.
        /// </summary>
        private void ProjectListEnterpriseLogOut_Click(object sender, UIElementEventArgs args)
        {
            string question = Core.Translation.Txt(CLASS_NAME, "logOutQuestionForm", "Are you sure you want to log out of Enterprise System?\n\nThe currently open project will be closed.");
            string caption = Core.Translation.Txt(CLASS_NAME, "logOutQuestionFormTitle", "Log out of Enterprise System");

            if (MessageDialogs.VXMessageBox.Show(this, question, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                new WebLoginHandler().ExecuteBrowserWebLogout();
                this.CleanAll();
            }
        }

        /// <summary>
        /// Acts as a type-to-filter for the combo. While the typed text matches no selected item,
        /// the item list is rebuilt with master projects whose names contain the text
        /// (case-insensitive, ordered by name) and the drop-down is opened. Example: typing "ma"
        /// lists every name containing "ma" or "MA".
        /// </summary>
        private void MasterProjectComboBoxTextChanged(object sender, EventArgs e)
        {
            // save the position of the text cursor
            var cursorPosition = this.masterProjectComboBox.SelectionStart;

            // modify the content
            if (this.masterProjectComboBox.SelectedItem == null)
            {
                // Clearing and refilling Items can move the caret, which is why the position saved
                // above is restored afterwards.
                this.masterProjectComboBox.Items.Clear();

                // The filter reads the combo text inside the repository query, so it uses the text
                // as it is at the moment of the change.
                var masterItems = EnterpriseUserProjectRepository.Execute(ctx => ctx.MasterProjects
                                                                                    .Where(m => m.Name.ToLower().Contains(this.masterProjectComboBox.Text.ToLower()))
                                                                                    .OrderBy(m => m.Name)
                                                                                    .Select(m => new ValueListItem(m, m.Name))
                                                                                    .ToArray());

                this.masterProjectComboBox.Items.AddRange(masterItems);
                this.masterProjectComboBox.DroppedDown = true;
            }
            else
            {
                this.masterProjectComboBox.DroppedDown = false;
            }

            // reset the text cursor to its position
            this.masterProjectComboBox.SelectionStart = cursorPosition;
            this.masterProjectComboBox.SelectionLength = 0;
        }

        /// <summary>
        /// Leaving the combo without a valid master project selected reloads the full list, which
        /// re-selects the saved master project or the first one.
        /// </summary>
        private void MasterProjectComboBoxLeave(object sender, EventArgs e)
        {
            if (masterProjectComboBox.SelectedItem?.DataValue is not MasterProjectInfo)
            {
                this.RefreshMasterProjects();
            }
        }
    }
}
