// Stands in for the DevExpress WinForms suite: the grid PriceWatch uses, a read-only DataGridView whose rows keep
// the data source's objects in their Tag.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        BaseView _mainView;
        object _dataSource, _lastRow;
        bool _columnsDirty = true, _loading;
        int _lastHandle = InvalidRowHandle, _focus = InvalidRowHandle;
        (int Row, int Column, int Button)? _pressed;

        public GridControl()
        {
            // The grid is always read-only, and the columns built below are NotSortable, whatever
            // OptionsBehavior holds, while DevExpress's GridView edits cells in place and sorts on
            // header clicks by default.
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = AllowUserToDeleteRows = AllowUserToResizeRows = MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DoubleBuffered = true;
        }

        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();
        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();

        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        /// <summary>The list of row objects, read through property descriptors.</summary>
        public new object DataSource
        {
            get => _dataSource;
            // Cell values are copied once here, so later changes to the list or its items show
            // only after RefreshDataSource, while DevExpress's GridControl follows the list's
            // change notifications by itself.
            set { _dataSource = value; LoadRows(true); }
        }

        /// <summary>Reloads the rows after the list or its items changed in place.</summary>
        public void RefreshDataSource() => LoadRows(false);

        GridView View => _mainView as GridView;

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() => BuildColumns();

        internal void ColumnsChanged() => _columnsDirty = true;

        void BuildColumns()
        {
            _columnsDirty = false;
            Columns.Clear();
            var view = View;
            if (view == null) return;
            var header = view.Appearance.HeaderPanel;
            var font = header.Options.UseFont && header.Font != null ? header.Font : Font;
            ColumnHeadersDefaultCellStyle.Font = font;
            ColumnHeadersHeight = font.Height + 10;
            RowHeadersVisible = view.OptionsView.ShowIndicator;
            CellBorderStyle = view.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal;
            AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // Only the odd-row option is honoured, with a fixed colour; EnableAppearanceEvenRow
            // and ShowGroupPanel are never read, while DevExpress paints even rows with their own
            // appearance and shows a group panel by default.
            if (view.OptionsView.EnableAppearanceOddRow) AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(242, 245, 250);
            if (view.RowHeight > 0) RowTemplate.Height = view.RowHeight;
            // Visible alone decides whether a column shows here, and a VisibleIndex of -1 only
            // puts it last, while in DevExpress the two are linked and a VisibleIndex of -1 hides
            // the column.
            foreach (var gc in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
            {
                var col = gc.ColumnEdit is RepositoryItemButtonEdit ? new DataGridViewColumn(new ButtonsCell()) : new DataGridViewTextBoxColumn();
                col.HeaderText = gc.Caption;
                col.Name = gc.Name;
                col.Width = gc.Width;
                col.Tag = gc;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.DefaultCellStyle.Format = gc.DisplayFormat.FormatString;
                Columns.Add(col);
            }
        }

        void LoadRows(bool reset)
        {
            if (_columnsDirty) BuildColumns();
            var items = (_dataSource as IEnumerable ?? new object[0]).Cast<object>().ToList();
            int oldHandle = FocusedRowHandle;
            object oldRow = GetRowObject(oldHandle);
            _loading = true;
            try
            {
                while (Rows.Count > items.Count) Rows.RemoveAt(Rows.Count - 1);
                while (Rows.Count < items.Count) Rows.Add();
                for (int i = 0; i < items.Count; i++)
                {
                    Rows[i].Tag = items[i];
                    foreach (DataGridViewColumn col in Columns)
                        if (col.Tag is GridColumn gc && !(gc.ColumnEdit is RepositoryItemButtonEdit))
                            Rows[i].Cells[col.Index].Value = gc.GetValue(items[i]);
                }
                // A refresh keeps the focused object (or else the focused position); a new source starts at the top.
                int handle = reset || oldRow == null ? -1 : items.IndexOf(oldRow);
                FocusRow(handle >= 0 ? handle : reset ? 0 : Math.Min(Math.Max(oldHandle, 0), Rows.Count - 1));
            }
            finally { _loading = false; }
            CheckFocusedRowChanged();
            Invalidate();
        }

        // Before the handle exists the DataGridView keeps no current cell, so the wanted row stands in.
        internal int FocusedRowHandle => !IsHandleCreated ? (_focus >= 0 && _focus < Rows.Count ? _focus : InvalidRowHandle)
            : CurrentCellAddress.Y >= 0 ? CurrentCellAddress.Y : InvalidRowHandle;

        internal object GetRowObject(int handle) => handle >= 0 && handle < Rows.Count ? Rows[handle].Tag : null;

        internal void FocusRow(int handle)
        {
            var col = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (handle < 0 || handle >= Rows.Count || col == null) return;
            _focus = handle;
            SetCurrentCellAddressCore(col.Index, handle, true, false, false);
            ClearSelection();
            Rows[handle].Selected = true;
        }

        void CheckFocusedRowChanged()
        {
            int handle = FocusedRowHandle, prev = _lastHandle;
            object row = GetRowObject(handle);
            if (handle == prev && ReferenceEquals(row, _lastRow)) return;
            _lastHandle = handle;
            _lastRow = row;
            View?.RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(prev, handle));
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (_loading) return;
            _focus = CurrentCellAddress.Y;
            CheckFocusedRowChanged();
        }

        // The DataGridView resets its current cell when its handle or binding context comes; the focused row stays.
        protected override void OnHandleCreated(EventArgs e) => KeepFocus(() => base.OnHandleCreated(e));

        protected override void OnBindingContextChanged(EventArgs e) => KeepFocus(() => base.OnBindingContextChanged(e));

        void KeepFocus(Action action)
        {
            int focus = _focus;
            _loading = true;
            try { action(); FocusRow(focus); }
            finally { _loading = false; }
            CheckFocusedRowChanged();
        }

        // Mouse events go to the view first; one it marks Handled (as after starting a drag) skips the grid's own handling.
        bool RaiseMouse(MouseEventArgs e, bool down)
        {
            var args = new DXMouseEventArgs(e);
            View?.RaiseMouse(args, down);
            return args.Handled;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (RaiseMouse(e, true)) return;
            _pressed = e.Button == MouseButtons.Left ? HitButton(e.Location) : null;
            base.OnMouseDown(e);
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!RaiseMouse(e, false)) base.OnMouseMove(e);
            else if (_pressed != null) { _pressed = null; Invalidate(); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var pressed = _pressed;
            _pressed = null;
            base.OnMouseUp(e);
            if (pressed == null) return;
            Invalidate();
            if (HitButton(e.Location) != pressed) return;
            FocusRow(pressed.Value.Row);
            var item = ButtonEditOf(pressed.Value.Column);
            item.RaiseButtonClick(this, item.Buttons[pressed.Value.Button]);
        }

        RepositoryItemButtonEdit ButtonEditOf(int column) =>
            column >= 0 && column < Columns.Count ? (Columns[column].Tag as GridColumn)?.ColumnEdit as RepositoryItemButtonEdit : null;

        (int, int, int)? HitButton(Point p)
        {
            var hit = HitTest(p.X, p.Y);
            var item = hit.Type == DataGridViewHitTestType.Cell ? ButtonEditOf(hit.ColumnIndex) : null;
            if (item == null || hit.RowIndex < 0) return null;
            var bounds = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
            for (int i = 0; i < item.Buttons.Count; i++)
                if (ButtonBounds(bounds, i, item.Buttons.Count).Contains(p)) return (hit.RowIndex, hit.ColumnIndex, i);
            return null;
        }

        static Rectangle ButtonBounds(Rectangle cell, int index, int count)
        {
            int width = (cell.Width - 6 - (count - 1) * 3) / Math.Max(count, 1);
            return new Rectangle(cell.X + 3 + index * (width + 3), cell.Y + 3, width, cell.Height - 7);
        }

        /// <summary>A cell that draws its column's editor buttons side by side.</summary>
        class ButtonsCell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                // The cell draws no value or text, only buttons that share the whole cell width,
                // whatever TextEditStyle and ShowButtonMode say, while DevExpress's ButtonEdit
                // keeps a text area beside its buttons unless the text editor is hidden.
                base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, null, "", errorText, cellStyle, advancedBorderStyle, paintParts);
                var grid = (GridControl)DataGridView;
                var item = grid.ButtonEditOf(ColumnIndex);
                for (int i = 0; i < (item?.Buttons.Count ?? 0); i++)
                {
                    var r = ButtonBounds(cellBounds, i, item.Buttons.Count);
                    g.FillRectangle(grid._pressed == (rowIndex, ColumnIndex, i) ? SystemBrushes.ControlDark : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, item.Buttons[i].Symbol, cellStyle.Font ?? grid.Font, r, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool ReadOnly { get; set; }
        public bool TabStop { get; set; }
    }

    public class GridColumn
    {
        DataTable _unbound;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public int Width { get; set; } = 75;
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public string UnboundExpression { get; set; } = "";
        public UnboundColumnType UnboundType { get; set; }

        internal object GetValue(object row)
        {
            // Unbound expressions go through System.Data's expression syntax after == and != are
            // rewritten, and anything it cannot evaluate yields a null cell, while DevExpress
            // evaluates its own criteria language.
            object value = !string.IsNullOrEmpty(UnboundExpression) ? Evaluate(row)
                : string.IsNullOrEmpty(FieldName) ? null : RepositoryItemLookUpEdit.GetMember(row, FieldName);
            return ColumnEdit is RepositoryItemLookUpEdit lookUp ? lookUp.GetDisplayValue(value) : value;
        }

        // System.Data evaluates the expression over a one-row table holding the fields it names.
        object Evaluate(object row)
        {
            try
            {
                if (_unbound == null)
                {
                    var table = new DataTable();
                    string expression = UnboundExpression.Replace("==", "=").Replace("!=", "<>");
                    foreach (var name in Regex.Matches(expression, @"\[([^\]]+)\]").Cast<Match>().Select(m => m.Groups[1].Value).Distinct())
                    {
                        var type = TypeDescriptor.GetProperties(row).Find(name, true)?.PropertyType ?? typeof(double);
                        table.Columns.Add(name, Nullable.GetUnderlyingType(type) ?? type);
                    }
                    var types = new[] { typeof(object), typeof(int), typeof(decimal), typeof(DateTime), typeof(string), typeof(bool), typeof(object) };
                    table.Columns.Add("\u0001", types[(int)UnboundType], expression);
                    table.Rows.Add(table.NewRow());
                    _unbound = table;
                }
                var data = _unbound.Rows[0];
                int last = _unbound.Columns.Count - 1;
                for (int i = 0; i < last; i++)
                    data[i] = RepositoryItemLookUpEdit.GetMember(row, _unbound.Columns[i].ColumnName) ?? DBNull.Value;
                return data[last] == DBNull.Value ? null : data[last];
            }
            catch (Exception)
            {
                _unbound = null;
                return null;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl _gridControl;

        public string Name { get; set; }

        /// <summary>The control that shows this view; its DoDragDrop starts drags from the rows.</summary>
        public GridControl GridControl
        {
            get => _gridControl;
            set { _gridControl = value; value?.ColumnsChanged(); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { Default, None }

    public class GridViewAppearances { public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; }
        public bool AutoSelectAllInEditor { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class GridView : BaseView
    {
        public GridView() { Columns = new ItemCollection<GridColumn>(c => GridControl?.ColumnsChanged()); }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public ItemCollection<GridColumn> Columns { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int RowHeight { get; set; } = -1;
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        /// <summary>The focused row's index, negative when no row is focused.</summary>
        public int FocusedRowHandle => GridControl?.FocusedRowHandle ?? GridControl.InvalidRowHandle;

        public object GetRow(int rowHandle) => GridControl?.GetRowObject(rowHandle);

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hit = GridControl?.HitTest(pt.X, pt.Y);
            return new GridHitInfo(pt, hit?.Type == DataGridViewHitTestType.Cell ? hit.RowIndex : GridControl.InvalidRowHandle);
        }

        internal void RaiseFocusedRowChanged(FocusedRowChangedEventArgs e) => FocusedRowChanged?.Invoke(this, e);

        internal void RaiseMouse(DXMouseEventArgs e, bool down) => (down ? MouseDown : MouseMove)?.Invoke(this, e);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(Point hitPoint, int rowHandle) { HitPoint = hitPoint; RowHandle = rowHandle; }

        public Point HitPoint { get; }
        /// <summary>The data row under the point, negative off the data rows.</summary>
        public int RowHandle { get; }
    }
}
