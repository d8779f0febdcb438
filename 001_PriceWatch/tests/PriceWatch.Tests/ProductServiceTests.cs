using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Services;
using Xunit;

namespace PriceWatch.Tests
{
    public class ProductServiceTests : TestDatabase
    {
        private readonly IProductService _service;
        /// <summary>
        /// Used to seed rows and to read back what the service stored, bypassing the service's own
        /// filtering.
        /// </summary>
        private readonly ProductRepository _repository = new ProductRepository();

        public ProductServiceTests()
        {
            _service = SafeServiceLocator<IProductService>.GetService();
        }

        /// <summary>
        /// Price and OriginalPrice start equal, and the address doubles as title and raw ID.
        /// </summary>
        private Product Save(string url, decimal price, DateTime updated, int websiteId)
        {
            var product = new Product
            {
                ID = Guid.NewGuid(), Title = url, Source = url, OriginalPrice = price, Price = price,
                CreatedTime = updated, UpdatedTime = updated, WebsiteID = websiteId, RawId = url
            };
            _repository.Save(product);
            return product;
        }

        [Fact]
        public void DailyCheckRecordsTheChangedPricesAndPublishesThem()
        {
            ShopStandIn.Use();
            DateTime yesterday = DateTime.Today.AddDays(-1);
            var rose = Save("http://product.dangdang.com/product.aspx?product_id=20001", 100m, yesterday, 2);
            var fell = Save("http://item.taobao.com/item.htm?id=50001", 200m, yesterday, 6);
            var same = Save("http://detail.tmall.com/item.htm?id=60001", 399m, yesterday, 8);
            // Already updated today, so the check is expected to skip it: its price of 1 stays,
            // unlike the 3299 or 2999 on its page.
            var checkedToday = Save("http://www.gome.com.cn/product/30001.html", 1m, DateTime.Today, 3);

            IList<ProductItem> published = null;
            var done = new ManualResetEventSlim();
            // The handler signals the wait below, because the check publishes after it has run
            // away from the calling thread.
            Action<IList<ProductItem>> onChanged = items => { published = items; done.Set(); };
            SafeServiceLocator<IEventAggregator>.GetService().GetEvent<ProductPriceChangedEvent>()
                .Subscribe(onChanged, ThreadOption.PublisherThread);

            SynchronizationContext.SetSynchronizationContext(null);
            _service.WatchPrices();

            Assert.True(done.Wait(30000));
            GC.KeepAlive(onChanged);
            // Only changed prices are published: 100 to 149 on the dangdang page is direction 1
            // and 200 to 128 on the taobao page is direction 2, while the tmall page still shows
            // 399. OriginalPrice in each item is the price stored before the check.
            Assert.Equal(2, published.Count);
            ProductItem up = published.Single(i => i.ID == rose.ID), down = published.Single(i => i.ID == fell.ID);
            Assert.Equal(new object[] { 100m, 149m, 1 }, new object[] { up.OriginalPrice, up.Price, up.PriceDirection });
            Assert.Equal(new object[] { 200m, 128m, 2 }, new object[] { down.OriginalPrice, down.Price, down.PriceDirection });

            Assert.Equal(149m, _repository.Get(rose.ID).Price);
            Assert.Equal(128m, _repository.Get(fell.ID).Price);
            // A price history row is written only for a change, yet every product that was checked
            // gets today's UpdatedTime.
            Assert.Equal(149m, Assert.Single(_repository.GetLatestPrices(rose.ID)).Price);
            Assert.Empty(_repository.GetLatestPrices(same.ID));
            Assert.All(new[] { rose, fell, same }, p => Assert.Equal(DateTime.Today, _repository.Get(p.ID).UpdatedTime));
            Assert.Equal(1m, _repository.Get(checkedToday.ID).Price);
        }

        [Fact]
        public void ADeletedProductLeavesTheListButStaysInTheDatabase()
        {
            var product = Save("http://item.taobao.com/item.htm?id=50001", 128m, DateTime.Today, 6);

            // Deleting only marks the row: it drops out of GetProducts, but the repository still
            // returns it with IsDeleted set.
            Assert.True(_service.DeleteProduct(product.ID));

            Assert.Empty(_service.GetProducts());
            Assert.True(_repository.Get(product.ID).IsDeleted);
        }
    }
}
