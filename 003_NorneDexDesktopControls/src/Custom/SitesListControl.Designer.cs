namespace NorneDex.Desktop.Controls.Custom
{
    partial class SitesListControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SitesListControl));
            this.sitesTree = new NoHScrollTree();
            this.treeViewIcons = new System.Windows.Forms.ImageList(this.components);
            this.sitesListHeader = new System.Windows.Forms.Panel();
            this.PanelSitesLabel = new System.Windows.Forms.Panel();
            this.pictureSortOrder = new System.Windows.Forms.PictureBox();
            this.pictureSortMode = new System.Windows.Forms.PictureBox();
            this.contextMenuSortOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCreationOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlphabeticalOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSites = new System.Windows.Forms.Label();
            this.txtSearchCamera = new NorneDex.Desktop.Controls.Common.RoundTextbox();
            this.DelButtonIcons = new System.Windows.Forms.ImageList(this.components);
            this.EditButtonIcons = new System.Windows.Forms.ImageList(this.components);
            this.sitesListHeader.SuspendLayout();
            this.PanelSitesLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSortMode)).BeginInit();
            this.contextMenuSortOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // sitesTree
            // 
            this.sitesTree.BackColor = System.Drawing.Color.FromArgb(40, 54, 68);
            this.sitesTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sitesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sitesTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sitesTree.ForeColor = System.Drawing.Color.White;
            this.sitesTree.ImageIndex = 0;
            this.sitesTree.ImageList = this.treeViewIcons;
            this.sitesTree.Indent = 29;
            this.sitesTree.ItemHeight = 40;
            this.sitesTree.Location = new System.Drawing.Point(0, 119);
            this.sitesTree.Margin = new System.Windows.Forms.Padding(6);
            this.sitesTree.Name = "sitesTree";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            this.sitesTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.sitesTree.SelectedImageIndex = 0;
            this.sitesTree.ShowLines = false;
            this.sitesTree.ShowPlusMinus = false;
            this.sitesTree.Size = new System.Drawing.Size(285, 397);
            this.sitesTree.TabIndex = 0;
            this.sitesTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.SitesTree_DrawNode);
            // 
            // treeViewIcons
            // 
            this.treeViewIcons.Images.AddRange(new System.Drawing.Image[] { global::NorneDex.Desktop.Properties.Resources.Icon_Site, global::NorneDex.Desktop.Properties.Resources.Icon_Camera, global::NorneDex.Desktop.Properties.Resources.Icon_Nvr, global::NorneDex.Desktop.Properties.Resources.Icon_NvrCamera, global::NorneDex.Desktop.Properties.Resources.Icon_Checkbox, global::NorneDex.Desktop.Properties.Resources.Icon_CheckboxChecked, global::NorneDex.Desktop.Properties.Resources.Icon_Star, global::NorneDex.Desktop.Properties.Resources.Icon_Bookmark });
            this.treeViewIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewIcons.Images.SetKeyName(0, "Icon_Site.png");
            this.treeViewIcons.Images.SetKeyName(1, "Icon_Camera.png");
            this.treeViewIcons.Images.SetKeyName(2, "Icon_Nvr.png");
            this.treeViewIcons.Images.SetKeyName(3, "Icon_NvrCamera.png");
            this.treeViewIcons.Images.SetKeyName(4, "Icon_Checkbox.png");
            this.treeViewIcons.Images.SetKeyName(5, "Icon_CheckboxChecked.png");
            this.treeViewIcons.Images.SetKeyName(6, "Icon_Star.png");
            this.treeViewIcons.Images.SetKeyName(7, "Icon_Bookmark.png");
            // 
            // sitesListHeader
            // 
            this.sitesListHeader.Controls.Add(this.PanelSitesLabel);
            this.sitesListHeader.Controls.Add(this.txtSearchCamera);
            this.sitesListHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.sitesListHeader.Location = new System.Drawing.Point(0, 0);
            this.sitesListHeader.Margin = new System.Windows.Forms.Padding(6);
            this.sitesListHeader.Name = "sitesListHeader";
            this.sitesListHeader.Size = new System.Drawing.Size(285, 119);
            this.sitesListHeader.TabIndex = 0;
            // 
            // PanelSitesLabel
            // 
            this.PanelSitesLabel.Controls.Add(this.pictureSortOrder);
            this.PanelSitesLabel.Controls.Add(this.pictureSortMode);
            this.PanelSitesLabel.Controls.Add(this.lblSites);
            this.PanelSitesLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelSitesLabel.Location = new System.Drawing.Point(0, 73);
            this.PanelSitesLabel.Margin = new System.Windows.Forms.Padding(6);
            this.PanelSitesLabel.Name = "PanelSitesLabel";
            this.PanelSitesLabel.Padding = new System.Windows.Forms.Padding(0, 0, 7, 7);
            this.PanelSitesLabel.Size = new System.Drawing.Size(285, 46);
            this.PanelSitesLabel.TabIndex = 2;
            // 
            // pictureSortOrder
            // 
            this.pictureSortOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureSortOrder.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Arrow_Up;
            this.pictureSortOrder.Location = new System.Drawing.Point(230, 0);
            this.pictureSortOrder.Margin = new System.Windows.Forms.Padding(6);
            this.pictureSortOrder.Name = "pictureSortOrder";
            this.pictureSortOrder.Size = new System.Drawing.Size(18, 39);
            this.pictureSortOrder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureSortOrder.TabIndex = 7;
            this.pictureSortOrder.TabStop = false;
            this.pictureSortOrder.Click += new System.EventHandler(this.PictureSortOrder_Click);
            // 
            // pictureSortMode
            // 
            this.pictureSortMode.ContextMenuStrip = this.contextMenuSortOrder;
            this.pictureSortMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureSortMode.Image = global::NorneDex.Desktop.Properties.Resources.Icon_Reorder;
            this.pictureSortMode.Location = new System.Drawing.Point(248, 0);
            this.pictureSortMode.Margin = new System.Windows.Forms.Padding(6);
            this.pictureSortMode.Name = "pictureSortMode";
            this.pictureSortMode.Size = new System.Drawing.Size(30, 39);
            this.pictureSortMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureSortMode.TabIndex = 6;
            this.pictureSortMode.TabStop = false;
            this.pictureSortMode.Click += new System.EventHandler(this.PictureSortMode_Click);
            // 
            // contextMenuSortOrder
            // 
            this.contextMenuSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuSortOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreationOrder,
            this.mnuAlphabeticalOrder});
            this.contextMenuSortOrder.Name = "contextMenuSortOrder";
            this.contextMenuSortOrder.Size = new System.Drawing.Size(174, 48);
            // 
            // mnuCreationOrder
            // 
            this.mnuCreationOrder.Checked = true;
            this.mnuCreationOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuCreationOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuCreationOrder.Name = "mnuCreationOrder";
            this.mnuCreationOrder.Size = new System.Drawing.Size(173, 22);
            this.mnuCreationOrder.Text = "Creation order";
            this.mnuCreationOrder.Click += new System.EventHandler(this.MnuCreationOrder_Click);
            // 
            // mnuAlphabeticalOrder
            // 
            this.mnuAlphabeticalOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuAlphabeticalOrder.Name = "mnuAlphabeticalOrder";
            this.mnuAlphabeticalOrder.Size = new System.Drawing.Size(173, 22);
            this.mnuAlphabeticalOrder.Text = "Alphabetical order";
            this.mnuAlphabeticalOrder.Click += new System.EventHandler(this.MnuAlphabeticalOrder_Click);
            // 
            // lblSites
            // 
            this.lblSites.AutoSize = true;
            this.lblSites.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSites.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSites.ForeColor = System.Drawing.Color.White;
            this.lblSites.Location = new System.Drawing.Point(0, 0);
            this.lblSites.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSites.Name = "lblSites";
            this.lblSites.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.lblSites.Size = new System.Drawing.Size(85, 29);
            this.lblSites.TabIndex = 2;
            this.lblSites.Text = "Sites";
            // 
            // txtSearchCamera
            // 
            this.txtSearchCamera.AllowShowPassword = false;
            this.txtSearchCamera.BackColor = System.Drawing.Color.FromArgb(40, 54, 68);
            this.txtSearchCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchCamera.HintText = "Search";
            this.txtSearchCamera.HintTextColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.txtSearchCamera.Image = null;
            this.txtSearchCamera.Location = new System.Drawing.Point(14, 13);
            this.txtSearchCamera.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txtSearchCamera.Name = "txtSearchCamera";
            this.txtSearchCamera.Password = false;
            this.txtSearchCamera.Radius = 11;
            this.txtSearchCamera.ShowClearTextIcon = false;
            this.txtSearchCamera.Size = new System.Drawing.Size(256, 40);
            this.txtSearchCamera.TabIndex = 0;
            this.txtSearchCamera.TextboxColor = System.Drawing.Color.FromArgb(29, 33, 44);
            this.txtSearchCamera.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSearchCamera_KeyUp);
            // 
            // DelButtonIcons
            // 
            this.DelButtonIcons.Images.AddRange(new System.Drawing.Image[] { global::NorneDex.Desktop.Properties.Resources.Icon_CancelDownloadGray, global::NorneDex.Desktop.Properties.Resources.Icon_CancelDownloadRed });
            this.DelButtonIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.DelButtonIcons.Images.SetKeyName(0, "Icon_CancelDownloadGray.png");
            this.DelButtonIcons.Images.SetKeyName(1, "Icon_CancelDownloadRed.png");
            // 
            // EditButtonIcons
            // 
            this.EditButtonIcons.Images.AddRange(new System.Drawing.Image[] { global::NorneDex.Desktop.Properties.Resources.Icon_Edit, global::NorneDex.Desktop.Properties.Resources.Icon_EditRed });
            this.EditButtonIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.EditButtonIcons.Images.SetKeyName(0, "Icon_Edit.png");
            this.EditButtonIcons.Images.SetKeyName(1, "Icon_EditRed.png");
            // 
            // SitesListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(40, 54, 68);
            this.Controls.Add(this.sitesTree);
            this.Controls.Add(this.sitesListHeader);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SitesListControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.Size = new System.Drawing.Size(285, 525);
            this.Load += new System.EventHandler(this.SitesListControl_Load);
            this.SizeChanged += new System.EventHandler(this.SitesListControl_SizeChanged);
            this.sitesListHeader.ResumeLayout(false);
            this.PanelSitesLabel.ResumeLayout(false);
            this.PanelSitesLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSortMode)).EndInit();
            this.contextMenuSortOrder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private NorneDex.Desktop.Controls.Common.RoundTextbox txtSearchCamera;
        private System.Windows.Forms.Panel sitesListHeader;
        private System.Windows.Forms.ImageList treeViewIcons;
        private System.Windows.Forms.ImageList DelButtonIcons;
        private System.Windows.Forms.Panel PanelSitesLabel;
        private System.Windows.Forms.Label lblSites;
        private System.Windows.Forms.ImageList EditButtonIcons;
        private System.Windows.Forms.PictureBox pictureSortMode;
        private System.Windows.Forms.PictureBox pictureSortOrder;
        private System.Windows.Forms.ContextMenuStrip contextMenuSortOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuCreationOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuAlphabeticalOrder;
        private NoHScrollTree sitesTree;
    }
}
