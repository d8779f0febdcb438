/*
 * Prism event whose payload is a list of ProductItem objects.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;

namespace PriceWatch.Services
{
    public class ProductPriceChangedEvent : CompositePresentationEvent<IList<ProductItem>>
    {
    }
}
