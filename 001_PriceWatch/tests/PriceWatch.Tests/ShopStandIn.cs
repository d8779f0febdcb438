using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace PriceWatch.Tests
{
    /// <summary>
    /// Starts the shop stand-in on the page set once for the run and sends the program's web
    /// requests through it, as the http_proxy setting does for the started program.
    /// </summary>
    public static class ShopStandIn
    {
        private static readonly Lazy<string> Port = new Lazy<string>(Start);

        public static void Use()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port.Value);
        }

        /// <summary>
        /// Starts the stand-in on a free port and returns the port it prints.
        /// </summary>
        private static string Start()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            var startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "ShopServer.exe") + "\" \"" + Path.Combine(folder, "shops") + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            var process = Process.Start(startInfo);
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string line = process.StandardOutput.ReadLine();
            // The runner unloads the test's domain before the process ends, and raises ProcessExit only in the default one.
            EventHandler stop = (sender, e) => process.Kill();
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;
            return line.Substring(line.LastIndexOf(':') + 1);
        }
    }
}
