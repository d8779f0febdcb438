/*
 * Manages watched products: it adds and deletes them through the repository, records price
 * history, and runs an hourly check that re-reads prices and publishes changes. Adding saves the
 * product, then its first ProductPrice, and each detected price change saves another ProductPrice
 * row. The timer callback runs on a thread-pool thread, and _checking keeps checks from
 * overlapping. Changes are published as ProductPriceChangedEvent on the context captured by
 * WatchPrices.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Data.Repositories;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Parsers;

namespace PriceWatch.Services
{
    public class ProductService : IProductService
    {
        /// <summary>
        /// How often the watch looks for products that were not checked today.
        /// </summary>
        private static readonly TimeSpan WatchInterval = TimeSpan.FromHours(1);

        private readonly IProductRepository _repository;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Kept in a field so the timer stays referenced and is not collected while watching.
        /// </summary>
        private Timer _watchTimer;
        /// <summary>
        /// 1 while a check runs, 0 otherwise; switched only through Interlocked so concurrent timer
        /// threads agree.
        /// </summary>
        private int _checking;

        public ProductService(IProductRepository repository, IEventAggregator eventAggregator)
        {
            _repository = repository;
            _eventAggregator = eventAggregator;
        }

        public IList<Product> GetProducts()
        {
            return _repository.GetProducts();
        }

        public IList<Product> GetProductsByGroup(Guid groupId)
        {
            return _repository.GetProductsByGroup(groupId);
        }

        public IList<ProductPrice> GetLatestPrices(Guid productId)
        {
            return _repository.GetLatestPrices(productId);
        }

        /// <summary>
        /// Saves the product with its first price; false when it is watched already.
        /// </summary>
        public bool AddProduct(Product product)
        {
            try
            {
                // Exists runs before Save, so a product already watched gets no second row or
                // price.
                if (_repository.Exists(product))
                    return false;

                _repository.Save(product);
                // The first history row takes product.Price as the caller set it, stamped with the
                // current time.
                SavePrice(product);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("增加商品失败", ex);
                return false;
            }
        }

        public bool DeleteProduct(Guid productId)
        {
            try
            {
                _repository.DeleteProduct(productId);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("删除商品失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Checks at once and then on a timer. The pages are read on the thread pool; the changes
        /// are published on the synchronization context of the caller.
        /// </summary>
        public void WatchPrices()
        {
            // Captured because the timer callback runs without this context. Called on a UI thread
            // that has one, it is that thread's context; null makes the check publish on the timer
            // thread.
            SynchronizationContext context = SynchronizationContext.Current;
            // Due time zero runs the first check at once on a pool thread, then every
            // WatchInterval.
            _watchTimer = new Timer(state => CheckPrices(context), null, TimeSpan.Zero, WatchInterval);
        }

        private void CheckPrices(SynchronizationContext context)
        {
            // A check still running when the timer fires again is not overlapped.
            if (Interlocked.Exchange(ref _checking, 1) == 1)
                return;
            try
            {
                IList<ProductItem> changed = CheckPrices();
                // A check with no changes publishes nothing.
                if (changed.Count == 0)
                    return;

                var changedEvent = _eventAggregator.GetEvent<ProductPriceChangedEvent>();
                if (context == null)
                    changedEvent.Publish(changed);
                else
                    context.Post(state => changedEvent.Publish(changed), null);
            }
            catch (Exception ex)
            {
                Log.Error("检查价格失败", ex);
            }
            finally
            {
                // Reset in finally so an exception or the early return cannot leave later checks
                // blocked.
                Interlocked.Exchange(ref _checking, 0);
            }
        }

        /// <summary>
        /// Reads the price of every product not checked today. A price of 0 is unknown and changes
        /// nothing; one product's failure is logged and skipped.
        /// </summary>
        private IList<ProductItem> CheckPrices()
        {
            var changed = new List<ProductItem>();
            foreach (Product product in _repository.GetAllWithOldPrice())
            {
                try
                {
                    // A new parser is made per product from its stored Source; an address of an
                    // unsupported site throws and is logged below.
                    decimal price = ParserFactory.CreateParser(product.Source).ParsePrice();
                    if (price == 0)
                        continue;

                    // The old price is kept for the event and the direction: 99.00 to 89.00 gives
                    // PriceDirection 2, and 89.00 to 99.00 gives 1.
                    decimal oldPrice = product.Price;
                    product.Price = price;
                    // Price and UpdatedTime are saved even when the price is unchanged, so the
                    // product counts as checked today.
                    product.UpdatedTime = DateTime.Today;
                    _repository.UpdatePrice(product);

                    // A history row is written only when the price differs, so an unchanged
                    // product adds no ProductPrice.
                    if (price != oldPrice)
                    {
                        SavePrice(product);
                        changed.Add(new ProductItem(product.ID, product.Title, oldPrice, price, product.WebsiteID, product.Source)
                        {
                            PriceDirection = price > oldPrice ? 1 : 2
                        });
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("读取价格失败：" + product.Source, ex);
                }
            }
            return changed;
        }

        private void SavePrice(Product product)
        {
            // Each row gets a new Guid; UpdatedDate keeps the full current time, while
            // Product.UpdatedTime holds the date only.
            _repository.SavePrice(new ProductPrice
            {
                ID = Guid.NewGuid(),
                ProductID = product.ID,
                Price = product.Price,
                UpdatedDate = DateTime.Now
            });
        }
    }
}
