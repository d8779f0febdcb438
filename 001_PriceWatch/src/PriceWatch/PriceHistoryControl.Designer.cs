namespace PriceWatch
{
    partial class PriceHistoryControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.priceListView = new System.Windows.Forms.ListView();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.priceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // priceListView
            // 
            this.priceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumnHeader, this.priceColumnHeader});
            this.priceListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceListView.FullRowSelect = true;
            this.priceListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.priceListView.Name = "priceListView";
            this.priceListView.TabIndex = 0;
            this.priceListView.View = System.Windows.Forms.View.Details;
            // 
            // dateColumnHeader
            // 
            this.dateColumnHeader.Text = "日期";
            this.dateColumnHeader.Width = 150;
            // 
            // priceColumnHeader
            // 
            this.priceColumnHeader.Text = "价格";
            this.priceColumnHeader.Width = 100;
            // 
            // PriceHistoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.priceListView);
            this.Name = "PriceHistoryControl";
            this.Size = new System.Drawing.Size(289, 434);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView priceListView;
        private System.Windows.Forms.ColumnHeader dateColumnHeader;
        private System.Windows.Forms.ColumnHeader priceColumnHeader;
    }
}
