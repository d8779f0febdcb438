/*
 * Fetches content from web addresses; Program's container resolves it to Crawler.
 */
using System;
using System.Text;

namespace PriceWatch.Infrastructure
{
    public interface ICrawler
    {
        string DownloadString(Uri url);

        string DownloadString(Uri url, Encoding encoding);

        string DownloadFile(Uri url);

        string DownloadResponse(Uri url);
    }
}
