using System;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Parsers;
using Xunit;

namespace PriceWatch.Tests
{
    public class ParserTests : TestDatabase
    {
        public ParserTests()
        {
            ShopStandIn.Use();
        }

        /// <summary>
        /// Columns are address, title, price, original price, raw ID and website ID. The raw ID is
        /// the product part of each address: the suning rows keep everything between "prd_" and
        /// "_.html", for example 10052_10051_-7_40001.
        /// </summary>
        [Theory]
        [InlineData("http://www.360buy.com/product/100001.html", "联想 ThinkPad E420 笔记本电脑", "1299.00", "1299.00", "100001", 1)]
        [InlineData("http://book.360buy.com/100002.html", "活着（余华作品）", "33.80", "45.00", "100002", 1)]
        [InlineData("http://www.360buy.com/product/100003.html", "佳能 IXUS 115 HS 数码相机", "1599.00", "1599.00", "100003", 1)]
        [InlineData("http://www.360buy.com/product/100004.html", "佳能 IXUS 220 HS 数码相机", "1599.00", "1599.00", "100004", 1)]
        [InlineData("http://product.dangdang.com/product.aspx?product_id=20001", "飞利浦 HD4646 电水壶", "149.00", "199.00", "20001", 2)]
        [InlineData("http://www.gome.com.cn/product/30001.html", "美的 KFR-35GW 空调", "2999.00", "3299.00", "30001", 3)]
        [InlineData("http://item.taobao.com/item.htm?id=50001", "李宁跑步鞋 男款", "128.00", "128.00", "50001", 6)]
        [InlineData("http://www.suning.cn/webapp/wcs/stores/servlet/prd_10052_10051_-7_40001_.html", "海尔 BCD-216SDN 三门冰箱", "1899.00", "1899.00", "10052_10051_-7_40001", 7)]
        [InlineData("http://www.suning.cn/webapp/wcs/stores/servlet/prd_10052_10051_-7_40002_.html", "格力 KFR-26GW 空调", "2199.00", "2199.00", "10052_10051_-7_40002", 7)]
        [InlineData("http://detail.tmall.com/item.htm?id=60001", "九阳 JYDZ-22 豆浆机", "399.00", "399.00", "60001", 8)]
        public void EachSiteParsesItsProductPage(string url, string title, string price, string originalPrice, string rawId, int websiteId)
        {
            IParser parser = ParserFactory.CreateParser(url);
            Assert.True(parser.IsProductPage());

            Product product = parser.Parse();

            // The title is compared after trimming, so whitespace around it on the page does not
            // matter.
            Assert.Equal(title, product.Title.Trim());
            Assert.Equal(decimal.Parse(price), product.Price);
            Assert.Equal(decimal.Parse(originalPrice), product.OriginalPrice);
            Assert.Equal(rawId, product.RawId);
            Assert.Equal(websiteId, product.WebsiteID);
            Assert.Equal(url, product.Source);
        }

        [Fact]
        public void FactoryRefusesAnUnknownSiteAndKnowsAPageThatIsNoProduct()
        {
            // An unknown host has no parser at all, while a known host's home page gets a parser
            // that says it is not a product page.
            Assert.Throws<NotSupportedException>(() => ParserFactory.CreateParser("http://example.com/x"));
            Assert.False(ParserFactory.CreateParser("http://www.dangdang.com/").IsProductPage());
        }

        [Fact]
        public void APageWithoutTheTitleStillGivesItsPrice()
        {
            // Parse is expected to still fill the price when the title is not found, leaving Title
            // null instead of failing.
            Product product = ParserFactory.CreateParser("http://www.suning.cn/webapp/wcs/stores/servlet/prd_10052_10051_-7_40003_.html").Parse();

            Assert.Null(product.Title);
            Assert.Equal(299m, product.Price);
        }

        [Fact]
        public void AProductAlreadyWatchedIsNotAddedAgain()
        {
            var service = SafeServiceLocator<IProductService>.GetService();
            var url = "http://item.taobao.com/item.htm?id=50001";

            // The first add returns true; the second parse of the same address is refused with
            // false, leaving one product and one recorded price of 128.
            Assert.True(service.AddProduct(ParserFactory.CreateParser(url).Parse()));
            Assert.False(service.AddProduct(ParserFactory.CreateParser(url).Parse()));

            Product saved = Assert.Single(service.GetProducts());
            Assert.Equal(128m, Assert.Single(service.GetLatestPrices(saved.ID)).Price);
        }
    }
}
