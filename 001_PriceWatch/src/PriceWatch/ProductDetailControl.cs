/*
 * A user control that shows one product as name and value rows. The website name is found by
 * matching the product's WebsiteID among all stored websites.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;

namespace PriceWatch
{
    public partial class ProductDetailControl : XtraUserControl
    {
        public ProductDetailControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the product's title, prices, site, address and times; empty for null.
        /// </summary>
        public void ShowPriceDetail(Product product)
        {
            detailListView.Items.Clear();
            if (product == null)
                return;

            // An unknown WebsiteID leaves the site row blank instead of failing.
            Website website = SafeServiceLocator<IWebsiteService>.GetService().GetWebsites()
                .FirstOrDefault(w => w.ID == product.WebsiteID);
            AddDetail("商品名", product.Title);
            // Format "C" uses the current culture's currency symbol and decimals.
            AddDetail("原价", product.OriginalPrice.ToString("C"));
            AddDetail("现价", product.Price.ToString("C"));
            AddDetail("网站", website == null ? string.Empty : website.Name);
            AddDetail("网址", product.Source);
            AddDetail("添加时间", product.CreatedTime.ToString("yyyy-MM-dd HH:mm"));
            // Only the date is shown; the price check stores UpdatedTime as DateTime.Today, whose
            // time part is midnight.
            AddDetail("更新时间", product.UpdatedTime.ToString("yyyy-MM-dd"));
        }

        private void AddDetail(string name, string value)
        {
            detailListView.Items.Add(new ListViewItem(new[] { name, value }));
        }
    }
}
