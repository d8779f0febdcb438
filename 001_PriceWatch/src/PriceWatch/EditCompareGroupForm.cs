/*
 * Edits one compare group's name and product membership. InitializeGroup must run before the form
 * is shown, because it sets the service and group that okButton_Click relies on. The left list
 * holds every product and the right list holds the group's products. The arrow buttons change only
 * the right list, and OK saves its full contents through UpdateCompareGroup.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using DevExpress.XtraEditors.Controls;

namespace PriceWatch
{
    public partial class EditCompareGroupForm : XtraForm
    {
        private CompareGroup _group;
        private ICompareGroupService _compareGroupService;

        public EditCompareGroupForm()
        {
            InitializeComponent();
        }
        
        public void InitializeGroup(Guid groupID)
        {
            //初始化页面数据 找到该组信息 并显示 组名 已添加商品 待添加商品
            _compareGroupService = SafeServiceLocator<ICompareGroupService>.GetService();
              // First throws if no group has this ID.
              _group = _compareGroupService.GetCompareGroups().First(g=>g.ID == groupID);

           
            nameTextEdit.Text = _group.Name ;
            //初始化产品信息 显示所有产品和已加入比较组的产品
            IProductService productService = SafeServiceLocator<IProductService>.GetService();
            LoadProducts(todoListBox, productService.GetProducts());
            // The left list includes products already in the group, so addButton_Click has to skip
            // duplicates.
            LoadProducts(alreadyListBox, productService.GetProductsByGroup(groupID));
        }

   
        private void LoadProducts(ListBoxControl listBoxControl,IList<Product> products)
        {
            foreach (var product in products)
                listBoxControl.Items.Add(product);
        }


        public CompareGroup CompareGroup
        {
            get { return _group; }
            private set { _group = value; }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The trimmed name is written to the group object before it is checked, so a rejected
            // empty name still changes the in-memory group.
            CompareGroup.Name = nameTextEdit.EditValue.ToString().Trim();
            if (string.IsNullOrEmpty(CompareGroup.Name))
            {
                Utils.ShowMessage("名称不能为空。");
                return;
            }

            var productIDs = new List<Guid>();
            // The saved membership is the right list's whole contents, not a list of additions and
            // removals.
            foreach (Product p in alreadyListBox.Items)
            {
                productIDs.Add(p.ID);
            }
            var updated = _compareGroupService.UpdateCompareGroup(CompareGroup, productIDs);
            // When the update returns false, the form stays open so the user can retry.
            if (updated)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Products are copied, not moved, so the left list keeps them.
            foreach (Product p in todoListBox.SelectedItems)
            {
                if (IsInList(alreadyListBox, p) == false)
                {
                    alreadyListBox.Items.Add(p);
                }
            }
        }

        private bool IsInList(ListBoxControl listBoxControl,Product checkProduct)
        {
            foreach (Product each in listBoxControl.Items)
            {
                // Matching is by ID rather than by reference, so products loaded by separate
                // service calls still count as equal.
                if (each.ID == checkProduct.ID)
                    return true;
            }
            return false;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            var selectItems = new List<Product>();
            // The selection is copied first, because removing items changes SelectedItems while it
            // is being enumerated.
            selectItems.AddRange(alreadyListBox.SelectedItems.Cast<Product>());
            foreach (Product p in selectItems)
            {
                alreadyListBox.Items.Remove(p);
            }
        }
    }



}
