namespace PriceWatch
{
    partial class EditCompareGroupForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCompareGroupForm));
            this.quickPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.productGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.alreadyLabel1 = new System.Windows.Forms.Label();
            this.todoLabel = new System.Windows.Forms.Label();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.alreadyListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.todoListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.quickPanelControl)).BeginInit();
            this.quickPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productGroupControl)).BeginInit();
            this.productGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alreadyListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // quickPanelControl
            // 
            this.quickPanelControl.Controls.Add(this.nameLabel);
            this.quickPanelControl.Controls.Add(this.nameTextEdit);
            this.quickPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.quickPanelControl.Location = new System.Drawing.Point(6, 6);
            this.quickPanelControl.Name = "quickPanelControl";
            this.quickPanelControl.Size = new System.Drawing.Size(628, 67);
            this.quickPanelControl.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(14, 28);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(43, 14);
            this.nameLabel.TabIndex = 2;
            this.nameLabel.Text = "名称：";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextEdit.Location = new System.Drawing.Point(104, 24);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(511, 21);
            this.nameTextEdit.TabIndex = 0;
            // 
            // productGroupControl
            // 
            this.productGroupControl.Controls.Add(this.removeButton);
            this.productGroupControl.Controls.Add(this.alreadyLabel1);
            this.productGroupControl.Controls.Add(this.todoLabel);
            this.productGroupControl.Controls.Add(this.addButton);
            this.productGroupControl.Controls.Add(this.alreadyListBox);
            this.productGroupControl.Controls.Add(this.todoListBox);
            this.productGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.productGroupControl.Location = new System.Drawing.Point(6, 73);
            this.productGroupControl.Name = "productGroupControl";
            this.productGroupControl.Size = new System.Drawing.Size(628, 326);
            this.productGroupControl.TabIndex = 4;
            this.productGroupControl.Text = "包含商品";
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(295, 187);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(32, 59);
            this.removeButton.TabIndex = 6;
            this.removeButton.Text = "<";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // alreadyLabel1
            // 
            this.alreadyLabel1.AutoSize = true;
            this.alreadyLabel1.Location = new System.Drawing.Point(348, 32);
            this.alreadyLabel1.Name = "alreadyLabel1";
            this.alreadyLabel1.Size = new System.Drawing.Size(79, 14);
            this.alreadyLabel1.TabIndex = 2;
            this.alreadyLabel1.Text = "已添加商品：";
            // 
            // todoLabel
            // 
            this.todoLabel.AutoSize = true;
            this.todoLabel.Location = new System.Drawing.Point(14, 32);
            this.todoLabel.Name = "todoLabel";
            this.todoLabel.Size = new System.Drawing.Size(79, 14);
            this.todoLabel.TabIndex = 2;
            this.todoLabel.Text = "待添加商品：";
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(295, 90);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(32, 59);
            this.addButton.TabIndex = 5;
            this.addButton.Text = ">";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // alreadyListBox
            // 
            this.alreadyListBox.Location = new System.Drawing.Point(351, 49);
            this.alreadyListBox.Name = "alreadyListBox";
            this.alreadyListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.alreadyListBox.Size = new System.Drawing.Size(253, 272);
            this.alreadyListBox.TabIndex = 0;
            // 
            // todoListBox
            // 
            this.todoListBox.Location = new System.Drawing.Point(17, 49);
            this.todoListBox.Name = "todoListBox";
            this.todoListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.todoListBox.Size = new System.Drawing.Size(253, 272);
            this.todoListBox.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(527, 415);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(94, 28);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "取消";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(404, 415);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(94, 28);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // EditCompareGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 462);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.productGroupControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.quickPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditCompareGroupForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改比较组";
            ((System.ComponentModel.ISupportInitialize)(this.quickPanelControl)).EndInit();
            this.quickPanelControl.ResumeLayout(false);
            this.quickPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productGroupControl)).EndInit();
            this.productGroupControl.ResumeLayout(false);
            this.productGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alreadyListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.todoListBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl quickPanelControl;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private System.Windows.Forms.Label nameLabel;
        private DevExpress.XtraEditors.GroupControl productGroupControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton addButton;
        private DevExpress.XtraEditors.ListBoxControl todoListBox;
        private System.Windows.Forms.Label todoLabel;
        private DevExpress.XtraEditors.SimpleButton removeButton;
        private System.Windows.Forms.Label alreadyLabel1;
        private DevExpress.XtraEditors.ListBoxControl alreadyListBox;
    }
}
