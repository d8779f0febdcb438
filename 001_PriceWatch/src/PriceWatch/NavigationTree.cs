/*
 * Shows a navigation tree with an all-products node and a folder of compare groups, and publishes
 * the product list for the selected node through the event aggregator's ProductsChangedEvent.
 * Dragging a product onto the folder starts a new group named after it, and dragging one onto a
 * group adds it to that group. Group nodes are recognized by their image key and carry the group's
 * Guid in Tag, which the select, drop, edit and delete handlers all read. InitializeNodes resolves
 * the product and group services and must run before these handlers use them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Services;

namespace PriceWatch
{
    public partial class NavigationTree : XtraUserControl
    {
        /// <summary>
        /// Resolved in InitializeNodes, not in the constructor, so it stays null until that method
        /// runs.
        /// </summary>
        IProductService _productService;
        ICompareGroupService _groupService;
        /// <summary>
        /// Each key serves as a node name, an image-list key and a node image key. "all" and
        /// "groupFolder" match the Designer node names, so Nodes[key] finds those two nodes.
        /// </summary>
        private const string allNodeKey = "all";
        private const string groupFolderNodeKey = "groupFolder";
        private const string groupNodeKey = "group";

        public NavigationTree()
        {
            InitializeComponent();

            InitializeImages();
            // Only the drag handlers are wired here; AfterSelect and MouseDown are wired in
            // InitializeComponent.
            navTreeView.DragOver += new DragEventHandler(navTreeView_DragOver);
            navTreeView.DragDrop += new DragEventHandler(navTreeView_DragDrop);
        }

        private void InitializeImages()
        {
            var assm = typeof(NavigationTree).Assembly;
            var res = "PriceWatch.Resources";
            // The order of adding matters: AddGroupNode passes index 2 for the selected image,
            // which must be the group icon added third.
            imageList.Images.Add(allNodeKey, Image.FromStream(assm.GetManifestResourceStream(
                string.Format("{0}.{1}", res, "all24.ico"))));
            imageList.Images.Add(groupFolderNodeKey, Image.FromStream(assm.GetManifestResourceStream(
                string.Format("{0}.{1}", res, "CompareGroupFolder24.ico"))));
            imageList.Images.Add(groupNodeKey, Image.FromStream(assm.GetManifestResourceStream(
                string.Format("{0}.{1}", res, "CompareGroup24.ico"))));

            navTreeView.ImageList = imageList;
        }

        public void InitializeNodes()
        {
            _productService = SafeServiceLocator<IProductService>.GetService();
            _groupService = SafeServiceLocator<ICompareGroupService>.GetService();

            // The Designer nodes use image indexes, and switching them to keys gives each node the
            // same icon whether it is selected or not.
            TreeNode all = navTreeView.Nodes[allNodeKey];
            SetImageKey(all, allNodeKey);

            TreeNode groupFolder = navTreeView.Nodes[groupFolderNodeKey];
            SetImageKey(groupFolder, groupFolderNodeKey);

            var groups = _groupService.GetCompareGroups();
            foreach (var group in groups)
            {
                AddGroupNode(groupFolder, group);
            }

            groupFolder.Expand();
        }

        /// <summary>
        /// Builds a group node with the group name as text and the Guid in Tag. The ImageKey set
        /// here is what every handler checks to recognize a group, and expanding the folder keeps
        /// the new node visible.
        /// </summary>
        private void AddGroupNode(TreeNode compareGroupFolder, CompareGroup compareGroup)
        {
            var groupNode = new TreeNode(compareGroup.Name, 2, 2);
            groupNode.ImageKey = groupNodeKey;
            groupNode.Tag = compareGroup.ID;

            compareGroupFolder.Nodes.Add(groupNode);
            compareGroupFolder.Expand();
        }

        private void SetImageKey(TreeNode treeNode, string key)
        {
            treeNode.ImageKey = key;
            treeNode.SelectedImageKey = key;
        }

        private void navTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = navTreeView.SelectedNode;
            if (node == null)
                return;

            // Selecting the folder node matches neither check, so nothing is published.
            if (node.Name == allNodeKey)
            {
                ListAll();
            }

            if (node.ImageKey == groupNodeKey)
            {
                // Tag holds the Guid stored by AddGroupNode, so the cast succeeds for any group
                // node.
                Guid groupId = (Guid)node.Tag;
                ListGroup(groupId);
            }
        }

        /// <summary>
        /// ListGroup and ListAll only fetch and publish the list; subscribers to
        /// ProductsChangedEvent display it.
        /// </summary>
        private void ListGroup(Guid groupId)
        {
            var products = _productService.GetProductsByGroup(groupId);
            SafeServiceLocator<IEventAggregator>.GetService()
                .GetEvent<ProductsChangedEvent>().Publish(products);
        }

        private void ListAll()
        {
            var products = _productService.GetProducts();
            SafeServiceLocator<IEventAggregator>.GetService()
                .GetEvent<ProductsChangedEvent>().Publish(products);
        }

        /// <summary>
        /// Only a dragged Product over a group or the folder gets the Link effect. Any other data
        /// or target gets None, which refuses the drop.
        /// </summary>
        private void navTreeView_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Product)))
            {
                var node = GetTargetNode(e);
                if (node != null
                    && (node.ImageKey == groupNodeKey
                    || node.ImageKey == groupFolderNodeKey))
                {
                    e.Effect = DragDropEffects.Link;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Shared by DragOver and DragDrop, so accepting a drag and handling the drop test the same
        /// node.
        /// </summary>
        private TreeNode GetTargetNode(DragEventArgs e)
        {
            //先将屏幕坐标转换为控件的客户端坐标
            Point targetPoint = navTreeView.PointToClient(new Point(e.X, e.Y));
            return navTreeView.GetNodeAt(targetPoint);
        }

        //在结点上松开，即完成拖动操作
        private void navTreeView_DragDrop(object sender, DragEventArgs e)
        {
            var product = e.Data.GetData(typeof(Product)) as Product;
            if (product != null)
            {
                var node = GetTargetNode(e);

                if (node != null)
                {
                    // A drop on the folder creates a group and a drop on a group node adds to it;
                    // a drop on any other node is ignored.
                    if (node.ImageKey == groupFolderNodeKey)
                    {
                        AddGroup(product);
                    }

                    if (node.ImageKey == groupNodeKey)
                    {
                        Guid groupId = (Guid)node.Tag;
                        AddGroupItem(groupId, product);
                    }
                }
            }
        }

        private void AddGroupItem(Guid groupId, Product product)
        {
            _groupService.AddItem(groupId, product.ID);
        }

        /// <summary>
        /// The new group gets a fresh Guid and the product title as its name. The node and the
        /// first item are added only if the service accepts the group.
        /// </summary>
        private void AddGroup(Product product)
        {
            CompareGroup compareGroup = new CompareGroup
            {
                ID = Guid.NewGuid(),
                Name = product.Title
            };
            if (_groupService.AddCompareGroup(compareGroup))
            {
                TreeNode groupFolder = navTreeView.Nodes[groupFolderNodeKey];
                AddGroupNode(groupFolder, compareGroup);
                _groupService.AddItem(compareGroup.ID, product.ID);
            }
        }

        /// <summary>
        /// The menu items are enabled only when the selected node is a group. navTreeView_MouseDown
        /// selects the right-clicked node first, so this check applies to the node under the
        /// cursor.
        /// </summary>
        private void treeContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            TreeNode node = navTreeView.SelectedNode;
            bool isGroup = node != null && node.ImageKey == groupNodeKey;
            editGroupMenuItem.Enabled = isGroup;
            deleteGroupMenuItem.Enabled = isGroup;
        }

        private void navTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // MouseEventArgs already gives client coordinates, so unlike GetTargetNode no
                // conversion is needed. A right click on empty space leaves the selection
                // unchanged.
                Point targetPoint = new Point(e.X, e.Y);
                TreeNode targetNode = navTreeView.GetNodeAt(targetPoint);

                if (targetNode != null)
                {
                    navTreeView.SelectedNode = targetNode;
                }
            }
        }

        //编辑比较组
        private void editGroupMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = navTreeView.SelectedNode;
            if (node == null || node.ImageKey != groupNodeKey)
                return;

            using (EditCompareGroupForm form = new EditCompareGroupForm())
            {
                Guid groupId = (Guid)node.Tag;
                form.InitializeGroup(groupId);
                // On OK, the node takes the edited name and the group's products are published
                // again.
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    node.Text = form.CompareGroup.Name;
                    ListGroup(groupId);
                }
            }
        }

        //删除比较组
        private void deleteGroupMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = navTreeView.SelectedNode;
            if (node == null || node.ImageKey != groupNodeKey)
                return;

            // Nothing is deleted unless the user confirms.
            if (!Utils.AskMessage(string.Format("你确认要删除比较组“{0}”吗？", node.Text)))
                return;

            if (_groupService.DeleteCompareGroup((Guid)node.Tag))
            {
                TreeNode parent = node.Parent;
                // Group nodes are only ever added under the folder, so Parent is set. Selecting
                // the all node raises AfterSelect, which publishes every product in place of the
                // deleted group's list.
                parent.Nodes.Remove(node);
                navTreeView.SelectedNode = navTreeView.Nodes[allNodeKey];
            }
        }
    }
}
