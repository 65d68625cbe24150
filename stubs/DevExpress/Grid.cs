// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid. The grid is a DataGridView
// bound to a DataTable's DefaultView; the GridView and its GridColumns are the column model
// (FieldName, caption, visibility, in-place editor) from which the DataGridView columns are built.
// Row handles are positions in the DataView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }

    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        private readonly GridControl _grid;
        private readonly List<BaseView> _views = new List<BaseView>();

        internal ViewRepositoryCollection(GridControl grid) { _grid = grid; }

        public int Count { get { return _views.Count; } }
        public BaseView this[int index] { get { return _views[index]; } }

        public void Add(BaseView view)
        {
            if (_views.Contains(view)) return;
            _views.Add(view);
            if (view.GridControl != _grid) view.GridControl = _grid;
        }

        public void AddRange(BaseView[] views) { foreach (var view in views) Add(view); }

        public IEnumerator<BaseView> GetEnumerator() { return _views.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _views.GetEnumerator(); }
    }

    /// <summary>
    /// Unlike DevExpress, where GridControl is its own control that draws its views, this stub
    /// derives from the WinForms DataGridView, so all DataGridView members, events and behaviour
    /// are exposed on it as well.
    /// </summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            BackgroundColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ViewCollection = new ViewRepositoryCollection(this);
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null) ViewCollection.Add(value);
            }
        }

        public ViewRepositoryCollection ViewCollection { get; }
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        internal GridView View { get { return _mainView as GridView; } }

        /// <summary>The bound DataTable; the grid shows its DefaultView in that view's order.</summary>
        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                View?.CloseEditor(false);
                _dataSource = value;
                if (View != null) View.Binding = true;
                base.DataSource = value;
                View?.OnDataSourceChanged();
            }
        }

        /// <summary>
        /// Only a DataTable or a DataView is understood here. Any other data source gives a null
        /// view, so the GridView sees no rows, whereas DevExpress binds lists and other data
        /// sources too.
        /// </summary>
        internal DataView DataView
        {
            get
            {
                var table = _dataSource as DataTable;
                if (table != null) return table.DefaultView;
                return _dataSource as DataView;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            View?.OnCellClick(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (View != null && !View.CanEditNatively(e.RowIndex, e.ColumnIndex)) e.Cancel = true;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            View?.OnCurrentCellChanged();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            View?.OnCellFormatting(e);
            base.OnCellFormatting(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            View?.OnCellPainting(e);
            base.OnCellPainting(e);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            View?.OnColumnWidthChanged(e.Column);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            View?.CloseEditor(true);
            base.OnScroll(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            View?.RaiseClick();
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Invalid typed text is refused by restoring the cell, as an editor would.
            e.ThrowException = false;
            CancelEdit();
        }

        public void BeginInit() { }

        public void EndInit() { View?.BuildColumns(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool _allowEdit = true, _allowFocus = true, _readOnly;
        internal GridColumn Column;

        public bool AllowEdit { get { return _allowEdit; } set { _allowEdit = value; Column?.Changed(false); } }
        public bool AllowFocus { get { return _allowFocus; } set { _allowFocus = value; Column?.Changed(false); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Column?.Changed(false); } }
        /// <summary>
        /// AllowMove, AllowGroup, AllowMerge and AllowSort are only stored in this stub, which
        /// never moves, groups, merges or sorts columns; in DevExpress these options control those
        /// features.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// AllowFilter is only stored, because this stub has no filtering, unlike DevExpress, where
        /// columns can be filtered by default.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly GridView _view;
        private readonly List<GridColumn> _list = new List<GridColumn>();

        internal GridColumnCollection(GridView view) { _view = view; }

        public int Count { get { return _list.Count; } }
        public GridColumn this[int index] { get { return _list[index]; } }
        public GridColumn this[string fieldName] { get { return _list.FirstOrDefault(c => c.FieldName == fieldName); } }

        public void Add(GridColumn column) { AddRange(new[] { column }); }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                column.View = _view;
                _list.Add(column);
            }
            _view.BuildColumns();
        }

        public IEnumerator<GridColumn> GetEnumerator() { return _list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>
    /// A grid column shows the DataTable column named FieldName. It is shown while Visible
    /// (VisibleIndex >= 0), ordered by VisibleIndex; ColumnEdit is its in-place editor.
    /// </summary>
    public class GridColumn : Component
    {
        private string _fieldName = "", _caption = "", _toolTip = "";
        private int _visibleIndex = -1, _width = 75;
        private RepositoryItem _columnEdit;

        public GridColumn() { OptionsColumn.Column = this; }

        internal GridView View { get; set; }

        internal void Changed(bool layout)
        {
            if (View == null) return;
            if (layout) View.BuildColumns();
            else View.UpdateColumn(this);
        }

        public string Name { get; set; }
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? ""; Changed(true); } }
        public string Caption { get { return _caption; } set { _caption = value ?? ""; Changed(false); } }
        public string ToolTip { get { return _toolTip; } set { _toolTip = value ?? ""; Changed(false); } }
        public int Width { get { return _width; } set { _width = value; Changed(false); } }
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(true); } }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value < 0 ? -1 : value; Changed(true); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
            }
        }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>
        /// ShowButtonMode is stored but never read by this stub, while DevExpress uses it to decide
        /// when editor buttons appear in cells.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        internal bool Editable { get { return OptionsColumn.AllowEdit && OptionsColumn.AllowFocus && !OptionsColumn.ReadOnly; } }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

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

    /// <summary>A view of a grid's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _grid;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _grid; }
            set
            {
                if (_grid == value) return;
                _grid = value;
                if (value == null) return;
                if (value.MainView == null) value.MainView = this;
                else value.ViewCollection.Add(this);
                OnGridChanged();
            }
        }

        internal virtual void OnGridChanged() { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        internal GridView View;
        private bool _showIndicator = true;

        /// <summary>
        /// ShowGroupPanel is only stored and no group panel is drawn here, whereas DevExpress shows
        /// one above the rows by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowIndicator
        {
            get { return _showIndicator; }
            set
            {
                _showIndicator = value;
                if (View?.GridControl != null) View.GridControl.RowHeadersVisible = value;
            }
        }
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// MultiSelect and EnableAppearanceFocusedCell are only stored. The underlying DataGridView
        /// keeps single full-row selection and no focused-cell highlight is applied, unlike
        /// DevExpress, where these options change selection and appearance.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>Lets a handler give one cell another editor than its column's.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GridView : BaseView
    {
        private int _focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn _focusedColumn;
        private DataView _boundView;
        private bool _initializing;
        private bool _building;

        /// <summary>Set while the grid binds a new data source; the focus is then set once, after binding.</summary>
        internal bool Binding;

        // The in-place editor being shown and the cell it edits.
        private Control _editor;
        private GridColumn _editorColumn;
        private int _editorRow;
        private bool _validating;
        private bool _refused;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.View = this;
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        /// <summary>
        /// BorderStyle is stored but not applied to anything in this stub, while DevExpress uses it
        /// for the view's border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public event EventHandler Click;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        private DataView Data { get { return GridControl?.DataView; } }

        public int RowCount { get { return Data?.Count ?? 0; } }

        /// <summary>Place of a row among the rows shown, or -1; the stand-in neither groups nor filters, so it is the handle itself.</summary>
        public int GetVisibleIndex(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount ? rowHandle : -1; }

        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                if (value < 0 || value >= RowCount) value = RowCount > 0 && value >= RowCount ? RowCount - 1 : GridControl.InvalidRowHandle;
                SetFocusedRow(value, true);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return _focusedColumn ?? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault(); }
            set { _focusedColumn = value; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            var data = Data;
            return data != null && rowHandle >= 0 && rowHandle < data.Count ? data[rowHandle].Row : null;
        }

        /// <summary>Handle of the first row whose field equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            var data = Data;
            if (data == null || !data.Table.Columns.Contains(fieldName)) return GridControl.InvalidRowHandle;
            for (int i = 0; i < data.Count; i++)
            {
                var cell = data[i].Row[fieldName];
                if (Equals(cell, value) || cell != null && value != null && cell.ToString() == value.ToString() && cell.GetType() == value.GetType())
                    return i;
            }
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Selects a row and moves the focus to it.</summary>
        public void SelectRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return;
            FocusedRowHandle = rowHandle;
        }

        /// <summary>Writes a value into the focused column of the focused row.</summary>
        public void SetFocusedValue(object value)
        {
            var column = _editor != null ? _editorColumn : FocusedColumn;
            var row = GetDataRow(_editor != null ? _editorRow : _focusedRowHandle);
            if (row == null || column == null || !row.Table.Columns.Contains(column.FieldName)) return;
            row[column.FieldName] = value ?? DBNull.Value;
        }

        /// <summary>Commits the value of the active in-place editor (or the grid's own cell editor) to the DataTable.</summary>
        public void PostEditor()
        {
            CloseEditor(false);
            var grid = GridControl;
            if (grid == null) return;
            if (grid.IsCurrentCellInEditMode) grid.EndEdit();
            if (grid.DataSource != null && grid.BindingContext != null)
                grid.BindingContext[grid.DataSource].EndCurrentEdit();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            var grid = GridControl;
            if (grid == null) return info;
            var hit = grid.HitTest(point.X, point.Y);
            info.Column = hit.ColumnIndex >= 0 ? ColumnOf(grid.Columns[hit.ColumnIndex]) : null;
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) info.HitTest = GridHitTest.Column;
            else if (hit.Type == DataGridViewHitTestType.Cell)
            {
                info.HitTest = GridHitTest.RowCell;
                info.RowHandle = hit.RowIndex;
            }
            return info;
        }

        /// <summary>Layout of the rows and cells now on screen.</summary>
        public object GetViewInfo()
        {
            var info = new GridViewInfo();
            var grid = GridControl;
            if (grid == null) return info;
            foreach (DataGridViewRow row in grid.Rows)
            {
                var bounds = grid.GetRowDisplayRectangle(row.Index, false);
                if (bounds.IsEmpty) continue;
                var rowInfo = new GridDataRowInfo { RowHandle = row.Index, Bounds = bounds };
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    var cell = grid.GetCellDisplayRectangle(column.Index, row.Index, false);
                    if (!cell.IsEmpty) rowInfo.Cells.Add(new GridCellInfo { Bounds = cell });
                }
                info.RowsInfo.Add(rowInfo);
            }
            return info;
        }

        internal GridColumn ColumnOf(DataGridViewColumn column) { return column?.Tag as GridColumn; }

        private GridColumn ColumnAt(int columnIndex)
        {
            var grid = GridControl;
            return grid != null && columnIndex >= 0 && columnIndex < grid.Columns.Count ? ColumnOf(grid.Columns[columnIndex]) : null;
        }

        /// <summary>The editor of a cell: its column's, unless CustomRowCellEdit gives another.</summary>
        internal RepositoryItem GetRowCellEditor(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null || rowHandle < 0) return column.ColumnEdit;
            var args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, args);
            return args.RepositoryItem;
        }

        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }

        public override void BeginInit() { _initializing = true; }

        public override void EndInit()
        {
            _initializing = false;
            BuildColumns();
        }

        internal override void OnGridChanged()
        {
            GridControl.RowHeadersVisible = OptionsView.ShowIndicator;
            BuildColumns();
        }

        private bool IsCheckColumn(GridColumn column)
        {
            if (column.ColumnEdit != null) return column.ColumnEdit is RepositoryItemCheckEdit;
            var data = Data;
            return data != null && data.Table.Columns.Contains(column.FieldName) && data.Table.Columns[column.FieldName].DataType == typeof(bool);
        }

        /// <summary>Rebuilds the DataGridView columns from the visible GridColumns.</summary>
        internal void BuildColumns()
        {
            var grid = GridControl;
            if (grid == null || _initializing || _building) return;
            _building = true;
            try
            {
                CloseEditor(false);
                grid.Columns.Clear();
                int order = 0;
                foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => order++))
                {
                    DataGridViewColumn dgvColumn = IsCheckColumn(column)
                                                       ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                                                       : new DataGridViewTextBoxColumn();
                    dgvColumn.Tag = column;
                    dgvColumn.DataPropertyName = column.FieldName;
                    dgvColumn.Name = column.FieldName;
                    // Every column is built as not sortable, so clicking a header never sorts
                    // here, unlike DevExpress, where a header click sorts by default.
                    dgvColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    grid.Columns.Add(dgvColumn);
                    UpdateColumn(column);
                }
            }
            finally { _building = false; }
        }

        internal void UpdateColumn(GridColumn column)
        {
            var dgvColumn = GridControl?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (dgvColumn == null) return;
            bool wasBuilding = _building;
            _building = true;
            try
            {
                dgvColumn.HeaderText = column.Caption;
                dgvColumn.ToolTipText = column.ToolTip;
                dgvColumn.Width = Math.Max(dgvColumn.MinimumWidth, column.Width);
                // Check boxes and in-place editors are handled by the view; only plain cells use the grid's own editing.
                dgvColumn.ReadOnly = !column.Editable || column.ColumnEdit != null || dgvColumn is DataGridViewCheckBoxColumn;
                dgvColumn.DefaultCellStyle.Alignment = AlignmentOf(column.AppearanceCell.TextOptions.HAlignment);
                dgvColumn.HeaderCell.Style.Alignment = AlignmentOf(column.AppearanceHeader.TextOptions.HAlignment);
            }
            finally { _building = wasBuilding; }
        }

        private static DataGridViewContentAlignment AlignmentOf(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
            }
            return DataGridViewContentAlignment.NotSet;
        }

        internal void OnColumnWidthChanged(DataGridViewColumn dgvColumn)
        {
            var column = ColumnOf(dgvColumn);
            if (column != null && !_building) column.Width = dgvColumn.Width;
        }

        internal void OnDataSourceChanged()
        {
            Binding = true;
            if (_boundView != null) _boundView.ListChanged -= DataListChanged;
            _boundView = Data;
            if (_boundView != null) _boundView.ListChanged += DataListChanged;
            BuildColumns();
            int focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            int prev = _focusedRowHandle;
            _focusedRowHandle = focused;
            SyncCurrentCell();
            Binding = false;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        /// <summary>Keeps the focus on a row when rows are added to an empty table or the focused row goes.</summary>
        private void DataListChanged(object sender, ListChangedEventArgs e)
        {
            int count = RowCount;
            if (count == 0 && _focusedRowHandle != GridControl.InvalidRowHandle) SetFocusedRow(GridControl.InvalidRowHandle, false);
            else if (count > 0 && _focusedRowHandle < 0) SetFocusedRow(0, false);
            else if (count > 0 && _focusedRowHandle >= count) SetFocusedRow(count - 1, false);
        }

        private void SetFocusedRow(int rowHandle, bool syncGrid)
        {
            if (rowHandle == _focusedRowHandle) return;
            if (!CloseEditor(false))
            {
                // The editor refused its value: the focus stays on its row.
                var grid = GridControl;
                if (grid != null && grid.IsHandleCreated) grid.BeginInvoke((MethodInvoker)SyncCurrentCell);
                return;
            }
            int prev = _focusedRowHandle;
            _focusedRowHandle = rowHandle;
            if (syncGrid) SyncCurrentCell();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, rowHandle));
        }

        private void SyncCurrentCell()
        {
            var grid = GridControl;
            if (grid == null || _focusedRowHandle < 0 || _focusedRowHandle >= grid.Rows.Count || grid.Columns.Count == 0) return;
            var current = grid.CurrentCell;
            if (current != null && current.RowIndex == _focusedRowHandle) return;
            int columnIndex = current != null ? current.ColumnIndex : 0;
            try { grid.CurrentCell = grid.Rows[_focusedRowHandle].Cells[columnIndex]; }
            catch (InvalidOperationException) { }
        }

        internal void OnCurrentCellChanged()
        {
            var cell = GridControl.CurrentCell;
            if (cell == null || Binding || _building) return;
            _focusedColumn = ColumnAt(cell.ColumnIndex) ?? _focusedColumn;
            if (cell.RowIndex >= 0 && cell.RowIndex < RowCount) SetFocusedRow(cell.RowIndex, false);
        }

        internal bool CanEditNatively(int rowIndex, int columnIndex)
        {
            var column = ColumnAt(columnIndex);
            return column != null && column.Editable && GetRowCellEditor(rowIndex, column) == null;
        }

        /// <summary>A click on a cell toggles a check box or opens the cell's in-place editor.</summary>
        internal void OnCellClick(int rowIndex, int columnIndex)
        {
            var column = ColumnAt(columnIndex);
            if (column == null || rowIndex < 0 || rowIndex >= RowCount) return;
            if (!CloseEditor(false)) return;
            _focusedColumn = column;
            SetFocusedRow(rowIndex, false);
            if (!column.Editable) return;
            var item = GetRowCellEditor(rowIndex, column);
            if (item == null)
            {
                GridControl.BeginEdit(true);
                return;
            }
            if (!item.CanEdit) return;
            var row = GetDataRow(rowIndex);
            if (item is RepositoryItemCheckEdit)
            {
                var value = row[column.FieldName];
                var args = new ChangingEventArgs(value, !(value is bool && (bool)value));
                item.RaiseEditValueChanging(this, args);
                if (args.Cancel) return;
                row[column.FieldName] = args.NewValue;
                item.RaiseEditValueChanged(this);
                return;
            }
            ShowEditor(rowIndex, column, item);
        }

        private void ShowEditor(int rowIndex, GridColumn column, RepositoryItem item)
        {
            if (!CloseEditor(false)) return;
            var editor = item.CreateEditor();
            if (editor == null) return;
            var grid = GridControl;
            var dgvColumn = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == column);
            ((IEdit)editor).Load(GetDataRow(rowIndex)[column.FieldName]);
            _editor = editor;
            _editorColumn = column;
            _editorRow = rowIndex;
            editor.Bounds = grid.GetCellDisplayRectangle(dgvColumn.Index, rowIndex, false);
            editor.Leave += EditorLeave;
            editor.GotFocus += (s, e) => _refused = false;
            editor.KeyDown += EditorKeyDown;
            grid.Controls.Add(editor);
            editor.Focus();
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ((IEdit)_editor).Load(GetDataRow(_editorRow)?[_editorColumn.FieldName]);
                CloseEditor(false);
                GridControl.Focus();
            }
            else if (e.KeyCode == Keys.Enter && CloseEditor(false)) GridControl.Focus();
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            var editor = (Control)sender;
            if (editor != _editor || (editor as DateEdit)?.PopupOpen == true) return;
            CloseEditor(false);
        }

        /// <summary>
        /// Validates and posts the active editor's value and removes the editor; false when the
        /// item's Validating handler cancels (the editor then stays). With discard the value is dropped.
        /// </summary>
        internal bool CloseEditor(bool discard)
        {
            if (_editor == null) return true;
            // While a refused value waits for the editor to regain focus, the rest of the same
            // gesture is refused without asking again.
            if (!discard && (_validating || _refused)) return false;
            var editor = _editor;
            var edit = (IEdit)editor;
            if (!discard)
            {
                edit.Commit();
                var args = new CancelEventArgs();
                _validating = true;
                try
                {
                    edit.Item.RaiseValidating(editor, args);
                    var row = GetDataRow(_editorRow);
                    if (!args.Cancel && row != null && row.RowState != DataRowState.Detached && row.Table.Columns.Contains(_editorColumn.FieldName))
                    {
                        var value = edit.EditValue ?? DBNull.Value;
                        if (!Equals(row[_editorColumn.FieldName], value)) row[_editorColumn.FieldName] = value;
                    }
                }
                catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidCastException)
                {
                    // A value the table refuses (a repeated key, a wrong type) keeps the editor open.
                    XtraMessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    args.Cancel = true;
                }
                finally { _validating = false; }
                if (args.Cancel)
                {
                    _refused = true;
                    if (editor.IsHandleCreated) editor.BeginInvoke((MethodInvoker)(() => editor.Focus()));
                    return false;
                }
            }
            _editor = null;
            _refused = false;
            editor.Leave -= EditorLeave;
            edit.Item.Detach(editor);
            GridControl?.Controls.Remove(editor);
            editor.Dispose();
            return true;
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0 || e.CellStyle == null) return;
            if (GridControl.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                if (e.Value is DBNull || e.Value == null) { e.Value = false; e.FormattingApplied = true; }
                return;
            }
            var item = GetRowCellEditor(e.RowIndex, column);
            if (item != null) e.Value = item.GetDisplayText(e.Value);
            else if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
                e.Value = column.DisplayFormat.Format(e.Value);
            else return;
            e.FormattingApplied = true;
        }

        /// <summary>Paints colour cells as a swatch and cells whose own editor replaces the column's check box.</summary>
        internal void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            var item = GetRowCellEditor(e.RowIndex, column);
            bool swatch = item is RepositoryItemColorEdit;
            bool replacedCheck = GridControl.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && !(item is RepositoryItemCheckEdit) && item != null;
            if (!swatch && !replacedCheck) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            if (swatch && e.Value is Color)
            {
                var rect = Rectangle.Inflate(e.CellBounds, -3, -3);
                rect.Width -= 1;
                rect.Height -= 1;
                using (var brush = new SolidBrush((Color)e.Value)) e.Graphics.FillRectangle(brush, rect);
                e.Graphics.DrawRectangle(Pens.Gray, rect);
            }
            else if (replacedCheck)
            {
                var text = item.GetDisplayText(e.Value);
                TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter);
            }
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _boundView != null) _boundView.ListChanged -= DataListChanged;
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// This stub has only four hit areas, and CalcHitInfo reports just Column and RowCell.
    /// DevExpress distinguishes many more areas, such as the row indicator, the group panel and the
    /// footer.
    /// </summary>
    public enum GridHitTest { None, Column, RowCell, EmptyRow }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }

    public class GridCellInfo
    {
        public Rectangle Bounds { get; internal set; }
    }

    public class GridRowInfo
    {
        public int RowHandle { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class GridDataRowInfo : GridRowInfo
    {
        public List<GridCellInfo> Cells { get; } = new List<GridCellInfo>();
    }

    public class GridViewInfo
    {
        public List<GridRowInfo> RowsInfo { get; } = new List<GridRowInfo>();
    }
}
