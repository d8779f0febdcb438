// Stand-in for the shop web sites (360buy, dangdang, gome, suning, taobao, tmall), which cannot be
// reached here. It is an HTTP proxy on 127.0.0.1 that the program reaches through the http_proxy
// setting, so requests carry an absolute URL: "GET http://www.gome.com.cn/product/30001.html HTTP/1.1".
//
// Usage: mono ShopServer.exe <folder> <port>     (port 0 picks a free port)
// First stdout line: "listening 127.0.0.1:PORT".
//
// URL -> file: <folder>/<host, lower case>/<name>, where <name> is the path and query of the URL
// with the leading '/' dropped and every character outside [A-Za-z0-9._-] replaced by '_'; an
// empty name becomes "index". Example: http://product.dangdang.com/product.aspx?product_id=20001
// -> <folder>/product.dangdang.com/product.aspx_product_id_20001
// A missing file gives 404. Content-Type comes from the extension of the URL path (before '?').
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ShopServer
{
    public static class Program
    {
        private static string _root;

        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: ShopServer.exe <folder> <port>");
                return 2;
            }
            _root = Path.GetFullPath(args[0]);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("listening 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Handle(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Maps an absolute URL to its file under the root folder, as described above.</summary>
        public static string MapToFile(string root, Uri url)
        {
            var name = Regex.Replace(url.PathAndQuery.TrimStart('/'), "[^A-Za-z0-9._-]", "_");
            return Path.Combine(root, url.Host.ToLowerInvariant(), name.Length == 0 ? "index" : name);
        }

        private static string ContentType(Uri url)
        {
            switch (Path.GetExtension(url.AbsolutePath).ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".js": return "application/javascript; charset=utf-8";
                case ".json": case ".do": return "text/plain; charset=utf-8";
                default: return "text/html; charset=utf-8";
            }
        }

        private static void Handle(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    // Request line, then headers up to the empty line; a GET has no body to read.
                    var reader = new StreamReader(stream, Encoding.ASCII, false, 1, true);
                    var requestLine = reader.ReadLine() ?? "";
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }

                    var parts = requestLine.Split(' ');
                    Uri url;
                    if (parts.Length < 3 || !Uri.TryCreate(parts[1], UriKind.Absolute, out url))
                    {
                        Send(stream, "400 Bad Request", "text/plain", Encoding.ASCII.GetBytes("absolute URL expected\n"), true);
                        return;
                    }
                    var file = MapToFile(_root, url);
                    var found = File.Exists(file);
                    var withBody = parts[0] != "HEAD";
                    if (found)
                        Send(stream, "200 OK", ContentType(url), File.ReadAllBytes(file), withBody);
                    else
                        Send(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("not found: " + url + "\n"), withBody);
                    Console.Error.WriteLine(parts[0] + " " + url + " -> " + (found ? "200" : "404"));
                }
                catch (IOException)
                {
                    // The client went away; nothing to answer.
                }
            }
        }

        private static void Send(Stream stream, string status, string contentType, byte[] body, bool withBody)
        {
            var head = "HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: "
                + body.Length + "\r\nConnection: close\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            if (withBody)
                stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
