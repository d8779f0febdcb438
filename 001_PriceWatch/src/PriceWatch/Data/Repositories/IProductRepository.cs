/*
 * Storage for watched products and their price history; ProductService calls Exists, Save, then
 * SavePrice to add one, and UpdatePrice plus SavePrice when a check finds a new price.
 */
using System;
using System.Collections.Generic;

namespace PriceWatch.Data.Repositories
{
    public interface IProductRepository
    {
        IList<Product> GetProducts();

        Product Get(Guid id);

        IList<ProductPrice> GetLatestPrices(Guid productID);

        IList<Product> GetAllWithOldPrice();

        bool Exists(Product product);

        IList<Product> GetProductsByGroup(Guid groupId);

        void DeleteProduct(Guid productId);

        void UpdatePrice(Product product);

        void Save(Product product);

        void SavePrice(ProductPrice productPrice);
    }
}
