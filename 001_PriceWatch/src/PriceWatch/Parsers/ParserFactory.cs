/*
 * Picks the page parser for a product address by matching the address's host against the stored
 * websites' domains. It then hands the parser the parsed address and the matched website.
 */
using System;
using System.Linq;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;

namespace PriceWatch.Parsers
{
    public static class ParserFactory
    {
        /// <summary>
        /// Creates the parser of the website whose host the address's host ends with; throws
        /// NotSupportedException for an address of no known website.
        /// </summary>
        public static IParser CreateParser(string url)
        {
            var productUrl = new Uri(url);
            Website website = SafeServiceLocator<IWebsiteService>.GetService().GetWebsites()
                .FirstOrDefault(w => productUrl.Host.EndsWith(GetDomain(w), StringComparison.OrdinalIgnoreCase));
            if (website == null)
                throw new NotSupportedException("不支持的网站：" + url);

            ParserBase parser = CreateParser(website);
            parser.ProductUrl = productUrl;
            parser.Website = website;
            return parser;
        }

        private static string GetDomain(Website website)
        {
            string host = new Uri(website.Web).Host;
            return host.StartsWith("www.") ? host.Substring(4) : host;
        }

        private static ParserBase CreateParser(Website website)
        {
            // The parser type is chosen by the website's stored Name, so a site whose name has no
            // case here throws even when its host matched.
            switch (website.Name)
            {
                case "京东":
                    return new JingdongParser();
                case "当当":
                    return new DangdangParser();
                case "国美":
                    return new GomeParser();
                case "淘宝":
                case "淘宝商城":
                    return new TaobaoParser();
                case "苏宁":
                    return new SuningParser();
                default:
                    throw new NotSupportedException("没有解析器的网站：" + website.Name);
            }
        }
    }
}
