// Stand-in for DevExpress (XtraGrid views): written from this program's calls; shows the rows in the DataGridView of its GridControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _GridControl;
        public string Name { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object DataSource { get { return _GridControl == null ? null : _GridControl.DataSource; } }

        public GridControl GridControl
        {
            get { return _GridControl; }
            set
            {
                if (_GridControl == value) return;
                _GridControl = value;
                if (value != null)
                {
                    if (value.MainView != this) value.MainView = this;
                    Attach(value.Grid);
                    OnDataSourceChanged();
                }
            }
        }

        internal virtual void Attach(DataGridView aGrid) { }
        internal virtual void OnDataSourceChanged() { }
        public virtual void RefreshData() { }
        internal virtual void InitDone() { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { InitDone(); }
    }

    public class ColumnView : BaseView
    {
        private IList _List;
        private PropertyDescriptorCollection _Properties;
        private List<int> _Rows = new List<int>();
        private int[] _Handles = new int[0];
        private List<GridColumn> _Shown = new List<GridColumn>();
        private string _Filter = "";
        private DevExpress.Data.Filtering.CriteriaOperator _FilterCriteria;
        private int _Update;
        private bool _Filling;
        private int[] _KeptSelection;
        internal DataGridView Grid;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public string ActiveFilterString
        {
            get { return _Filter; }
            set
            {
                _Filter = value ?? "";
                _FilterCriteria = null;
                RefreshData();
            }
        }

        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
        {
            get { return _FilterCriteria; }
            set
            {
                _FilterCriteria = value;
                _Filter = value == null ? "" : value.ToString();
                RefreshData();
            }
        }

        public int RowCount { get { return _Rows.Count; } }

        public int FocusedRowHandle
        {
            get { return Grid == null || Grid.CurrentCell == null ? (_Rows.Count > 0 ? 0 : GridControl.InvalidRowHandle) : Grid.CurrentCell.RowIndex; }
            set { FocusRow(value, true); }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        internal int VisibleColumnCount()
        {
            int n = 0;
            foreach (GridColumn c in Columns) if (c.Visible) n++;
            return n;
        }

        internal int SortedColumnCount()
        {
            int n = 0;
            foreach (GridColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) n++;
            return n;
        }

        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> result = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.Visible) result.Add(c);
            result.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : a.Index.CompareTo(b.Index));
            return result;
        }

        internal override void Attach(DataGridView aGrid)
        {
            Grid = aGrid;
            Grid.CellValueNeeded += Grid_CellValueNeeded;
            Grid.CellValuePushed += Grid_CellValuePushed;
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CellPainting += Grid_CellPainting;
            Grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            Grid.ColumnWidthChanged += (s, e) => { if (!_Filling && e.Column.Tag is GridColumn) ((GridColumn)e.Column.Tag).Width = e.Column.Width; };
            Grid.ColumnDisplayIndexChanged += Grid_ColumnDisplayIndexChanged;
            Grid.CurrentCellChanged += (s, e) => { if (!_Filling && Grid.CurrentCell != null) OnFocusedRowChanged(); };
            Grid.SelectionChanged += (s, e) => { if (!_Filling && SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs()); };
            // Mono's DataGridView selects the row under any button; a right-click on a selected row keeps the selection.
            Grid.MouseDown += (s, e) => { int row = Grid.HitTest(e.X, e.Y).RowIndex; _KeptSelection = e.Button == MouseButtons.Right && row >= 0 && Grid.Rows[row].Selected ? GetSelectedRows() : null; };
            Grid.MouseUp += (s, e) => { if (_KeptSelection != null) foreach (int handle in _KeptSelection) Grid.Rows[handle].Selected = true; if (MouseUp != null) MouseUp(this, e); };
            Grid.KeyDown += (s, e) => { if (KeyDown != null) KeyDown(this, e); };
            Grid.KeyUp += (s, e) => { if (KeyUp != null) KeyUp(this, e); };
            Grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) OnRowClick(e.RowIndex, e.ColumnIndex, e, 1); };
            Grid.CellMouseDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnRowClick(e.RowIndex, e.ColumnIndex, e, 2); };
            ColumnsChanged();
        }

        internal virtual void ApplyOptions() { }
        internal virtual void OnRowClick(int aRowHandle, int aColumnIndex, MouseEventArgs e, int aClicks) { }
        internal virtual void OnRowStyle(int aRowHandle, DataGridViewCellStyle aStyle) { }

        private int _LastFocused = int.MinValue;
        private void OnFocusedRowChanged()
        {
            int handle = FocusedRowHandle;
            if (handle == _LastFocused) return;
            _LastFocused = handle;
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(handle));
        }

        internal override void OnDataSourceChanged()
        {
            object ds = GridControl == null ? null : GridControl.DataSource;
            IBindingList old = _List as IBindingList;
            if (old != null) old.ListChanged -= List_ListChanged;
            _List = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
            if (_List == null && ds is IEnumerable)
            {
                ArrayList items = new ArrayList();
                foreach (object o in (IEnumerable)ds) items.Add(o);
                _List = items;
            }
            _Properties = _List == null ? null : ListBindingHelper.GetListItemProperties(ds);
            IBindingList bl = _List as IBindingList;
            if (bl != null) bl.ListChanged += List_ListChanged;
            if (_Properties != null && Columns.Count == 0)
            {
                _Update++;
                int i = 0;
                foreach (PropertyDescriptor pd in _Properties)
                {
                    if (!pd.IsBrowsable) continue;
                    GridColumn c = new GridColumn();
                    c.FieldName = c.Name = pd.Name;
                    c.Caption = pd.DisplayName;
                    Columns.Add(c);
                    c.VisibleIndex = i++;
                }
                _Update--;
                ColumnsChanged();
            }
            RefreshData();
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (Grid != null && Grid.InvokeRequired) Grid.BeginInvoke(new MethodInvoker(RefreshData));
            else RefreshData();
        }

        public void BeginUpdate() { _Update++; }

        public void EndUpdate()
        {
            if (_Update > 0 && --_Update == 0) RefreshData();
        }

        internal override void InitDone() { ColumnsChanged(); }

        internal void ColumnsChanged()
        {
            if (Grid == null || _Update > 0 || _Filling) return;
            ApplyOptions();
            _Filling = true;
            try
            {
                Grid.RowCount = 0;
                Grid.Columns.Clear();
                _Shown = VisibleColumns();
                foreach (GridColumn c in _Shown)
                {
                    // Every column is a text box and ColumnEdit is never read. DevExpress shows
                    // and edits the cell with that repository item.
                    DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn();
                    dc.Name = c.Name ?? c.FieldName;
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
                    dc.Width = Math.Max(c.Width, 5);
                    dc.FillWeight = Math.Max(c.Width, 5);
                    dc.Tag = c;
                    dc.Frozen = false;
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (!IsEditable(c)) dc.ReadOnly = true;
                    Grid.Columns.Add(dc);
                }
                // Only Left freezes a column in this stub, and a Right column stays in its place.
                // DevExpress pins a Right column to the view's right edge.
                for (int i = 0; i < _Shown.Count; i++)
                    if (_Shown[i].Fixed == FixedStyle.Left) Grid.Columns[i].Frozen = true;
            }
            finally { _Filling = false; }
            RefreshData();
        }

        internal virtual bool IsEditable(GridColumn aColumn) { return false; }

        public override void RefreshData()
        {
            if (_Update > 0) return;
            int focused = Grid != null && Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : -1;
            object focusedRow = GetRow(focused);
            List<object> selected = new List<object>();
            if (Grid != null)
                foreach (DataGridViewRow r in Grid.SelectedRows) selected.Add(GetRow(r.Index));
            List<int> rows = new List<int>();
            if (_List != null)
            {
                FilterCondition[] filter = FilterCondition.Parse(_Filter);
                for (int i = 0; i < _List.Count; i++)
                    if (_FilterCriteria != null ? _FilterCriteria.Fit(_List[i]) : FilterCondition.Match(filter, this, i)) rows.Add(i);
                List<GridColumn> sort = new List<GridColumn>();
                foreach (GridColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) sort.Add(c);
                sort.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
                if (sort.Count > 0)
                {
                    object[][] keys = new object[sort.Count][];
                    for (int k = 0; k < sort.Count; k++)
                    {
                        keys[k] = new object[_List.Count];
                        foreach (int i in rows) keys[k][i] = GetListValue(i, sort[k]);
                    }
                    rows.Sort((a, b) =>
                    {
                        for (int k = 0; k < sort.Count; k++)
                        {
                            int r = CompareValues(sort[k], a, b, keys[k][a], keys[k][b]);
                            if (r != 0) return sort[k].SortOrder == ColumnSortOrder.Descending ? -r : r;
                        }
                        return a.CompareTo(b);
                    });
                }
            }
            _Rows = rows;
            _Handles = new int[_List == null ? 0 : _List.Count];
            for (int i = 0; i < _Handles.Length; i++) _Handles[i] = -1;
            for (int h = 0; h < rows.Count; h++) _Handles[rows[h]] = h;
            if (Grid == null) return;
            _Filling = true;
            try
            {
                for (int i = 0; i < Grid.Columns.Count; i++)
                {
                    GridColumn c = (GridColumn)Grid.Columns[i].Tag;
                    Grid.Columns[i].HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
                int top = Grid.FirstDisplayedScrollingRowIndex;
                if (Grid.RowCount != _Rows.Count) Grid.RowCount = _Rows.Count;
                int newFocus = focusedRow == null ? -1 : GetRowHandle(IndexOfRow(focusedRow));
                if (newFocus < 0 && _Rows.Count > 0) newFocus = Math.Min(Math.Max(focused, 0), _Rows.Count - 1);
                if (newFocus >= 0 && Grid.Columns.Count > 0)
                {
                    Grid.CurrentCell = Grid.Rows[newFocus].Cells[FirstVisibleCell()];
                    Grid.ClearSelection();
                    foreach (object row in selected)
                    {
                        int handle = row == null ? -1 : GetRowHandle(IndexOfRow(row));
                        if (handle >= 0) Grid.Rows[handle].Selected = true;
                    }
                    Grid.Rows[newFocus].Selected = true;
                    if (top >= 0 && top < _Rows.Count && Grid.Rows[newFocus].Displayed) Grid.FirstDisplayedScrollingRowIndex = top;
                }
                Grid.Invalidate();
            }
            finally { _Filling = false; }
            if (Grid.CurrentCell != null) OnFocusedRowChanged();
        }

        private int FirstVisibleCell()
        {
            int first = Grid.FirstDisplayedScrollingColumnIndex;
            return first < 0 ? 0 : first;
        }

        private int IndexOfRow(object aRow)
        {
            for (int i = 0; i < _List.Count; i++) if (Equals(_List[i], aRow)) return i;
            return -1;
        }

        private int CompareValues(GridColumn aColumn, int aListIndex1, int aListIndex2, object v1, object v2)
        {
            if (aColumn.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(v1, v2);
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (aColumn.SortMode == ColumnSortMode.DisplayText)
                return String.Compare(GetDisplayText(aListIndex1, aColumn, v1), GetDisplayText(aListIndex2, aColumn, v2), StringComparison.CurrentCulture);
            if (v1 == null || v1 == DBNull.Value) return v2 == null || v2 == DBNull.Value ? 0 : -1;
            if (v2 == null || v2 == DBNull.Value) return 1;
            if (v1 is string) return String.Compare((string)v1, v2.ToString(), StringComparison.CurrentCulture);
            if (v1 is IComparable && v1.GetType() == v2.GetType()) return ((IComparable)v1).CompareTo(v2);
            return String.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
        }

        internal object GetListValue(int aListIndex, GridColumn aColumn)
        {
            if (_List == null || aListIndex < 0 || aListIndex >= _List.Count || aColumn == null) return null;
            return GetListValue(aListIndex, aColumn.FieldName, aColumn);
        }

        internal object GetListValue(int aListIndex, string aFieldName, GridColumn aColumn)
        {
            object row = _List[aListIndex];
            PropertyDescriptor pd = _Properties == null || String.IsNullOrEmpty(aFieldName) ? null : _Properties.Find(aFieldName, false);
            if (pd != null) return pd.GetValue(row);
            if (aColumn == null) aColumn = Columns[aFieldName];
            // UnboundExpression is never evaluated in this stub. An unbound column gets a value
            // only from CustomUnboundColumnData, where DevExpress would compute the expression
            // itself.
            if (aColumn != null && CustomUnboundColumnData != null)
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(aColumn, row);
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            return null;
        }

        internal string GetDisplayText(int aListIndex, GridColumn aColumn, object aValue)
        {
            string text = aValue == null || aValue is DBNull || aValue is string || aValue is IFormattable ? aColumn.DisplayFormat.GetDisplayText(aValue)
                : TypeDescriptor.GetConverter(aValue).ConvertToString(null, CultureInfo.CurrentCulture, aValue);
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(aColumn, aValue, text, aListIndex, GetRowHandle(aListIndex));
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        internal int ListIndex(int aRowHandle)
        {
            return aRowHandle >= 0 && aRowHandle < _Rows.Count ? _Rows[aRowHandle] : -1;
        }

        public object GetRow(int aRowHandle)
        {
            int index = ListIndex(aRowHandle);
            // Rows of a data source just replaced (or set to null) no longer index the list.
            return index < 0 || _List == null || index >= _List.Count ? null : _List[index];
        }

        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }

        public int GetRowHandle(int aListSourceRowIndex)
        {
            return aListSourceRowIndex >= 0 && aListSourceRowIndex < _Handles.Length ? _Handles[aListSourceRowIndex] : GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int aRowHandle, GridColumn aColumn) { return GetListValue(ListIndex(aRowHandle), aColumn); }

        public object GetRowCellValue(int aRowHandle, string aFieldName)
        {
            int index = ListIndex(aRowHandle);
            return index < 0 ? null : GetListValue(index, aFieldName, null);
        }

        public object GetFocusedValue()
        {
            if (Grid == null || Grid.CurrentCell == null) return null;
            return GetRowCellValue(Grid.CurrentCell.RowIndex, _Shown[Grid.CurrentCell.ColumnIndex]);
        }

        public int[] GetSelectedRows()
        {
            List<int> result = new List<int>();
            if (Grid != null)
                foreach (DataGridViewRow r in Grid.SelectedRows) result.Add(r.Index);
            if (result.Count == 0 && Grid != null && Grid.CurrentCell != null) result.Add(Grid.CurrentCell.RowIndex);
            result.Sort();
            return result.ToArray();
        }

        public void SelectRow(int aRowHandle)
        {
            if (Grid != null && aRowHandle >= 0 && aRowHandle < Grid.RowCount) Grid.Rows[aRowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            if (Grid != null) Grid.ClearSelection();
        }

        public void MakeRowVisible(int aRowHandle) { MakeRowVisible(aRowHandle, false); }

        /// <summary>
        /// aInvalidate is ignored in this stub.
        /// </summary>
        public void MakeRowVisible(int aRowHandle, bool aInvalidate)
        {
            if (Grid == null || aRowHandle < 0 || aRowHandle >= Grid.RowCount) return;
            if (!Grid.Rows[aRowHandle].Displayed) Grid.FirstDisplayedScrollingRowIndex = aRowHandle;
        }

        public void MoveLast() { FocusRow(_Rows.Count - 1, true); }

        private void FocusRow(int aRowHandle, bool aSelect)
        {
            if (Grid == null || aRowHandle < 0 || aRowHandle >= Grid.RowCount || Grid.Columns.Count == 0) return;
            Grid.CurrentCell = Grid.Rows[aRowHandle].Cells[FirstVisibleCell()];
            if (aSelect)
            {
                Grid.ClearSelection();
                Grid.Rows[aRowHandle].Selected = true;
            }
        }

        public void CopyToClipboard()
        {
            StringBuilder sb = new StringBuilder();
            foreach (int handle in GetSelectedRows())
            {
                List<string> cells = new List<string>();
                foreach (GridColumn c in _Shown) cells.Add(GetDisplayText(ListIndex(handle), c, GetRowCellValue(handle, c)));
                sb.AppendLine(String.Join("\t", cells.ToArray()));
            }
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }

        public void BestFitColumns()
        {
            if (Grid == null) return;
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        internal DevExpress.XtraPrinting.ExportTable ToExportTable()
        {
            DevExpress.XtraPrinting.ExportTable table = new DevExpress.XtraPrinting.ExportTable();
            List<GridColumn> shown = VisibleColumns();
            foreach (GridColumn c in shown) table.Headers.Add(c.GetCaption());
            foreach (int index in _Rows)
            {
                object[] values = new object[shown.Count];
                string[] texts = new string[shown.Count];
                for (int i = 0; i < shown.Count; i++)
                {
                    values[i] = GetListValue(index, shown[i]);
                    texts[i] = GetDisplayText(index, shown[i], values[i]);
                }
                table.Values.Add(values);
                table.Texts.Add(texts);
            }
            return table;
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex >= _Shown.Count) return;
            int index = ListIndex(e.RowIndex);
            if (index < 0) return;
            e.Value = GetDisplayText(index, _Shown[e.ColumnIndex], GetListValue(index, _Shown[e.ColumnIndex]));
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            int index = ListIndex(e.RowIndex);
            if (index < 0 || e.ColumnIndex >= _Shown.Count) return;
            GridColumn c = _Shown[e.ColumnIndex];
            object row = _List[index];
            PropertyDescriptor pd = _Properties == null ? null : _Properties.Find(c.FieldName, false);
            object value = e.Value;
            if (pd == null || pd.IsReadOnly) return;
            Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            try
            {
                if (value is string && t != typeof(string))
                    value = TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, (string)value);
            }
            catch (Exception)
            {
                return; // text that does not read as the column's type leaves the value as it was
            }
            pd.SetValue(row, value);
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs());
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex >= _Shown.Count) return;
            // Only BackColor and horizontal alignment of AppearanceCell take effect in this stub.
            // DevExpress also applies the fore color, font and other text options.
            AppearanceObject cell = _Shown[e.ColumnIndex].AppearanceCell;
            if (!cell.BackColor.IsEmpty) e.CellStyle.BackColor = cell.BackColor;
            if (cell.TextOptions.HAlignment == HorzAlignment.Far) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (cell.TextOptions.HAlignment == HorzAlignment.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            OnRowStyle(e.RowIndex, e.CellStyle);
        }

        internal virtual void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) { }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex >= _Shown.Count || !AllowSort(_Shown[e.ColumnIndex])) return;
            GridColumn c = _Shown[e.ColumnIndex];
            // Ctrl-click does not clear a column's sort in this stub, unlike DevExpress. A plain
            // click here always sorts, flipping only between ascending and descending.
            ColumnSortOrder order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginUpdate();
            if ((Control.ModifierKeys & Keys.Shift) == 0)
                foreach (GridColumn other in Columns) if (other != c) other.SortOrder = ColumnSortOrder.None;
            c.SortOrder = order;
            EndUpdate();
        }

        internal virtual bool AllowSort(GridColumn aColumn) { return aColumn.OptionsColumn.AllowSort != DefaultBoolean.False; }

        private void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_Filling) return;
            _Filling = true;
            foreach (DataGridViewColumn dc in Grid.Columns)
                ((GridColumn)dc.Tag).VisibleIndex = dc.DisplayIndex;
            _Filling = false;
        }

        /// <summary>
        /// The file is this stub's own XML, holding only each column's place, width and sort.
        /// DevExpress writes its own serializer format, so neither can read layouts saved by the
        /// other.
        /// </summary>
        internal void SaveLayout(string aFileName, string aVersion)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridLayout");
            root.SetAttribute("Version", aVersion ?? "");
            doc.AppendChild(root);
            foreach (GridColumn c in Columns)
            {
                XmlElement col = doc.CreateElement("Column");
                col.SetAttribute("Name", c.Name ?? "");
                col.SetAttribute("FieldName", c.FieldName ?? "");
                col.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                col.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                col.SetAttribute("SortOrder", c.SortOrder.ToString());
                col.SetAttribute("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(col);
            }
            doc.Save(aFileName);
        }

        internal string ReadLayoutVersion(XmlDocument aDocument)
        {
            return aDocument.DocumentElement.GetAttribute("Version");
        }

        internal void RestoreLayout(XmlDocument aDocument)
        {
            BeginUpdate();
            try
            {
                foreach (XmlElement col in aDocument.DocumentElement.SelectNodes("Column"))
                {
                    GridColumn c = null;
                    foreach (GridColumn candidate in Columns)
                        if ((candidate.Name ?? "") == col.GetAttribute("Name") && candidate.FieldName == col.GetAttribute("FieldName")) c = candidate;
                    if (c == null) continue;
                    c.VisibleIndex = Int32.Parse(col.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture);
                    c.Width = Int32.Parse(col.GetAttribute("Width"), CultureInfo.InvariantCulture);
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), col.GetAttribute("SortOrder"));
                    if (c.SortOrder != ColumnSortOrder.None) c.SortIndex = Int32.Parse(col.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                _Update = 0;
                ColumnsChanged();
            }
        }

        // A filter of the form "[Field] = 'text' AND [Other] >= 3", the form this program writes.
        private class FilterCondition
        {
            string Field, Operator;
            object Value;

            /// <summary>
            /// Text between conditions, OR included, is skipped, so every condition must hold.
            /// DevExpress's criteria language also reads OR, functions and brackets.
            /// </summary>
            internal static FilterCondition[] Parse(string aFilter)
            {
                List<FilterCondition> result = new List<FilterCondition>();
                if (String.IsNullOrEmpty(aFilter)) return result.ToArray();
                int pos = 0;
                while (pos < aFilter.Length)
                {
                    int open = aFilter.IndexOf('[', pos);
                    if (open < 0) break;
                    int close = aFilter.IndexOf(']', open);
                    FilterCondition c = new FilterCondition();
                    c.Field = aFilter.Substring(open + 1, close - open - 1);
                    pos = close + 1;
                    while (pos < aFilter.Length && aFilter[pos] == ' ') pos++;
                    int opStart = pos;
                    while (pos < aFilter.Length && "<>=!".IndexOf(aFilter[pos]) >= 0) pos++;
                    c.Operator = aFilter.Substring(opStart, pos - opStart);
                    while (pos < aFilter.Length && aFilter[pos] == ' ') pos++;
                    if (pos < aFilter.Length && (aFilter[pos] == '\'' || aFilter[pos] == '#'))
                    {
                        char quote = aFilter[pos];
                        StringBuilder sb = new StringBuilder();
                        pos++;
                        while (pos < aFilter.Length)
                        {
                            if (aFilter[pos] == quote)
                            {
                                if (quote == '\'' && pos + 1 < aFilter.Length && aFilter[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; }
                                pos++;
                                break;
                            }
                            sb.Append(aFilter[pos++]);
                        }
                        c.Value = quote == '#' ? (object)DateTime.Parse(sb.ToString(), CultureInfo.InvariantCulture) : sb.ToString();
                    }
                    else
                    {
                        int start = pos;
                        while (pos < aFilter.Length && aFilter[pos] != ' ' && aFilter[pos] != ')') pos++;
                        string word = aFilter.Substring(start, pos - start);
                        bool b;
                        double d;
                        if (Boolean.TryParse(word, out b)) c.Value = b;
                        else if (Double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) c.Value = d;
                        else c.Value = word;
                    }
                    result.Add(c);
                }
                return result.ToArray();
            }

            internal static bool Match(FilterCondition[] aConditions, ColumnView aView, int aListIndex)
            {
                foreach (FilterCondition c in aConditions)
                {
                    object v = aView.GetListValue(aListIndex, c.Field, null);
                    int r;
                    if (v == null || c.Value == null) r = v == c.Value ? 0 : (v == null ? -1 : 1);
                    else if (c.Value is string) r = String.Compare(v.ToString(), (string)c.Value, StringComparison.CurrentCultureIgnoreCase);
                    else if (c.Value is bool) r = Convert.ToBoolean(v) == (bool)c.Value ? 0 : 1;
                    else if (c.Value is DateTime) r = Convert.ToDateTime(v).CompareTo(c.Value);
                    else r = Convert.ToDouble(v, CultureInfo.InvariantCulture).CompareTo(c.Value);
                    bool ok;
                    switch (c.Operator)
                    {
                        case "<>": case "!=": ok = r != 0; break;
                        case ">": ok = r > 0; break;
                        case ">=": ok = r >= 0; break;
                        case "<": ok = r < 0; break;
                        case "<=": ok = r <= 0; break;
                        default: ok = r == 0; break;
                    }
                    if (!ok) return false;
                }
                return true;
            }
        }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn aColumn, object aValue, string aDisplayText, int aListSourceRowIndex, int aRowHandle)
        {
            Column = aColumn;
            Value = aValue;
            DisplayText = aDisplayText;
            ListSourceRowIndex = aListSourceRowIndex;
            RowHandle = aRowHandle;
        }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; private set; }
        public int RowHandle { get; private set; }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn aColumn, object aRow)
        {
            Column = aColumn;
            Row = aRow;
        }
        public GridColumn Column { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// This stub passes only the two values. DevExpress also gives the column and both list source
    /// row indexes.
    /// </summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(object aValue1, object aValue2)
        {
            Value1 = aValue1;
            Value2 = aValue2;
        }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// This stub carries nothing. DevExpress passes the row handle, the column and the new value.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int aFocusedRowHandle)
        {
            FocusedRowHandle = aFocusedRowHandle;
        }
        public int FocusedRowHandle { get; private set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(DevExpress.Utils.Drawing.GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, GridColumn aColumn)
        {
            Cache = aCache;
            Bounds = aBounds;
            Appearance = aAppearance;
            RowHandle = aRowHandle;
            Column = aColumn;
        }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public bool Handled { get; set; }
    }
}
