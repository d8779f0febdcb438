/*
 * Parses a Suning product page: the title comes from a title span, the id from the URL, and the
 * price from a price element or, when that element is missing, from text read out of a price
 * image. Parse sets OriginalPrice to 0, so it always ends up equal to Price.
 */
using System;
using Unity;
using System.Text;
using System.Text.RegularExpressions;
using PriceWatch.Data;
using HtmlAgilityPack;
using PriceWatch.Infrastructure;
using System.Drawing;

namespace PriceWatch.Parsers
{
    public class SuningParser : ParserBase
    {
        /// <summary>
        /// The id is captured between "prd_" and "_.html" in the URL.
        /// </summary>
        private readonly Regex _productReg = new Regex(@".+/wcs/stores/servlet/prd_(?<id>[\d-_]+)_\.html.*", RegexOptions.IgnoreCase);

        public SuningParser()
        {
            IsSimulate = true;
        }

        public SuningParser(Uri productUrl)
            : base(productUrl)
        {
            IsSimulate = true;
        }

        public override bool IsProductPage()
        {
            return _productReg.IsMatch(ProductUrl.ToString());
        }

        public override Product Parse()
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(WebContent);

            Product product = GetNewProduct();
            product.Title = GetName(doc.DocumentNode);
            product.OriginalPrice = 0;

            product.Price = GetPrice(doc);

            product.RawId = _productReg.Match(ProductUrl.ToString()).Groups["id"].Value;

            if (product.OriginalPrice == 0)
                product.OriginalPrice = product.Price;
            return product;
        }

        private string GetName(HtmlNode node)
        {
            var titleNode = node.SelectSingleNode("//span[@class='product_title_name']");
            // The title is the text of the first child of the title span only; a page without the
            // span gives no title.
            return titleNode == null ? null : titleNode.FirstChild.InnerText;
        }

        /// <summary>
        /// A page with neither the price element nor the image path gives a price of 0.
        /// </summary>
        private decimal GetPrice(HtmlDocument document)
        {
            //不知为什么有时候会找不到这个节点
            var node = document.DocumentNode.SelectSingleNode("//span[@id='countOfPrd']/em");
            if (node != null)
            {
                return this.GetDecimal(node.InnerText);
            }
            else
            {
                // Fallback: find the price image path in the page's HTML and read the digits from
                // the downloaded image.
                string html = document.DocumentNode.OuterHtml;
                int start = html.IndexOf("/webapp/wcs/stores/prdprice/");
                // The test start > 0 also skips a match at position 0. The ".png" search begins at
                // start, so it finds the image's own extension.
                if (start > 0)
                {
                    int end = html.IndexOf(".png", start);
                    if (end > 0)
                    {
                        // The length includes the extension: with start 10 and end 40 the length
                        // is 34, ending just after ".png". The path is relative, so the site host
                        // is prefixed next.
                        string imgUrl = html.Substring(start, end - start + ".png".Length);
                        imgUrl = "http://www.suning.cn" + imgUrl;
                        var crawler = Global.Container.Resolve<ICrawler>();
                        string filePath = crawler.DownloadFile(new Uri(imgUrl, UriKind.Absolute));
                        // OCR reads the downloaded file from point (0, 0), and GetDecimalFromOCR
                        // turns the text into the price.
                        string strPrice = OCR.GetString(filePath, new Point(0, 0), null);
                        return GetDecimalFromOCR(strPrice);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Reparses WebContent and reuses GetPrice, including the image fallback.
        /// </summary>
        public override decimal ParsePrice()
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(WebContent);
            return GetPrice(doc);
        }
    }
}
