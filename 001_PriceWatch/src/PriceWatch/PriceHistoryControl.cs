/*
 * A user control that lists a product's recorded prices, one row per ProductPrice. Each row shows
 * the time and the price in the current culture's currency format.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;

namespace PriceWatch
{
    public partial class PriceHistoryControl : XtraUserControl
    {
        public PriceHistoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the product's latest prices, newest first; empty for null.
        /// </summary>
        public void ShowPriceHistory(Product product)
        {
            priceListView.Items.Clear();
            if (product == null)
                return;

            // Rows keep the order GetLatestPrices returns, and the list is read from the database
            // again on each call.
            foreach (var price in SafeServiceLocator<IProductService>.GetService().GetLatestPrices(product.ID))
            {
                priceListView.Items.Add(new ListViewItem(new[]
                {
                    price.UpdatedDate.ToString("yyyy-MM-dd HH:mm"),
                    price.Price.ToString("C")
                }));
            }
        }
    }
}
