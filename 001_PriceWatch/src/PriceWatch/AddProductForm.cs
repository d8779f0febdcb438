/*
 * Turns a product page URL into a parsed product and adds it through the product service. On load
 * the URL box is prefilled from the clipboard, which raises the edit-changed handler. That handler
 * asks ParserFactory for a parser, shows the website name and enables the confirm button for
 * product pages. It then parses the page into Product, whose setter also refreshes the detail
 * control. Confirming passes Product to IProductService and closes with OK only when the add
 * succeeds.
 */
using System;
using System.Windows.Forms;
using HtmlAgilityPack;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Parsers;
using Cursor = System.Windows.Forms.Cursor;

namespace PriceWatch
{
    public partial class AddProductForm : DevExpress.XtraEditors.XtraForm
    {
        private Data.Product _product;

        public AddProductForm()
        {
            InitializeComponent();
            Load += AddProductForm_Load;
        }

        private void AddProductForm_Load(object sender, EventArgs e)
        {
            // Clears the "#" placeholder text set in the designer before any URL is parsed.
            websiteText.Text = string.Empty;

            string clipboardText = Clipboard.GetText();
            if (!string.IsNullOrEmpty(clipboardText))
            {
                urlTextEdit.EditValue = clipboardText;
            }
        }

        public Data.Product Product
        {
            get { return _product; }
            private set
            {
                _product = value;
                productDetailControl1.ShowPriceDetail(_product);
            }
        }

        private void addProductButton_Click(object sender, EventArgs e)
        {
            // Product is null until a parse succeeds, so the button does nothing while the URL is
            // unsupported or parsing failed.
            if (Product == null) return;

            IProductService service = SafeServiceLocator<IProductService>.GetService();
            // If the add fails, the dialog stays open so the user can edit the URL or cancel.
            if (service.AddProduct(Product))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }


        private void urlTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            IParser parser = GetProductParser(urlTextEdit.EditValue.ToString());
            if (parser == null)
            {
                addProductButton.Enabled = false;
                websiteText.Text = string.Empty;
                Product = null;
            }
            else
            {
                // The button can be enabled even when Parse then throws, so the null check in
                // addProductButton_Click is what stops an empty add.
                addProductButton.Enabled = parser.IsProductPage();
                websiteText.Text = parser.Website.Name;

                // Parsing may be slow, and the finally block restores the saved cursor even when
                // Parse throws.
                Cursor savedCursor = Cursor;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Product = parser.Parse();
                }
                catch (Exception)
                {
                    Product = null;
                }
                finally { Cursor = savedCursor; }
            }
        }

        /// <summary>
        /// Any exception from the factory becomes null, which the caller treats as an unsupported
        /// URL.
        /// </summary>
        private IParser GetProductParser(string productUrl)
        {
            try
            {
                return ParserFactory.CreateParser(productUrl);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
