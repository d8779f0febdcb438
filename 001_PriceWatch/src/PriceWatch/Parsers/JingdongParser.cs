/*
 * Reads a Jingdong product page and builds a Product from it: the title from the name heading, an
 * original price only on book pages, and the current price from the first of three sources that
 * works. Those sources are a price script linked from the page, a labelled price in the page text,
 * or an OCR read of a price image after noise removal. Page HTML comes from the cached WebContent
 * in ParserBase. Parse expects IsProductPage to be true for the same ProductUrl.
 */
using System;
using Unity;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using PriceWatch.Data;
using PriceWatch.Infrastructure;

namespace PriceWatch.Parsers
{
    /// <summary>
    /// 京东解析器
    /// </summary>
    public class JingdongParser : ParserBase
    {
        /// <summary>
        /// Each pattern captures the numeric product id, e.g. ".../product/12345.html?x" gives
        /// "12345". The second pattern only matches book-host URLs with the id right after the
        /// host.
        /// </summary>
        private readonly Regex[] _productRegs = new[]{
            new Regex(@"\w+/product/(?<id>\d+)\.html.*", RegexOptions.IgnoreCase),
            new Regex(@"http://book\.360buy\.com/(?<id>\d+)\.html.*", RegexOptions.IgnoreCase),            
        };

        /// <summary>
        /// 初始化 京东解析器 的新示例
        /// </summary>
        public JingdongParser() {
        }

        /// <summary>
        /// 初始化 京东解析器 的新示例
        /// </summary>
        /// <param name="productUrl"></param>
        public JingdongParser(Uri productUrl)
            : base(productUrl) {
        }

        /// <summary>
        /// 是否产品页
        /// </summary>
        /// <returns>返回true,false</returns>
        public override bool IsProductPage() {
            return _productRegs.Any(reg => reg.IsMatch(ProductUrl.ToString()));
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <returns>返回产品</returns>
        public override Product Parse() {
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(WebContent);

            var product = GetNewProduct();
            product.Title = GetName(document.DocumentNode);
            product.OriginalPrice = GetOriginalPrice(document.DocumentNode);
            product.Price = GetPrice(document);
            // Takes the id from the first pattern that matches. First throws
            // InvalidOperationException when no pattern matches, so this relies on the page being
            // a product page.
            product.RawId = _productRegs.First(reg => reg.IsMatch(ProductUrl.ToString())).Match(ProductUrl.ToString()).Groups["id"].Value;
            // Non-book pages, and book pages without a struck-through price, report an original
            // price equal to the current price.
            if (product.OriginalPrice == 0M)
                product.OriginalPrice = product.Price;
            return product;
        }

        //解析名称
        private string GetName(HtmlNode node) {
            var item = node.SelectSingleNode("//div[@id='name']/h1");
            return item.FirstChild.InnerText;
        }

        //解析原价
        private decimal GetOriginalPrice(HtmlNode node) {
            // Any host containing "book" is treated as a book page. GetDecimal returns 0 when the
            // del node is missing, and the check below then falls back.
            if (ProductUrl.Host.IndexOf("book") >= 0) {
                // http://book.360buy.com/11573079.html
                return GetDecimal(node, "//ul[@id='book-price']/li/del", "￥");
            }
            return 0m;
        }

        private decimal GetPrice(HtmlDocument document) {
            // The price script's URL is downloaded and parsed by ParsePrice(string). Only when
            // that script is absent are the page text and the image tried.
            var item = document.DocumentNode.SelectSingleNode("//script[contains(@src,'http://price.360buy.com/price-')]");
            if (item != null) {
                var url = item.Attributes["src"].Value;
                var crawler = Global.Container.Resolve<ICrawler>();
                return ParsePrice(crawler.DownloadString(new Uri(url)));
            }
            string text = document.DocumentNode.InnerText;
            // A label found at index 0 fails the start > 0 test below and falls through to OCR
            // like a missing one.
            int start = text.IndexOf("京东价：￥");
            // The end marker is searched from start onward, so it only matches text after the
            // price label; without the label there is no end either.
            int end = start > 0 ? text.IndexOf("。感觉不错", start) : -1;
            if (start > 0 && end > 0) {
                // The price is the text between the label's end and the end marker. For example,
                // "…京东价：￥99.00。感觉不错…" yields "99.00".
                int pos = "京东价：￥".Length;
                return GetDecimal(text.Substring(start + pos, end - start - pos));
            } else {//OCR解析
                // The OCR branch downloads the price image, reads it starting at the given point,
                // and passes ReduceNoise to OCR.GetString as a callback.
                item = document.DocumentNode.SelectSingleNode("//strong[@class='price']/img[contains(@src,'http://price.360buyimg.com/')]");
                var url = item.Attributes["src"].Value;
                var crawler = Global.Container.Resolve<ICrawler>();
                var image = crawler.DownloadFile(new Uri(url, UriKind.Absolute));
                string priceText = OCR.GetString(image, new Point(17, 0), ReduceNoise);
                return GetDecimalFromOCR(priceText);
            }
        }

        //去杂色 降噪
        internal void ReduceNoise(Bitmap image) {
            for (int x = 0; x < image.Width; x++) {
                for (int y = 0; y < image.Height; y++) {
                    var color = image.GetPixel(x, y);
                    // Pixels with low red but high green and blue become white. For example,
                    // (100,230,240) turns white, while (230,230,230) and (100,100,240) are kept.
                    if (color.R < 220) {
                        if (color.G > 200 && color.B > 200) {
                            image.SetPixel(x, y, Color.White);
                        }
                    }
                }
            }
        }

        //解析json
        internal decimal ParsePrice(string json) {
            // An empty or null download yields a price of 0.
            if (string.IsNullOrEmpty(json)) {
                return 0m;
            }
            // Keeps only the text between the first '{' and the first '}', then splits it on
            // colons, commas and double quotes, keeping empty pieces. The price is the fifth piece
            // with its first six characters dropped.
            int start = json.IndexOf("{");
            int end = json.IndexOf("}");
            json = json.Substring(start + 1, end - start - 1);
            string[] parts = json.Split(":,\"".ToCharArray());
            return decimal.Parse(parts[4].Substring(6));
        }

        /// <summary>
        /// 解析价格
        /// </summary>
        /// <returns>返回价格</returns>
        public override decimal ParsePrice() {
            // Re-parses the cached page only. GetPrice may still download the price script or
            // image again on each call.
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(WebContent);

            return GetPrice(document);
        }
    }
}
