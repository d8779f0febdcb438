namespace PriceWatch
{
    partial class AddProductForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProductForm));
            this.quickPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.websiteLabel = new System.Windows.Forms.Label();
            this.productLabel = new System.Windows.Forms.Label();
            this.websiteText = new System.Windows.Forms.Label();
            this.addProductButton = new DevExpress.XtraEditors.SimpleButton();
            this.urlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.productDetailControl1 = new PriceWatch.ProductDetailControl();
            this.detailGroupControl = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.quickPanelControl)).BeginInit();
            this.quickPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupControl)).BeginInit();
            this.detailGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // quickPanelControl
            // 
            this.quickPanelControl.Controls.Add(this.cancelButton);
            this.quickPanelControl.Controls.Add(this.websiteLabel);
            this.quickPanelControl.Controls.Add(this.productLabel);
            this.quickPanelControl.Controls.Add(this.websiteText);
            this.quickPanelControl.Controls.Add(this.addProductButton);
            this.quickPanelControl.Controls.Add(this.urlTextEdit);
            this.quickPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.quickPanelControl.Location = new System.Drawing.Point(6, 6);
            this.quickPanelControl.Name = "quickPanelControl";
            this.quickPanelControl.Size = new System.Drawing.Size(628, 119);
            this.quickPanelControl.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(521, 69);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(94, 28);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "取消";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // websiteLabel
            // 
            this.websiteLabel.AutoSize = true;
            this.websiteLabel.Location = new System.Drawing.Point(14, 69);
            this.websiteLabel.Name = "websiteLabel";
            this.websiteLabel.Size = new System.Drawing.Size(67, 14);
            this.websiteLabel.TabIndex = 2;
            this.websiteLabel.Text = "商品网站：";
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new System.Drawing.Point(14, 28);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(67, 14);
            this.productLabel.TabIndex = 2;
            this.productLabel.Text = "商品页面：";
            // 
            // websiteText
            // 
            this.websiteText.AutoSize = true;
            this.websiteText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.websiteText.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.websiteText.Location = new System.Drawing.Point(100, 69);
            this.websiteText.Name = "websiteText";
            this.websiteText.Size = new System.Drawing.Size(16, 14);
            this.websiteText.TabIndex = 0;
            this.websiteText.Text = "#";
            // 
            // addProductButton
            // 
            this.addProductButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addProductButton.Enabled = false;
            this.addProductButton.Location = new System.Drawing.Point(402, 69);
            this.addProductButton.Name = "addProductButton";
            this.addProductButton.Size = new System.Drawing.Size(94, 28);
            this.addProductButton.TabIndex = 1;
            this.addProductButton.Text = "确定";
            this.addProductButton.Click += new System.EventHandler(this.addProductButton_Click);
            // 
            // urlTextEdit
            // 
            this.urlTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.urlTextEdit.Location = new System.Drawing.Point(104, 24);
            this.urlTextEdit.Name = "urlTextEdit";
            this.urlTextEdit.Size = new System.Drawing.Size(511, 21);
            this.urlTextEdit.TabIndex = 0;
            this.urlTextEdit.EditValueChanged += new System.EventHandler(this.urlTextEdit_EditValueChanged);
            // 
            // productDetailControl1
            // 
            this.productDetailControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productDetailControl1.Enabled = false;
            this.productDetailControl1.Location = new System.Drawing.Point(2, 23);
            this.productDetailControl1.Name = "productDetailControl1";
            this.productDetailControl1.Size = new System.Drawing.Size(624, 243);
            this.productDetailControl1.TabIndex = 3;
            // 
            // detailGroupControl
            // 
            this.detailGroupControl.Controls.Add(this.productDetailControl1);
            this.detailGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGroupControl.Location = new System.Drawing.Point(6, 125);
            this.detailGroupControl.Name = "detailGroupControl";
            this.detailGroupControl.Size = new System.Drawing.Size(628, 268);
            this.detailGroupControl.TabIndex = 4;
            this.detailGroupControl.Text = "详细信息";
            // 
            // AddProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 399);
            this.Controls.Add(this.detailGroupControl);
            this.Controls.Add(this.quickPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddProductForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加商品";
            ((System.ComponentModel.ISupportInitialize)(this.quickPanelControl)).EndInit();
            this.quickPanelControl.ResumeLayout(false);
            this.quickPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupControl)).EndInit();
            this.detailGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl quickPanelControl;
        private DevExpress.XtraEditors.SimpleButton addProductButton;
        private DevExpress.XtraEditors.TextEdit urlTextEdit;
        private System.Windows.Forms.Label websiteText;
        private System.Windows.Forms.Label websiteLabel;
        private System.Windows.Forms.Label productLabel;
        private ProductDetailControl productDetailControl1;
        private DevExpress.XtraEditors.GroupControl detailGroupControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
