/*
 * Extracts product details from one retail site's HTML using HtmlAgilityPack XPath queries over
 * WebContent, with the product URL supplied by ParserBase. IsProductPage decides from the URL
 * alone, Parse builds a full product, and ParsePrice reruns only the price lookup. Each price
 * reader tries one page layout and then falls back to another.
 */
using System;
using HtmlAgilityPack;
using System.Text.RegularExpressions;

namespace PriceWatch.Parsers
{
    public class DangdangParser : ParserBase
    {
        /// <summary>
        /// Matches URLs such as x/product.aspx?product_id=123, capturing the digits as id, which
        /// becomes RawId.
        /// </summary>
        private readonly Regex _productReg = new Regex(@"\w+/product\.aspx\?product_id=(?<id>\d+).*", RegexOptions.IgnoreCase);

        public DangdangParser()
            : base()
        {
        }

        public DangdangParser(Uri productUrl)
            : base(productUrl)
        {
        }

        public override bool IsProductPage()
        {
            return _productReg.IsMatch(ProductUrl.ToString());
        }

        public override Data.Product Parse()
        {
            var document = new HtmlDocument();
            document.LoadHtml(WebContent);

            // When no list price is found OriginalPrice is 0 and is then set to Price, so a page
            // showing only 59.00 yields 59.00 for both.
            var result = GetNewProduct();
            //title
            result.Title = GetTitle(document);
            //Originalprice  
            result.OriginalPrice = GetOriginalPrice(document.DocumentNode);
            //Price  
            result.Price = GetPrice(document);
            result.RawId = _productReg.Match(ProductUrl.ToString()).Groups["id"].Value;
            //默认没有设定原价
            if (result.OriginalPrice == 0)
                result.OriginalPrice = result.Price;

            return result;
        }

        private string GetTitle(HtmlDocument document)
        {
            var title = GetText(document.DocumentNode, "//div[contains(@class, 'h1_title')]/h1");
            return title.Replace("[当当销售配送]", "");
        }

        private decimal GetOriginalPrice(HtmlNode node)
        {
            var tag = node.SelectSingleNode(@"//font[@id='originalPriceTag']");
            if (tag != null)
            {
                // Uses only the tag's first child text, strips the currency sign and tabs, then
                // calls decimal.Parse, which throws FormatException if anything else remains.
                var priceStr = tag.FirstChild.InnerText.Replace("￥", "");
       
                return decimal.Parse(priceStr.Replace("\t", ""));
            }
            tag = node.SelectSingleNode(@"//div[@class='info book_r']/p[@class='price_m']");
            if (tag != null)
            {
                // The second layout prefixes the price with a fixed label, which is stripped
                // before parsing.
                var priceStr = tag.FirstChild.InnerText.Replace("定\u3000\u3000价：￥", "");
                return decimal.Parse(priceStr.Replace("\t", ""));
            }

            return 0;
        }

        private decimal GetPrice(HtmlDocument document)
        {
            // A promotional price, when present, wins over the regular price shown in the price_d
            // paragraph.
            var node = document.DocumentNode.SelectSingleNode(@"//span[@class='promotions_price_d']/b");
            if (node != null)
            {
                return GetDecimal(node.InnerText);
            }
            return GetDecimal(document.DocumentNode, "//p[@class='price_d']/span[@class='num']", "￥");
        }

        public override decimal ParsePrice()
        {
            var document = new HtmlDocument();
            document.LoadHtml(WebContent);

            return GetPrice(document);
        }
    }
}
