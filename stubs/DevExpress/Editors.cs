// Stands in for the DevExpress WinForms suite: the editors and simple containers PriceWatch uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// These controls add nothing to their WinForms base classes, so no DevExpress skin or
    /// LookAndFeel painting is applied.
    /// </summary>
    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public class SimpleButton : Button { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { SetStyle(ControlStyles.ResizeRedraw, true); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box whose value is its text; EditValueChanged follows every text change.</summary>
    public class TextEdit : TextBox
    {
        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object EditValue
        {
            // The getter always returns the text as a string, so a number or other object set here
            // comes back as its ToString, while DevExpress's TextEdit keeps the assigned object
            // itself in EditValue.
            get => Text;
            set => Text = value?.ToString() ?? "";
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Delete }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public enum BorderStyles { Default, NoBorder }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }

        internal string Symbol => Kind == ButtonPredefines.Delete ? "\u00D7" : "\u2026";
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings that grid columns share.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    /// <summary>Shows, for a value, the DisplayMember of the DataSource item whose ValueMember equals it.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        internal object GetDisplayValue(object value)
        {
            if (value == null || !(DataSource is IEnumerable items)) return value;
            foreach (var item in items)
            {
                var key = GetMember(item, ValueMember);
                if (Equals(key, value) || key?.ToString() == value.ToString()) return GetMember(item, DisplayMember);
            }
            return null;
        }

        internal static object GetMember(object item, string member) => string.IsNullOrEmpty(member) || item == null
            ? item : TypeDescriptor.GetProperties(item).Find(member, true)?.GetValue(item);
    }

    /// <summary>Buttons drawn in each cell of its column; ButtonClick tells which one was pressed.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }
}
