/*
 * Holds one watched product's record: title, source, current and original price, identifiers and
 * timestamps. ToString returns the title, so lists and trees show the product by name.
 */
using System;

namespace PriceWatch.Data
{
    public class Product
    {
        public Guid ID { get; set; }

        public string Title { get; set; }

        public string Source { get; set; }

        public decimal OriginalPrice { get; set; }

        public decimal Price { get; set; }

        public DateTime CreatedTime { get; set; }

        public DateTime UpdatedTime { get; set; }

        public int WebsiteID { get; set; }

        public string RawId { get; set; }

        public bool IsDeleted { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
