/*
 * A compare group, identified by its Guid ID and named.
 */
using System;

namespace PriceWatch.Data
{
    public class CompareGroup
    {
        public Guid ID { get; set; }

        public string Name { get; set; }
    }
}
