/*
 * Serves as the shared base for site parsers: it holds the product URL and lazily downloads that
 * page once through the ICrawler resolved from Global.Container. The downloaded content is cached
 * until ProductUrl is reassigned. Subclasses supply IsProductPage, Parse and ParsePrice, and use
 * the helpers here to read text and numbers from HtmlAgilityPack nodes. Numeric helpers return 0
 * instead of throwing when text is missing or not a number.
 */
using System;
using Unity;
using PriceWatch.Infrastructure;
using HtmlAgilityPack;

namespace PriceWatch.Parsers
{
    /// <summary>
    /// 解析器
    /// </summary>
    public abstract class ParserBase : IParser
    {
        /// <summary>
        /// Setting this field directly leaves _webContent untouched. Only the ProductUrl setter
        /// clears the cache.
        /// </summary>
        private Uri _productUrl;
        private string _webContent;

        /// <summary>
        /// 初始化 ParserBase 的新示例
        /// </summary>
        protected ParserBase() {
            // This encoding is used only for normal downloads. Simulated fetches through
            // DownloadResponse do not take it.
            Encoding = System.Text.Encoding.Default;
        }

        /// <summary>
        /// 初始化 ParserBase 的新示例
        /// </summary>
        /// <param name="productUrl"></param>
        protected ParserBase(Uri productUrl)
            : this() {
            _productUrl = productUrl;
        }

        /// <summary>
        /// 获取或设置网站
        /// </summary>
        public Data.Website Website { get; internal set; }

        /// <summary>
        /// 获取或设置产品Url
        /// </summary>
        public Uri ProductUrl {
            get {
                return _productUrl;
            }
            set {
                _productUrl = value;
                // Dropping the cached page makes the next WebContent read download the new URL
                // rather than return the old page.
                _webContent = null;
            }
        }

        /// <summary>
        /// 获取或设置网页编码
        /// </summary>
        public System.Text.Encoding Encoding { get; set; }

        /// <summary>
        /// 获取或设置一个值，该值是否为模拟
        /// </summary>
        public bool IsSimulate { get; set; }

        /// <summary>
        /// 获取网页内容
        /// </summary>
        protected string WebContent {
            get {
                // Caching keeps one download per URL across Parse and ParsePrice. A null result
                // from the crawler is not cached, so the next read tries again.
                if (_webContent == null) {
                    if (_productUrl == null)
                        throw new ArgumentNullException("ProductUrl");
                    var crawler = Global.Container.Resolve<ICrawler>();

                    // IsSimulate switches to DownloadResponse, which is called without the
                    // Encoding setting.
                    if (!IsSimulate) {
                        _webContent = crawler.DownloadString(_productUrl, Encoding);
                    } else {
                        _webContent = crawler.DownloadResponse(_productUrl);
                    }
                }
                return _webContent;
            }
        }

        /// <summary>
        /// 获取新的产品
        /// </summary>
        /// <returns>返回新产品</returns>
        protected Data.Product GetNewProduct() {
            // Gives each product a fresh ID. CreatedTime is the current moment and UpdatedTime is
            // today at midnight. Website must be set first, since its ID is read here.
            return new Data.Product {
                ID = Guid.NewGuid(),
                Source = ProductUrl.ToString(),
                CreatedTime = DateTime.Now,
                UpdatedTime = DateTime.Today,
                WebsiteID = Website.ID
            };
        }

        /// <summary>
        /// 获取文本
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="xpath">xpath</param>
        /// <returns>返回文本</returns>
        protected string GetText(HtmlNode node, string xpath) {
            var item = node.SelectSingleNode(xpath);
            // Returns null rather than throwing when the xpath matches nothing.
            return item == null ? null : item.InnerText;
        }

        /// <summary>
        /// 解析decimal
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="xpath">xpath</param>
        /// <param name="currencySymbol">货币符号</param>
        /// <returns>返回decimal</returns>
        protected decimal GetDecimal(HtmlNode node, string xpath, string currencySymbol) {
            var item = node.SelectSingleNode(xpath);
            // The currency symbol is removed before parsing, e.g. "￥45.00" becomes 45.00. A
            // missing node gives 0.
            return item == null ? 0M : GetDecimal(item.InnerText.Replace(currencySymbol, ""));
        }

        /// <summary>
        /// 解析decimal
        /// </summary>
        /// <param name="s">字符串</param>
        /// <returns>返回decimal</returns>
        protected decimal GetDecimal(string s) {
            decimal result;
            // Parsing uses the current culture. Text that does not parse, such as "abc" or "",
            // gives 0.
            return decimal.TryParse(s, out result) ? result : 0M;
        }

        /// <summary>
        /// 通过OCR解析decimal
        /// </summary>
        /// <param name="s">字符串</param>
        /// <returns>返回decimal</returns>
        protected decimal GetDecimalFromOCR(string s) {
            // Keeps only digits, '.' and ','. For example, "¥1,299.00元" becomes "1,299.00", which
            // parses to 1299.00 where ',' is the group separator. Text with no such characters
            // gives 0.
            string chars = "0123456789.,";
            string result = "";
            var charArr = s.ToCharArray();
            foreach (var c in charArr) {
                if (chars.IndexOf(c) >= 0) {
                    result += c;
                }
            }
            return GetDecimal(result);
        }

        /// <summary>
        /// 是否产品页
        /// </summary>
        /// <returns>返回true,false</returns>
        public abstract bool IsProductPage();

        /// <summary>
        /// 解析
        /// </summary>
        /// <returns>返回产品</returns>
        public abstract Data.Product Parse();

        /// <summary>
        /// 解析价格
        /// </summary>
        /// <returns>返回价格</returns>
        public abstract decimal ParsePrice();

    }
}
