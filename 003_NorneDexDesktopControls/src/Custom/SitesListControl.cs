/*
 * Shows the user's sites as an owner-drawn tree, filtered by search text and device type, with an
 * optional favorites group of saved environments on top. PopulateSitesTree rebuilds every node
 * from Context.Sites and Context.Environments, and AddChildDevices recurses to place NVRs, their
 * camera channels and standalone cameras under each site, tagging each device node with a
 * SiteItemEventArgs. Mouse handlers raise SiteItemClick or EnvironmentClick, track the selected
 * node that DrawNode underlines, and start a drag of the node's tag once the pointer moves far
 * enough. Hover buttons edit or delete an environment through Context.Db and then rebuild the
 * tree. Sort settings in Context.UserSettings reorder Context.Sites, and the last filters are kept
 * so re-sorting shows the same subset.
 */
using GoogleAnalytics;
using NLog;
using RC.ApiClient.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Custom
{
    public partial class SitesListControl : UserControl
    {
        /// <summary>
        /// Pixel distance, in X or in Y, before a held left button becomes a drag. Example: press
        /// at (50,50), move to (61,50) gives 11 &gt; 10, so a drag starts; (60,55) does not.
        /// </summary>
        private const int _offsetBeforeStartDragging = 10;
        /// <summary>
        /// Name of the favorites group node, set in GetNodeForSavedEnvironments and looked up in
        /// InitializeTranslation to re-label it.
        /// </summary>
        private const string _savedEnvNodeName = "SavedEnvironments";
        
        /// <summary>
        /// Raised on mouse-down over a device node; the handler can set Cancel on the args to keep
        /// the previous selection.
        /// </summary>
        public delegate void SiteItemClickHandler(SiteItemEventArgs siteItemEventArgs);
        public SiteItemClickHandler SiteItemClick { get; set; }

        /// <summary>
        /// Receives the environment found in Context.Environments under the clicked node's text.
        /// </summary>
        public delegate void EnvironmentClickHandler(NorneDexEnvironment environment);
        public EnvironmentClickHandler EnvironmentClick { get; set; }

        /// <summary>
        /// Setting the mode also re-icons existing nodes through ChangeListMode; PopulateSitesTree
        /// reads the same field when it picks icons on a rebuild.
        /// </summary>
        public ListMode ListMode
        {
            get
            {
                return _listMode;
            }
            set
            {
                _listMode = value;
                ChangeListMode();
            }
        }

        /// <summary>
        /// Time of the last search keystroke. It starts at DateTime's default, so the first
        /// keystroke is always tracked.
        /// </summary>
        private DateTime _lastSearch;
        /// <summary>
        /// Both buttons are children of the tree and are placed over the hovered environment node.
        /// </summary>
        private readonly GradientButton _delButton = new GradientButton();
        private readonly GradientButton _editButton = new GradientButton();
        /// <summary>
        /// Set on left mouse-down and cleared on mouse-up or once a drag begins.
        /// </summary>
        private bool _draggingFromList;
        private Point _draggingStartPoint;
        /// <summary>
        /// Text of the environment node under the pointer, or empty; edit and delete act on this
        /// name.
        /// </summary>
        private string _hoveredEnvironment;
        private ListMode _listMode;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Node drawn with the dotted underline. Rebuilds create new node objects, so
        /// PopulateSitesTree and AddChildDevices re-point this field to the new node with the same
        /// Name.
        /// </summary>
        private TreeNode _selectedNode;
        /// <summary>
        /// Filters from the last PopulateSitesTree call, reused when sorting changes.
        /// </summary>
        private string _currentStringFilter;
        private DeviceType _currentDeviceFilter;

        /// <summary>
        /// InitializeComponent must run first because the later steps use its controls. The
        /// constructor only sorts Context.Sites and does not fill the tree.
        /// </summary>
        public SitesListControl()
        {
            InitializeComponent();

            InitializeTranslation();

            // initialize the delete environment button (appears on mouse over tree's node)
            _delButton.Size = new Size(20, 20);
            _delButton.StretchImage = false;
            _delButton.Radius = 90;
            _delButton.Image = DelButtonIcons.Images[0];
            _delButton.Hide();
            _delButton.Click += DelButton_Click;
            _delButton.MouseEnter += DelButton_MouseEnter;
            _delButton.MouseLeave += DelButton_MouseLeave;
            sitesTree.Controls.Add(_delButton);

            // initialize the edit environment button (appears on mouse over tree's node)
            _editButton.Size = new Size(14, 14);
            _editButton.StretchImage = true;
            _editButton.Radius = 90;
            _editButton.Image = EditButtonIcons.Images[0];
            _editButton.Hide();
            _editButton.Click += EditButton_Click;
            _editButton.MouseEnter += EditButton_MouseEnter;
            _editButton.MouseLeave += EditButton_MouseLeave;
            sitesTree.Controls.Add(_editButton);
            // The tree now calls SitesTree_DrawNode (wired in the designer) to paint each node's
            // text area.
            sitesTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            SortSitesList();
            UpdateSortModeMenu();
            UpdatePictureSortOrder();
        }

        private void InitializeTranslation()
        {
            lblSites.Text = Strings.Controls_Custom_SitesListControl_Sites;
            txtSearchCamera.HintText = Strings.Controls_Custom_SitesListControl_Search;

            mnuCreationOrder.Text = Strings.Controls_Custom_SitesListControl_SitesListSortModeCreation;
            mnuAlphabeticalOrder.Text = Strings.Controls_Custom_SitesListControl_SitesListSortModeAlphabetical;

            // In right-to-left mode the docking sides are swapped, so the title and sort icons
            // trade places.
            RightToLeft = Context.Rtl ? RightToLeft.Yes : RightToLeft.No;
            lblSites.Dock = Context.Rtl ? DockStyle.Right : DockStyle.Left;
            pictureSortMode.Dock = Context.Rtl ? DockStyle.Left : DockStyle.Right;
            pictureSortOrder.Dock = Context.Rtl ? DockStyle.Left : DockStyle.Right;
            sitesTree.RightToLeft = RightToLeft;

            // Searches root nodes only; the group is re-labelled only if it already exists.
            var savedEnvironmentsNode = sitesTree?.Nodes?.Find(_savedEnvNodeName, false)?.FirstOrDefault();
            if (savedEnvironmentsNode != null)
            {
                savedEnvironmentsNode.Text = Strings.Controls_Custom_SitesListControl_Favorits;
            }
        }

        /// <summary>
        /// Clear-text icon is enabled only once the control has loaded.
        /// </summary>
        private void SitesListControl_Load(object sender, EventArgs e)
        {
            sitesTree.MouseDown += SitesTree_MouseDown;
            sitesTree.MouseUp += SitesTree_MouseUp;
            sitesTree.MouseMove += SitesTree_MouseMove;
            sitesTree.NodeMouseHover += SitesTree_NodeMouseHover;
            sitesTree.BeforeSelect += SitesTree_BeforeSelect;
            sitesTree.MouseLeave += SitesTree_MouseLeave;

            txtSearchCamera.ShowClearTextIcon = true;
        }

        /// <summary>
        /// MouseLeave also fires when the pointer moves onto the hover buttons, which are child
        /// controls. Hiding them only when the pointer is really outside the client area keeps them
        /// clickable.
        /// </summary>
        private void SitesTree_MouseLeave(object sender, EventArgs e)
        {
            var mouseLocation = sitesTree.PointToClient(Cursor.Position);
            if (!sitesTree.ClientRectangle.Contains(mouseLocation))
            {
                _delButton.Hide();
                _editButton.Hide();
            }
        }

        private void SitesTree_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Every environment node has the Name "ENV", so only those nodes get the buttons.
            if (e.Node.Name == "ENV")
            {
                // Leaves room for a vertical scrollbar plus one pixel. Example: width 285,
                // scrollbar 17 gives right 18, delete X = 285-18-20 = 247, edit X = 285-18-14-20-3
                // = 230. On a 40-pixel row, delete sits 10 pixels down and edit 13.
                var right = SystemInformation.VerticalScrollBarWidth + 1;

                _hoveredEnvironment = e.Node.Text;
                // place del button to the right on the node and show it
                _delButton.Location = e.Node.Bounds.Location;
                _delButton.Location = new Point(sitesTree.Width - right - _delButton.Width, _delButton.Location.Y + (e.Node.Bounds.Height - _delButton.Height) / 2);
                _delButton.Show();
                _delButton.BringToFront();


                // place edit button to the left of the del button
                _editButton.Location = e.Node.Bounds.Location;
                _editButton.Location = new Point(sitesTree.Width - right - _editButton.Width - _delButton.Width - 3, _editButton.Location.Y + (e.Node.Bounds.Height - _editButton.Height) / 2);
                _editButton.Show();
                _editButton.BringToFront();
            }
            else
            {
                _hoveredEnvironment = "";
                _delButton.Hide();
                _editButton.Hide();
            }
        }

        /// <summary>
        /// Builds the new node list first and swaps it in between BeginUpdate and EndUpdate. With
        /// DeviceType.None the device filter depends on the tab: All on LiveView, DoubleClick
        /// otherwise.
        /// </summary>
        public void PopulateSitesTree(string filter = null, DeviceType deviceFilter = 0)
        {
            List<TreeNode> sitesList = new List<TreeNode>();

            if (deviceFilter == DeviceType.None)
            {
                deviceFilter = (Context.ActiveTab == Tab.LiveView) ? DeviceType.All : DeviceType.DoubleClick;
            }

            // Add saved environments
            var nodeEnvironments = GetNodeForSavedEnvironments();

            // Lower-casing the filter here, and each name at the compare, makes matching
            // case-insensitive.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                filter = filter.ToLower();
            }

            _currentStringFilter = filter;
            _currentDeviceFilter = deviceFilter;

            foreach (var eSite in Context.Sites)
            {
                int height = 0;
                TreeNode siteNode = GetTreeNode(eSite.Name, 0, 0);         // site's icon index=0
                // If the site name matches, null is passed down so every device under that site
                // shows. Otherwise only matching devices show. Example with filter "cam": site
                // "Camp" passes null, site "Office" passes "cam".
                string nameFilter = string.IsNullOrWhiteSpace(filter) || !eSite.Name.ToLower().Contains(filter) ? filter : null;
                
                // Add NVRs from camera-list/v2 (cameras linked to a different Nvr will also be added)
                if (deviceFilter.HasFlag(DeviceType.NVR))
                {
                    // Channels are listed under NVRs only when the filter has both IPC and NVRIPC;
                    // otherwise NVRs appear without children.
                    var cameras = deviceFilter.HasFlag(DeviceType.IPC) && deviceFilter.HasFlag(DeviceType.NVRIPC) ? eSite.Cameras : null;
                    // Icon 2 is the NVR image in normal mode; 4, the empty checkbox, in checkbox
                    // mode. The returned height is non-zero only when some child node was added.
                    height += AddChildDevices(siteNode, DeviceType.NVR, eSite.Id, _listMode == ListMode.NormalOrder ? 2 : 4, eSite.Nvrs, cameras, nameFilter);
                }

                // Add standalone cameras (not linked to any Nvr) from camera-list/v2
                if (deviceFilter.HasFlag(DeviceType.IPC) && Context.UserSettings.ShowIpcInSitesList)
                {
                    // Cameras are added directly under the site, with no grandchildren; icon 1 is
                    // the camera image.
                    height += AddChildDevices(siteNode, DeviceType.IPC, eSite.Id, _listMode == ListMode.NormalOrder ? 1 : 4, eSite.Cameras, null, nameFilter);
                }

                // A site stays if it passes the filter (empty filter, name match or a matching
                // child) and either has children or HideEmptySites is off. Example: with
                // HideEmptySites on, a matching site with no devices is dropped.
                if ((string.IsNullOrWhiteSpace(filter) || eSite.Name.ToLower().Contains(filter) || height > 0) &&
                    (height > 0 || !Context.UserSettings.HideEmptySites))
                {
                    sitesList.Add(siteNode);
                    if (_selectedNode?.Name == siteNode.Name)
                    {
                        _selectedNode = siteNode;
                    }
                }
            }

            sitesTree.BeginUpdate();
            sitesTree.Nodes.Clear();

            if (nodeEnvironments != null)
            {
                sitesTree.Nodes.Add(nodeEnvironments);
            }
            sitesTree.Nodes.AddRange(sitesList.ToArray());
            // The designer hides plus/minus glyphs, so each rebuild shows everything expanded.
            sitesTree.ExpandAll();
            if (sitesTree.Nodes.Count > 0)
            {
                sitesTree.Nodes[0].EnsureVisible();
            }

            // Restores the checked-box icon on the re-pointed selection in Playback checkbox mode.
            if (_selectedNode != null && Context.ActiveTab == Tab.Playback && ListMode == ListMode.Checkboxes)
            {
                _selectedNode.ImageIndex = 5;
            }

            sitesTree.EndUpdate();
        }


        /// <summary>
        /// Keeps equal left and right margins. Example: header 285, left 14 gives width 257.
        /// </summary>
        private void SitesListControl_SizeChanged(object sender, EventArgs e)
        {
            txtSearchCamera.Width = sitesListHeader.Width - (2 * txtSearchCamera.Left);
        }

        /// <summary>
        /// Returns null, so no favorites group, unless LiveView is active and at least one
        /// environment exists. Each environment key becomes an "ENV" child with icon 7 under a
        /// group with icon 6.
        /// </summary>
        private TreeNode GetNodeForSavedEnvironments()
        {
            TreeNode nodeEnvironments = null;

            if (Context.ActiveTab == Tab.LiveView)
            {
                if (Context.Environments.Count > 0)
                {
                    nodeEnvironments = new TreeNode(Strings.Controls_Custom_SitesListControl_Favorits, 6, 6)
                    {
                        Name = _savedEnvNodeName
                    };

                    foreach (var item in Context.Environments)
                    {
                        nodeEnvironments.Nodes.Add("ENV", item.Key, 7);
                    }
                }
            }

            return nodeEnvironments;
        }

        /// <summary>
        /// Checkbox mode sets icon 4 on second-level nodes only, favorites included; channel nodes
        /// keep their icons. NormalOrder changes nothing until the next rebuild.
        /// </summary>
        private void ChangeListMode()
        {
            switch (_listMode)
            {
                case ListMode.NormalOrder:
                    break;
                case ListMode.Checkboxes:
                    foreach (TreeNode siteNode in sitesTree.Nodes)
                    {
                        foreach (TreeNode node in siteNode.Nodes)
                        {
                            node.ImageIndex = 4;
                        }
                    }
                    break;
            }
        }

        public void ApplyFilter(string filter, DeviceType deviceFilter)
        {
            PopulateSitesTree(filter, deviceFilter);
        }

        /// <summary>
        /// Gives each node the control's background color.
        /// </summary>
        private TreeNode GetTreeNode(string name, int imageIndex, int selectedImageIndex)
        {
            return new TreeNode(name, imageIndex, selectedImageIndex)
            {
                BackColor = BackColor
            };
        }

        /// <summary>
        /// Adds the matching devices under parent and returns ItemHeight times all nodes added at
        /// every level. Example: ItemHeight 40 and an NVR with two matching channels gives 40 + 80
        /// = 120. Null or empty devices add nothing and return 0.
        /// </summary>
        private int AddChildDevices(TreeNode parent, DeviceType deviceType, int siteId, int iconIndex,
            IEnumerable<P2PDeviceBase> devices, IEnumerable<SiteP2PCameraEntry> cameras, string filter)
        {
            if (devices == null || devices.Count() == 0)
            {
                return 0;
            }

            int height = 0;

            List<TreeNode> allNodes = new List<TreeNode>();

            foreach (var device in devices)
            {
                // Channels of this device are the cameras whose NvrId equals its Id; the deferred
                // query is evaluated both by the filter test and by the recursive call.
                IEnumerable<SiteP2PCameraEntry> relevantCameras = null;
                if (cameras != null)
                {
                    relevantCameras = cameras.Where(c => c.NvrId == device.Id);
                }

                // Apply search filter
                if (!string.IsNullOrWhiteSpace(filter))
                {
                    bool isMatch = false;
                    if (device.Name.ToLower().Contains(filter))
                    {
                        isMatch = true;
                    }

                    if (cameras != null)
                    {
                        if (relevantCameras.Any(c => c.Name.ToLower().Contains(filter)))
                        {
                            isMatch = true;
                        }
                    }

                    if (!isMatch)
                    {
                        continue;
                    }
                }

                height += sitesTree.ItemHeight;

                TreeNode deviceNode = GetTreeNode(device.Name, iconIndex, iconIndex);
                // Name is "siteId,deviceId", for example "12,345"; selection is matched by this
                // key across rebuilds.
                deviceNode.Name = $"{siteId},{device.Id}";

                var deviceArgs = new SiteItemEventArgs
                {
                    DeviceType = deviceType,
                    SiteId = siteId,
                    DeviceId = device.Id,
                    DeviceName = device.Name
                };

                // Check if it is possible to view this camera via it's Nvr, but it should be done only if this camera proved Nvr's details 
                if (device is SiteP2PCameraEntry camera)
                {
                    deviceArgs.CanConnectDirectly = !camera.OnlyViaNvr;
                    if (camera.NvrId != null && camera.NvrId > 0 && camera.NvrChannelNo >= 0)
                    {
                        deviceArgs.NvrId = (int)camera.NvrId;
                        deviceArgs.ChannelId = (int)camera.NvrChannelNo;
                    }
                }

                // For camera passes the reported type follows reachability: a direct camera is
                // IPC, a camera reachable only via its NVR is NVRIPC, whichever level it sits at.
                if (deviceType != DeviceType.NVR)
                {
                    deviceArgs.DeviceType = deviceArgs.CanConnectDirectly ? DeviceType.IPC : DeviceType.NVRIPC;
                }

                // This tag is what clicks report and drags carry.
                deviceNode.Tag = deviceArgs;

                // Add channels to NVRs attached to a site
                if (cameras != null)
                {
                    // Passing null cameras stops recursion at NVR to channel depth; icon 3 is the
                    // NVR-camera image.
                    height += AddChildDevices(deviceNode, DeviceType.NVRIPC, siteId, _listMode == ListMode.NormalOrder ? 3 : 4,
                        relevantCameras, null, filter);
                }

                allNodes.Add(deviceNode);
                if (_selectedNode?.Name == deviceNode.Name)
                {
                    _selectedNode = deviceNode;
                }
            }

            parent.Nodes.AddRange(allNodes.ToArray());

            return height;
        }

        /// <summary>
        /// Only mouse selection reaches the native tree; keyboard and programmatic changes are
        /// cancelled. The visible mark comes from _selectedNode instead.
        /// </summary>
        private void SitesTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown || e.Action == TreeViewAction.ByKeyboard)
                e.Cancel = true;
        }

        /// <summary>
        /// Resets the old node to the empty checkbox first, then repaints to remove its underline.
        /// </summary>
        public void ClearSelectedNode()
        {
            if (Context.ActiveTab == Tab.Playback && ListMode == ListMode.Checkboxes && _selectedNode != null)
            {
                _selectedNode.ImageIndex = 4;
            }

            _selectedNode = null;
            sitesTree.Invalidate();
        }

        private void SitesTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            var tree = (TreeView)sender;
            Color textColor = tree.ForeColor;

            // Background color
            using (SolidBrush brush = new SolidBrush(tree.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            // Selected node mark decoration (dotted underline)
            if (ReferenceEquals(e.Node, _selectedNode))
            {
                using (var pen = new Pen(textColor)
                {
                    DashStyle = DashStyle.Dot
                })
                {
                    e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Bottom - 8, e.Bounds.Right, e.Bounds.Bottom - 8);
                }
            }

            // Text
            Font font = e.Node.NodeFont ?? tree.Font;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, textColor, TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Analytics runs only when 20 seconds have passed since the previous keystroke, so steady
        /// typing sends one event. The rebuild waits for that call to finish.
        /// </summary>
        private async void TxtSearchCamera_KeyUp(object sender, KeyEventArgs e)
        {
            if (_lastSearch.AddSeconds(20) < DateTime.Now)
            {
                await Context.Analytics.TrackEvent("Textbox", "Change text", "Search Camera", null, Context.UserSettings.Fingerprint, Context.UserInformation?.UserId.ToString());
            }

            _lastSearch = DateTime.Now;

            // The device filter in force, such as one from ApplyFilter, stays.
            PopulateSitesTree(txtSearchCamera.Text, _currentDeviceFilter);
        }

        /// <summary>
        /// Only non-root nodes return their tag; sites and the favorites group give null.
        /// Environment nodes have no tag, so they also give null and cannot be dragged.
        /// </summary>
        private SiteItemEventArgs GetDeviceArguments(TreeNode deviceNode)
        {
            if (deviceNode != null)
            {
                if (deviceNode.Parent != null)
                {
                    return (SiteItemEventArgs)deviceNode.Tag;
                }
            }
            return null;
        }

        /// <summary>
        /// Drag tracking starts on any left press, even over empty space. Root nodes are never
        /// selected.
        /// </summary>
        private void SitesTree_MouseDown(object sender, MouseEventArgs e)
        {
            var node = sitesTree.GetNodeAt(e.X, e.Y);

            if (e.Button == MouseButtons.Left)
            {
                _draggingFromList = true;
                _draggingStartPoint = new Point(e.X, e.Y);
            }

            if (node == null || node.Parent == null)
            {
                return;
            }

            if (node.Name == "ENV")
            {
                // Clearing first resets the previous node's checkbox icon before the new node
                // takes its place.
                ClearSelectedNode();

                _selectedNode = node;

                if (Context.Environments.TryGetValue(node.Text, out var environment))
                {
                    EnvironmentClick.Invoke(environment);
                }
            }
            else
            {
                var siteArgs = (SiteItemEventArgs)node.Tag;
                if (siteArgs != null)
                {
                    // The handler runs before the selection changes, so a cancelled click leaves
                    // the old node marked.
                    SiteItemClick.Invoke(siteArgs);

                    if (!siteArgs.Cancel)
                    {
                        ClearSelectedNode();

                        _selectedNode = node;

                        if (Context.ActiveTab == Tab.Playback && ListMode == ListMode.Checkboxes)
                        {
                            _selectedNode.ImageIndex = 5;
                        }
                    }
                }
            }
        }

        private void SitesTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (_draggingFromList)
            {
                _draggingFromList = false;
            }
        }

        private void SitesTree_MouseMove(object sender, MouseEventArgs e)
        {
            if (_draggingFromList)
            {
                if (Math.Abs(e.X - _draggingStartPoint.X) > _offsetBeforeStartDragging ||
                    Math.Abs(e.Y - _draggingStartPoint.Y) > _offsetBeforeStartDragging)
                {
                    // Drags the node under the current pointer, not the one first pressed.
                    var node = sitesTree.GetNodeAt(e.X, e.Y);
                    StartDragging(node);
                }
            }
        }

        /// <summary>
        /// The flag is cleared first so the MouseMove events during DoDragDrop do not start a
        /// second drag.
        /// </summary>
        private void StartDragging(TreeNode node)
        {
            _draggingFromList = false;
            SiteItemEventArgs deviceArgs = GetDeviceArguments(node);
            if (deviceArgs != null)
            {
                sitesTree.DoDragDrop(deviceArgs, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Index 1 is the red image and 0 the gray one.
        /// </summary>
        private void DelButton_MouseEnter(object sender, EventArgs e)
        {
            _delButton.Image = DelButtonIcons.Images[1];
        }

        private void DelButton_MouseLeave(object sender, EventArgs e)
        {
            _delButton.Image = DelButtonIcons.Images[0];
        }

        /// <summary>
        /// Asks for confirmation with the name put in place of [EnvironmentName]. On Yes it
        /// deletes, reloads Context.Environments and rebuilds the tree. Both dialogs are disposed
        /// whatever the answer.
        /// </summary>
        private async void DelButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_hoveredEnvironment))
            {
                Logger.Info("User clicked Delete Environment button");
                var confirmDlg = new Confirm(Strings.Controls_Custom_SitesListControl_ConfirmEnvironmentDeletion.Replace("[EnvironmentName]", _hoveredEnvironment));
                var dialog = new Dialog(ParentForm, confirmDlg);

                var dr = await dialog.ShowDialogAsync();

                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        await Context.Db.DeleteEnvironment(user: Context.UserInformation.Email, envName: _hoveredEnvironment);

                        Context.Environments = await Context.Db.GetUserEnvironments(user: Context.UserInformation.Email);

                        PopulateSitesTree();

                        _hoveredEnvironment = string.Empty;
                        _editButton.Hide();
                        _delButton.Hide();
                    }
                    catch { }
                }

                confirmDlg.Dispose();
                dialog.Dispose();
            }
        }

        private void EditButton_MouseLeave(object sender, EventArgs e)
        {
            _editButton.Image = EditButtonIcons.Images[0];
        }

        private void EditButton_MouseEnter(object sender, EventArgs e)
        {
            _editButton.Image = EditButtonIcons.Images[1];
        }

        /// <summary>
        /// Same flow as delete: on OK the environment is renamed from the hovered name to the
        /// dialog's NewName.
        /// </summary>
        private async void EditButton_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_hoveredEnvironment))
            {
                Logger.Info("User clicked Edit Environment button");
                var envDlg = new SaveEnvironment(_hoveredEnvironment);
                var dialog = new Dialog(ParentForm, envDlg, envDlg.FocusControl);

                var dr = await dialog.ShowDialogAsync();


                if (dr == DialogResult.OK)
                {
                    try
                    {
                        await Context.Db.EditEnvironmentName(user: Context.UserInformation.Email, oldEnvName: _hoveredEnvironment, newEnvName: envDlg.NewName);

                        Context.Environments = await Context.Db.GetUserEnvironments(user: Context.UserInformation.Email);

                        PopulateSitesTree();

                        _hoveredEnvironment = string.Empty;
                        _editButton.Hide();
                        _delButton.Hide();
                    }
                    catch { }
                }

                envDlg.Dispose();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Adds ItemHeight for each child and descends only into expanded children. Example: three
        /// children, one expanded with two, gives 5 × 40 = 200.
        /// </summary>
        private int GetNodeHeightRecursive(TreeNode node)
        {
            int height = 0;

            foreach (TreeNode currentNode in node.Nodes)
            {
                height += sitesTree.ItemHeight;
                if (currentNode.IsExpanded)
                {
                    height += GetNodeHeightRecursive(currentNode);
                }
            }

            return height;
        }

        /// <summary>
        /// Setting Text raises no KeyUp, so the tree is not refiltered here.
        /// </summary>
        public void ClearSearchTextBox()
        {
            txtSearchCamera.Focus();
            txtSearchCamera.Text = string.Empty;
            txtSearchCamera.Parent?.Focus();
        }

        private void PictureSortMode_Click(object sender, EventArgs e)
        {
            // Shows the menu at the cursor's screen position.
            contextMenuSortOrder.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Toggles ascending or descending order, then re-sorts and rebuilds with the saved
        /// filters.
        /// </summary>
        private void PictureSortOrder_Click(object sender, EventArgs e)
        {
            Context.UserSettings.SitesListSortOrderAsc = !Context.UserSettings.SitesListSortOrderAsc;
            UpdatePictureSortOrder();
            SortSitesList();
            PopulateSitesTree(_currentStringFilter, _currentDeviceFilter);
        }

        private void MnuCreationOrder_Click(object sender, EventArgs e)
        {
            // True means sort by Id, the creation-order item; nothing happens if that mode is
            // already set.
            if (!Context.UserSettings.SitesListSortModeId)
            {
                Context.UserSettings.SitesListSortModeId = true;
                UpdateSortModeMenu();
                SortSitesList();
                PopulateSitesTree(_currentStringFilter, _currentDeviceFilter);
            }
        }

        private void MnuAlphabeticalOrder_Click(object sender, EventArgs e)
        {
            if (Context.UserSettings.SitesListSortModeId)
            {
                Context.UserSettings.SitesListSortModeId = false;
                UpdateSortModeMenu();
                SortSitesList();
                PopulateSitesTree(_currentStringFilter, _currentDeviceFilter);
            }
        }

        private void UpdateSortModeMenu()
        {
            mnuCreationOrder.Checked = Context.UserSettings.SitesListSortModeId;
            mnuAlphabeticalOrder.Checked = !Context.UserSettings.SitesListSortModeId;
        }

        private void UpdatePictureSortOrder()
        {
            pictureSortOrder.Image = Context.UserSettings.SitesListSortOrderAsc ? 
                Resources.Icon_Arrow_Up : 
                Resources.Icon_Arrow_Down;
            // Repaints the icon at once rather than waiting for the next paint.
            pictureSortOrder.Refresh();
        }

        /// <summary>
        /// Replaces the shared Context.Sites with a new sorted list, by Id or by Name, in the saved
        /// direction; the next rebuild shows that order.
        /// </summary>
        private void SortSitesList()
        {
            if (Context.UserSettings.SitesListSortModeId)
            {
                Context.Sites = Context.UserSettings.SitesListSortOrderAsc ? 
                    Context.Sites.OrderBy(s => s.Id).ToList() : 
                    Context.Sites.OrderByDescending(s => s.Id).ToList();
            }
            else
            {
                Context.Sites = Context.UserSettings.SitesListSortOrderAsc ?
                    Context.Sites.OrderBy(s => s.Name).ToList() :
                    Context.Sites.OrderByDescending(s => s.Name).ToList();
            }
        }
    }
}
