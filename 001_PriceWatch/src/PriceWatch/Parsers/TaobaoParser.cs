/*
 * Parses Taobao item pages that are recognised by an item.htm?id= URL. Parse fills the title from
 * the detail heading, with every 【…】 tag stripped, and the price from the J_StrPrice element. When
 * that element shows a range, the part before the first dash is used. The original price is always
 * set equal to the price. Page HTML comes from ParserBase's cached WebContent.
 */
using System;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using PriceWatch.Data;
using PriceWatch.Infrastructure;

namespace PriceWatch.Parsers
{
    /// <summary>
    /// 淘宝解析器
    /// </summary>
    public class TaobaoParser : ParserBase
    {
        /// <summary>
        /// Captures the numeric id, e.g. ".../item.htm?id=123&amp;x=1" gives "123".
        /// </summary>
        private readonly Regex _productReg = new Regex(@"\w+/item\.htm\?id=(?<id>\d+).*", RegexOptions.IgnoreCase);

        /// <summary>
        /// 初始化 淘宝解析器 的新示例
        /// </summary>
        public TaobaoParser() {
        }

        /// <summary>
        /// 初始化 淘宝解析器 的新示例
        /// </summary>
        /// <param name="productUrl"></param>
        public TaobaoParser(Uri productUrl)
            : base(productUrl) {
        }

        /// <summary>
        /// 是否产品页
        /// </summary>
        /// <returns>返回true,false</returns>
        public override bool IsProductPage() {
            return _productReg.IsMatch(ProductUrl.ToString());
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <returns>返回产品</returns>
        public override Product Parse() {
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(WebContent);

            var product = GetNewProduct();
            product.Title = GetTitle(document);
            // Zero here forces the check below to copy Price into OriginalPrice.
            product.OriginalPrice = 0M;
            product.Price = GetPrice(document);
            // A URL that does not match yields an empty RawId rather than an exception.
            product.RawId = _productReg.Match(ProductUrl.ToString()).Groups["id"].Value;
            if (product.OriginalPrice == 0M)
                product.OriginalPrice = product.Price;
            return product;
        }

        private string GetTitle(HtmlDocument document) {
            string result = GetText(document.DocumentNode, "//div[@id='detail']/div[@class='tb-detail-hd']/h3/a");
            // Removes every 【...】 bracketed tag, e.g. "【Hot】Shirt" becomes "Shirt". The loop stops
            // once a 【 or a 】 after it is missing.
            int i = result.IndexOf("【");
            int j = result.IndexOf("】", i + 1);
            while (i >= 0 && j >= 0) {
                // Replace removes every occurrence of this exact bracketed text, not only the one
                // at i.
                result = result.Replace(result.Substring(i, j - i + 1), "");
                i = result.IndexOf("【");
                j = result.IndexOf("】", i + 1);
            }
            return result;
        }

        private decimal GetPrice(HtmlDocument document) {
            var item = document.DocumentNode.SelectSingleNode("//strong[@id='J_StrPrice']");

            if (item != null) {
                var price = item.InnerText;
                // A range such as "12.00 - 20.00" gives "12.00". Requiring the dash past index 0
                // leaves a leading '-' for GetDecimal to parse.
                if (price.IndexOf("-") > 0) {
                    price = price.Substring(0, price.IndexOf("-")).Trim();
                }
                return GetDecimal(price);
            }
            // With no price element the price is 0, and Parse then copies that 0 into
            // OriginalPrice too.
            return 0M;

        }

        /// <summary>
        /// 解析价格
        /// </summary>
        /// <returns>返回价格</returns>
        public override decimal ParsePrice() {
            // Reuses the cached page, so no new download happens unless ProductUrl was reassigned.
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(WebContent);

            return GetPrice(document);
        }
    }

}
