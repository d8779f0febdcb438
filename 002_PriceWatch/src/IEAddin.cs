/*
 * Hands a URL to the PriceWatch application, either by writing it as one line to the named pipe
 * "pricewatchpipe" or, if the pipe cannot be reached, by starting PriceWatch.exe with the URL as
 * its argument. Any other exception is swallowed, so the caller never sees a failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;

namespace PriceWatch
{
    [Guid("F67D3730-CF50-453A-9413-EC7A7552B3F3")]
    public interface IAddin
    {
        [DispId(1)]
        void SendToWatch(string url);
    }

    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through IAddin.
    /// </summary>
    [Guid("6D738130-1B0D-4DC4-9565-0EF847FA3E8C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class IEAddin : IAddin
    {
        public void SendToWatch(string url)
        {
            SendViaPipe(url);
        }

        private void SendViaPipe(string url)
        {
            try
            {
                using (var client = new NamedPipeClientStream("pricewatchpipe"))
                {
                    try
                    {
                        // Waits up to 1000 ms for a pipe server, then throws TimeoutException.
                        client.Connect(1000);
                    }
                    catch (TimeoutException)
                    {
                        // If GUI is not running, launch it and pass URL
                        Process.Start(GetExePath(), url);
                        // Returning here means nothing is written to a pipe that never connected.
                        return;
                    }

                    using (var writer = new StreamWriter(client))
                    {
                        writer.AutoFlush = true;
                        // The URL arrives at the server as one newline-terminated line.
                        writer.WriteLine(url);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Pipe not accessible, try launching
                Process.Start(GetExePath(), url);
            }
            catch (Exception)
            {
                // Silently fail in Add-in
            }
        }

        private string GetExePath()
        {
            // The executable is looked for in the same folder as this assembly.
            string folder = Path.GetDirectoryName(typeof(IEAddin).Assembly.Location);
            return Path.Combine(folder, "PriceWatch.exe");
        }
    }
}
