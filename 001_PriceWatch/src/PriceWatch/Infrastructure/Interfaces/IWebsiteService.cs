/*
 * Supplies the list of known websites to parsers and controls.
 */
using System.Collections.Generic;
using PriceWatch.Data;

namespace PriceWatch.Infrastructure.Interfaces
{
    public interface IWebsiteService
    {
        IList<Website> GetWebsites();
    }
}
