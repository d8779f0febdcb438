/*
 * One stored price of a product, keyed by ProductID, with its recording time.
 */
using System;

namespace PriceWatch.Data
{
    public class ProductPrice
    {
        public Guid ID { get; set; }

        public Guid ProductID { get; set; }

        public decimal Price { get; set; }

        public DateTime UpdatedDate { get; set; }
    }
}
