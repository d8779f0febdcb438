using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PriceWatch.Infrastructure
{
    /// <summary>
    /// Reads the text of a price image with the tesseract command-line program.
    /// </summary>
    public static class OCR
    {
        /// <summary>
        /// Cuts the image from origin to its right and bottom edges, lets reduceNoise clean it when
        /// given, and returns the one line of text read from it. The image file is deleted after.
        /// </summary>
        public static string GetString(string imageFile, Point origin, Action<Bitmap> reduceNoise)
        {
            string cutFile = Path.GetTempFileName() + ".png";
            try
            {
                using (var image = new Bitmap(imageFile))
                using (var cut = image.Clone(new Rectangle(origin.X, origin.Y, image.Width - origin.X, image.Height - origin.Y), PixelFormat.Format24bppRgb))
                {
                    if (reduceNoise != null)
                        reduceNoise(cut);
                    cut.Save(cutFile, ImageFormat.Png);
                }

                var startInfo = new ProcessStartInfo("tesseract", "\"" + cutFile + "\" stdout --psm 7")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (var process = Process.Start(startInfo))
                {
                    process.ErrorDataReceived += (sender, e) => { };
                    process.BeginErrorReadLine();
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return text.Trim();
                }
            }
            finally
            {
                File.Delete(cutFile);
                File.Delete(imageFile);
            }
        }
    }
}
