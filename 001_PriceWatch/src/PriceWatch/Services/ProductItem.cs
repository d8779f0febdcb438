using System;

namespace PriceWatch.Services
{
    /// <summary>
    /// Flat view of a product's current title and prices. Source has a private setter, so it is
    /// fixed once the constructor runs.
    /// </summary>
    public class ProductItem
    {
        #region Public constructors

        /// <summary>
        /// 创建ProductItem
        /// </summary>
        public ProductItem(Guid id, string title, decimal originalPrice, decimal price, int websiteID, string source)
        {
            ID = id;
            Title = title;
            OriginalPrice = originalPrice;
            Price = price;
            WebsiteID = websiteID;
            Source = source;
            // Direction starts at 0 (unchanged) until a price comparison sets 1 (rise) or 2
            // (fall).
            PriceDirection = 0; // 初始值
        }

        #endregion

        #region Public properties

        /// <summary>
        /// 获取或设置 ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 获取或设置 Source
        /// </summary>
        public string Source { get; private set; }

        /// <summary>
        /// 获取或设置 Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 获取或设置 OriginalPrice
        /// </summary>
        public decimal OriginalPrice { get; set; }

        /// <summary>
        /// 获取或设置 Price
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 获取或设置 WebsiteID
        /// </summary>
        public int WebsiteID { get; set; }

        /// <summary>
        /// 获取或设置 价格走向标志
        /// 0，不变；1，增长；2，下降
        /// </summary>
        public int PriceDirection { get; set; }

        #endregion

    }
}
