namespace PriceWatch
{
    partial class NavigationTree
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("所有商品");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("比较组");
            this.navTreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // navTreeView
            // 
            this.navTreeView.AllowDrop = true;
            this.navTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.navTreeView.ContextMenuStrip = this.treeContextMenuStrip;
            this.navTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navTreeView.HideSelection = false;
            this.navTreeView.ImageIndex = 0;
            this.navTreeView.ImageList = this.imageList;
            this.navTreeView.Location = new System.Drawing.Point(0, 0);
            this.navTreeView.Name = "navTreeView";
            treeNode1.Name = "all";
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "所有商品";
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "groupFolder";
            treeNode2.Text = "比较组";
            this.navTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.navTreeView.SelectedImageIndex = 0;
            this.navTreeView.Size = new System.Drawing.Size(423, 563);
            this.navTreeView.TabIndex = 0;
            this.navTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.navTreeView_AfterSelect);
            this.navTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.navTreeView_MouseDown);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeContextMenuStrip
            // 
            this.treeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editGroupMenuItem,
            this.deleteGroupMenuItem});
            this.treeContextMenuStrip.Name = "treeContextMenuStrip";
            this.treeContextMenuStrip.Size = new System.Drawing.Size(153, 70);
            this.treeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.treeContextMenuStrip_Opening);
            // 
            // editGroupMenuItem
            // 
            this.editGroupMenuItem.Name = "editGroupMenuItem";
            this.editGroupMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editGroupMenuItem.Text = "修改比较组";
            this.editGroupMenuItem.Click += new System.EventHandler(this.editGroupMenuItem_Click);
            // 
            // deleteGroupMenuItem
            // 
            this.deleteGroupMenuItem.Name = "deleteGroupMenuItem";
            this.deleteGroupMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteGroupMenuItem.Text = "删除比较组";
            this.deleteGroupMenuItem.Click += new System.EventHandler(this.deleteGroupMenuItem_Click);
            // 
            // NavigationTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navTreeView);
            this.Name = "NavigationTree";
            this.Size = new System.Drawing.Size(423, 563);
            this.treeContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView navTreeView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ContextMenuStrip treeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGroupMenuItem;
    }
}
