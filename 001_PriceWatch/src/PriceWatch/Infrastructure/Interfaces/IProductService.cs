using System;
using System.Collections.Generic;
using PriceWatch.Data;

namespace PriceWatch.Infrastructure.Interfaces
{
    public interface IProductService
    {
        IList<Product> GetProducts();

        IList<Product> GetProductsByGroup(Guid groupId);

        IList<ProductPrice> GetLatestPrices(Guid productId);

        bool AddProduct(Product product);

        bool DeleteProduct(Guid productId);

        /// <summary>
        /// Checks the prices now and then on a timer.
        /// </summary>
        void WatchPrices();
    }
}
