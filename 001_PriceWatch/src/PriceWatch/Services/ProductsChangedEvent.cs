using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;

namespace PriceWatch.Services
{
    /// <summary>
    /// The payload is the list of products that the grid shows from now on.
    /// </summary>
    public class ProductsChangedEvent : CompositePresentationEvent<IList<Product>>
    {
    }
}
