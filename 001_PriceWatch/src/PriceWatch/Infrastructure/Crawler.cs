/*
 * Fetches web pages over HTTP with WebClient or HttpWebRequest and returns their content either as
 * a string or as the path of a downloaded temp file. Each method creates and disposes its own
 * client, so no state is kept between calls.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace PriceWatch.Infrastructure
{
    public class Crawler : ICrawler
    {
        public string DownloadString(Uri url)
        {
            // Encoding.Default is the system's active code page, which decides how the response
            // bytes become text.
            return DownloadString(url, Encoding.Default);
        }

        public string DownloadString(Uri url, Encoding encoding)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = encoding;
                return client.DownloadString(url);
            }
        }

        //没有找到直接获取地址正确下载的方法，只能先将文件下载
        //到本地。再读取数据
        public string DownloadFile(Uri url)
        {
            // GetTempFileName creates an empty file. The returned path belongs to the caller, who
            // must read and delete it; a failed download deletes it here.
            var tempFile = Path.GetTempFileName();
            using (var webClient = new WebClient())
            {
                // A browser-like User-Agent header is sent with the download request.
                webClient.Headers.Add("User-Agent", 
                    "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:2.0) Gecko/20100101 Firefox/4.0");
                try
                {
                    webClient.DownloadFile(url, tempFile);
                }
                catch
                {
                    File.Delete(tempFile);
                    throw;
                }
            }
            return tempFile;
        }

        public string DownloadResponse(Uri url)
        {
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:2.0) Gecko/20100101 Firefox/4.0";
            request.ContentType = "application/x-www-form-urlencoded";

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                // StreamReader decodes as UTF-8 unless the response starts with a byte order mark,
                // regardless of any charset the server declares.
                using (StreamReader readStream = new System.IO.StreamReader(response.GetResponseStream()))
                {                
                    return readStream.ReadToEnd();
                }
            }
        }
    }
}
