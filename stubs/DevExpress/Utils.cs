// Stands in for the DevExpress WinForms suite: the shared helper types PriceWatch uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric }

    /// <summary>How a column shows its values: FormatString goes to IFormattable.ToString.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions { public bool UseFont { get; set; } }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    /// <summary>Mouse arguments the stand-in controls raise; Handled skips the control's own handling.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) => e as DXMouseEventArgs ?? new DXMouseEventArgs(e);
    }

    /// <summary>A collection the designer fills with AddRange; the owner may watch what is added.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        readonly Action<T> _added;

        internal ItemCollection(Action<T> added = null) { _added = added; }

        public void AddRange(IEnumerable<T> items) { foreach (var item in items) Add(item); }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added?.Invoke(item);
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
