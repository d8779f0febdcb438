using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PriceWatch
{
    /// <summary>
    /// Message boxes and the small extensions that the forms use.
    /// </summary>
    public static class Utils
    {
        private const string Caption = "价格监视器";

        public static void ShowMessage(string text)
        {
            MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool AskMessage(string text)
        {
            return MessageBox.Show(text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Hands the address to the system's browser opener: xdg-open on Unix, where Mono's shell
        /// execute does not reach it, the shell elsewhere.
        /// </summary>
        public static void OpenAddress(string address)
        {
            Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
                ? new ProcessStartInfo("xdg-open", "\"" + address + "\"") { UseShellExecute = false }
                : new ProcessStartInfo { UseShellExecute = true, FileName = address });
        }

        /// <summary>
        /// The text cut to at most length characters, with "..." where it was cut.
        /// </summary>
        public static string Truncate(this string text, int length)
        {
            if (text == null || text.Length <= length)
                return text;
            return text.Substring(0, length) + "...";
        }

        /// <summary>
        /// Stops the control's layout and painting until ResumeRedraw.
        /// </summary>
        public static void SuspendRedraw(this Control control)
        {
            control.SuspendLayout();
        }

        public static void ResumeRedraw(this Control control)
        {
            control.ResumeLayout(true);
            control.Refresh();
        }
    }
}
