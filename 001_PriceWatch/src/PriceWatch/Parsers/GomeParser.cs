/*
 * Parses a Gome product page. The title and original price come from the HTML and the product id
 * from the URL, while the current price comes from a separate download parsed by
 * ParsePrice(string).
 */
using System;
using Unity;
using System.Text;
using System.Text.RegularExpressions;
using PriceWatch.Data;
using HtmlAgilityPack;
using PriceWatch.Infrastructure;

namespace PriceWatch.Parsers
{
    public class GomeParser : ParserBase
    {
        /// <summary>
        /// For example, ".../product/123.html" gives id "123". IsProductPage, Parse and ParsePrice
        /// all match the URL with this pattern.
        /// </summary>
        private readonly Regex _productReg = new Regex(@"\w+/product/(?<id>\d+)\.html", RegexOptions.IgnoreCase);

        public GomeParser()
        {
            Encoding = Encoding.UTF8;
        }

        public GomeParser(Uri productUrl)
            : base(productUrl)
        {
            Encoding = Encoding.UTF8;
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
            product.Title = GetText(doc.DocumentNode, "//div[@id='name']/h1");

            product.OriginalPrice = GetDecimal(doc.DocumentNode,
                "//ul[@id='summary']/li[position()=1]/del", "￥");

            product.RawId = _productReg.Match(ProductUrl.ToString()).Groups["id"].Value;

            product.Price = GetPrice(product.RawId);

            // If the page has no struck-out price, OriginalPrice falls back to the current price.
            if (product.OriginalPrice == 0)
                product.OriginalPrice = product.Price;

            return product;
        }

        private decimal GetPrice(string goodsId)
        {
            string url = string.Format("http://www.gome.com.cn/pro/goods.do?goodsId={0}", goodsId);

            // The crawler is resolved from the container on each call.
            var crawler = Global.Container.Resolve<ICrawler>();

            var json = crawler.DownloadString(new Uri(url), Encoding.UTF8);
            return ParsePrice(json);
        }

        internal decimal ParsePrice(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return 0;
            }
            else
            {
                // Takes the text inside the first braces: for "x{a:1}" start is 1 and end is 5, so
                // Substring(2, 3) gives "a:1". The result is split on colons, commas and quotes,
                // and the element at index 32, minus its first character, is parsed; an empty
                // response gives 0.
                int start = json.IndexOf("{");
                int end = json.IndexOf("}");
                json = json.Substring(start + 1, end - start - 1);
                var items = json.Split(":,\"".ToCharArray());
                string price = items[32];
                return decimal.Parse(price.Substring(1));
            }
        }

        public override decimal ParsePrice()
        {
            return GetPrice(this._productReg.Match(this.ProductUrl.ToString()).Groups["id"].Value);
        }
    }
}
