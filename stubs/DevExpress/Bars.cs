// Stands in for the DevExpress WinForms suite: the bars PriceWatch uses, shown as ToolStrip / StatusStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarLinkUserDefines { None, PaintStyle }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public enum BarCanDockStyle { None, Top, Bottom }

    public enum BarDockStyle { None, Left, Top, Right, Bottom }

    public enum BarItemCaptionAlignment { Default, Bottom }

    public enum BarItemLinkAlignment { Default, Right }

    public enum BarStaticItemSize { Content, None }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An item shown on bars; each of its links is a ToolStripItem that follows Caption.</summary>
    public abstract class BarItem : Component
    {
        string _caption = "";
        readonly List<ToolStripItem> _links = new List<ToolStripItem>();

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? ""; _links.ForEach(l => l.Text = _caption); }
        }

        public Image Glyph { get; set; }
        public Image LargeGlyph { get; set; }
        public string Hint { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal virtual Image LinkImage => Glyph;

        internal ToolStripItem CreateLink(bool statusBar)
        {
            var link = CreateToolStripItem(statusBar);
            link.Text = _caption;
            link.Image = LinkImage;
            link.ImageScaling = ToolStripItemImageScaling.None;
            link.ToolTipText = Hint;
            link.AutoToolTip = false;
            link.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            _links.Add(link);
            return link;
        }

        internal abstract ToolStripItem CreateToolStripItem(bool statusBar);
    }

    /// <summary>A button with its large glyph above the caption.</summary>
    public class BarLargeButtonItem : BarItem
    {
        public BarItemCaptionAlignment CaptionAlignment { get; set; }

        internal override Image LinkImage => LargeGlyph ?? Glyph;

        internal override ToolStripItem CreateToolStripItem(bool statusBar) => new ToolStripButton
        {
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            TextImageRelation = TextImageRelation.ImageAboveText,
            Padding = new Padding(4, 0, 4, 0),
        };
    }

    /// <summary>A text (with a glyph) whose Caption may change at any time; Width holds on the status bar when AutoSize is None.</summary>
    public class BarStaticItem : BarItem
    {
        public BarItemLinkAlignment Alignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; }
        /// <summary>
        /// Only stored in this stub; DevExpress draws the item with this border style.
        /// </summary>
        public BorderStyles Border { get; set; }
        public bool CausesValidation { get; set; }
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;
        public int Width { get; set; }

        internal override ToolStripItem CreateToolStripItem(bool statusBar)
        {
            var label = statusBar ? new ToolStripStatusLabel() : new ToolStripLabel();
            label.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            label.TextImageRelation = TextImageRelation.ImageBeforeText;
            if (Alignment == BarItemLinkAlignment.Right) label.Alignment = ToolStripItemAlignment.Right;
            if (statusBar && AutoSize == BarStaticItemSize.None && Width > 0)
            {
                label.AutoSize = false;
                label.Size = new Size(Width + (Glyph?.Width + 4 ?? 0), 20);
            }
            return label;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }

        /// <summary>
        /// The link's user defines and paint style are dropped here, while the DevExpress class
        /// keeps them so the link can use its own paint style.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }

        public BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public ItemCollection<LinkPersistInfo> LinksPersistInfo { get; } = new ItemCollection<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();

        internal ToolStrip Strip { get; set; }
    }

    /// <summary>The edge of the form that holds the bars docked there.</summary>
    public class BarDockControl : Panel { }

    /// <summary>Builds each bar's strip when initialization ends, into the dock control on the bar's edge.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }

        public BarManager(IContainer container) { container?.Add(this); }

        /// <summary>
        /// These flags are only stored in this stub, which offers no bar customization, unlike the
        /// DevExpress bar manager, which lets the user customize bars when they are set.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public ItemCollection<Bar> Bars { get; } = new ItemCollection<Bar>();
        public ItemCollection<BarDockControl> DockControls { get; } = new ItemCollection<BarDockControl>();
        public Docking.DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public ItemCollection<BarItem> Items { get; } = new ItemCollection<BarItem>();
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in Bars.Where(b => b.Strip == null)) CreateStrip(bar);
            foreach (var host in DockControls) host.Visible = host.Controls.Count > 0;
        }

        void CreateStrip(Bar bar)
        {
            bool status = bar == StatusBar;
            var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            var strip = status ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            strip.Text = bar.Text;
            strip.ShowItemToolTips = true;
            strip.Dock = dock;
            foreach (var info in bar.LinksPersistInfo)
            {
                // A status strip ignores Alignment: a springing label pushes right-aligned items to the right.
                if (status && info.Item is BarStaticItem s && s.Alignment == BarItemLinkAlignment.Right && !strip.Items.OfType<ToolStripStatusLabel>().Any(l => l.Spring))
                    strip.Items.Add(new ToolStripStatusLabel { Spring = true });
                strip.Items.Add(info.Item.CreateLink(status));
            }
            // Sized here: Mono's strips do not grow with their items.
            strip.AutoSize = false;
            strip.Height = 6 + strip.Items.Cast<ToolStripItem>().Select(i => i.TextImageRelation == TextImageRelation.ImageAboveText
                ? (i.Image?.Height ?? 0) + strip.Font.Height + 6 : Math.Max(i.Image?.Height ?? 0, strip.Font.Height) + 4).DefaultIfEmpty(20).Max();
            bar.Strip = strip;
            var host = DockControls.FirstOrDefault(d => d.Dock == dock);
            if (host == null) { Form?.Controls.Add(strip); return; }
            host.Controls.Add(strip);
            host.Height = host.Controls.OfType<ToolStrip>().Sum(s => s.Height);
        }
    }
}
