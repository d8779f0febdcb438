// Stands in for the DevExpress WinForms suite: the alert window PriceWatch uses, which closes itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertFormWidthEventArgs : EventArgs
    {
        public AlertFormWidthEventArgs(int width) { Width = width; }

        public int Width { get; set; }
    }

    public delegate void AlertFormWidthEventHandler(object sender, AlertFormWidthEventArgs e);

    public class AlertControl : Component
    {
        /// <summary>Whether caption and text may hold &lt;br&gt;, &lt;color=...&gt; and &lt;size=...&gt; tags.</summary>
        public bool AllowHtmlText { get; set; }
        public bool AutoHeight { get; set; }

        public event AlertFormWidthEventHandler GetDesiredAlertFormWidth;

        /// <summary>Shows an alert without taking focus; it works while the owner is hidden.</summary>
        public void Show(Form owner, string caption, string text, Image image)
        {
            var e = new AlertFormWidthEventArgs(250);
            GetDesiredAlertFormWidth?.Invoke(this, e);
            new AlertForm(caption, text, image, AllowHtmlText, e.Width, AutoHeight).Show();
        }
    }

    class AlertForm : Form
    {
        const int Pad = 10, ImageSize = 32;
        static readonly List<AlertForm> OpenForms = new List<AlertForm>();
        readonly List<(string Text, Font Font, Color Color, Point Location)> _fragments = new List<(string, Font, Color, Point)>();
        readonly Image _image;
        readonly Timer _timer = new Timer { Interval = 6000 };

        public AlertForm(string caption, string text, Image image, bool html, int width, bool autoHeight)
        {
            _image = image;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(250, 250, 252);
            DoubleBuffered = true;
            int left = image != null ? Pad * 2 + ImageSize : Pad;
            var bold = new Font(Font.FontFamily, Font.Size + 1, FontStyle.Bold);
            int y = LayOutText(caption, html, bold, left, width - Pad, Pad);
            y = LayOutText(text, html, Font, left, width - Pad, y + 6);
            int height = autoHeight ? Math.Max(y, Pad + ImageSize) + Pad : 100;
            var area = Screen.PrimaryScreen.WorkingArea;
            int bottom = area.Bottom - Pad;
            foreach (var open in OpenForms) bottom = Math.Min(bottom, open.Top - 6);
            Bounds = new Rectangle(area.Right - width - Pad, bottom - height, width, height);
            OpenForms.Add(this);
            _timer.Tick += (s, e) => Close(); // Mono refuses while a modal dialog is open: the next tick tries again
            _timer.Start();
        }

        protected override bool ShowWithoutActivation => true;

        // Mono's Form focuses itself when shown: the focused control of the active form gets the focus back.
        protected override void SetVisibleCore(bool value)
        {
            Control focused = ActiveForm;
            while (focused is ContainerControl container && container.ActiveControl != null) focused = container.ActiveControl;
            base.SetVisibleCore(value);
            if (value && focused != null && focused != this) focused.Focus();
        }

        // A popup window: no window manager frame, and no focus taken from the active window.
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style = unchecked((int)0x80000000);
                cp.ExStyle |= 0x08000088;
                return cp;
            }
        }

        // Lays the (tagged) text out in lines wrapped at the right edge, one fragment per character; returns the bottom.
        int LayOutText(string text, bool html, Font baseFont, int left, int right, int top)
        {
            var fonts = new Stack<Font>(new[] { baseFont });
            var colors = new Stack<Color>(new[] { ForeColor });
            int x = left, lineHeight = baseFont.Height;
            void NewLine() { top += lineHeight; x = left; lineHeight = fonts.Peek().Height; }
            foreach (Match m in Regex.Matches(text ?? "", html ? @"<(/?)(\w+)(?:=([^>]*))?>|[^<]+|<" : @"(?!)|.+", RegexOptions.Singleline))
            {
                string tag = m.Groups[2].Value.ToLowerInvariant(), arg = m.Groups[3].Value;
                bool close = m.Groups[1].Value == "/";
                // Only br, color and size are rendered here: any other tag, such as b or i, is
                // matched and dropped, and its text keeps the surrounding style, whereas
                // DevExpress HTML text formatting also draws bold, italic and underline.
                if (!m.Groups[2].Success)
                    foreach (char c in m.Value)
                    {
                        int w = c == '\n' ? 0 : TextRenderer.MeasureText(c.ToString(), fonts.Peek(), Size.Empty, TextFormatFlags.NoPadding).Width;
                        if (c == '\n' || (x + w > right && x > left)) NewLine();
                        if (c == '\n') continue;
                        _fragments.Add((c.ToString(), fonts.Peek(), colors.Peek(), new Point(x, top)));
                        x += w;
                        lineHeight = Math.Max(lineHeight, fonts.Peek().Height);
                    }
                else if (tag == "br") NewLine();
                else if (tag == "color" && close) { if (colors.Count > 1) colors.Pop(); }
                else if (tag == "color") colors.Push(ParseColor(arg));
                else if (tag == "size" && close) { if (fonts.Count > 1) fonts.Pop(); }
                else if (tag == "size") fonts.Push(float.TryParse(arg, out float size) ? new Font(fonts.Peek().FontFamily, size, fonts.Peek().Style) : fonts.Peek());
            }
            return x > left ? top + lineHeight : top;
        }

        static Color ParseColor(string value)
        {
            try { return ColorTranslator.FromHtml(value.Trim()); }
            catch (Exception) { return Color.FromName(value.Trim()); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (_image != null) e.Graphics.DrawImage(_image, new Rectangle(Pad, Pad, ImageSize, ImageSize));
            foreach (var f in _fragments)
                TextRenderer.DrawText(e.Graphics, f.Text, f.Font, f.Location, f.Color, TextFormatFlags.NoPadding);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Close();
        }

        // The alert stays while the pointer is over it.
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); _timer.Stop(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); _timer.Start(); }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Dispose();
            OpenForms.Remove(this);
            base.OnFormClosed(e);
        }
    }
}
