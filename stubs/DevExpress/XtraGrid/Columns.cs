// Stand-in for DevExpress (XtraGrid columns): written from this program's calls; a column of the DataGridView stand-in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowShowHide = true;
            ShowInCustomizationForm = true;
            AllowMove = true;
            AllowEdit = true;
            ShowCaption = true;
        }
        public bool FixedWidth { get; set; }
        public bool AllowShowHide { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; }
    }

    public class OptionsColumnFilter
    {
        public OptionsColumnFilter() { AllowFilter = true; }
        public bool AllowFilter { get; set; }
    }

    public class GridColumn : Component
    {
        private bool _Visible;
        private int _VisibleIndex = -1;
        private int _Width = 75;
        private string _Caption;
        private ColumnSortOrder _SortOrder;
        private int _SortIndex = -1;

        public GridColumn()
        {
            FieldName = "";
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
        }

        internal ColumnView View;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string CustomizationCaption { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public FixedStyle Fixed { get; set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        internal int Index { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public string Caption
        {
            get { return _Caption ?? ""; }
            set { _Caption = value; Changed(); }
        }

        public string GetCaption()
        {
            return String.IsNullOrEmpty(_Caption) ? FieldName : _Caption;
        }

        public int Width
        {
            get { return _Width; }
            set { _Width = value; Changed(); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                if (value && _VisibleIndex < 0)
                    _VisibleIndex = View == null ? 0 : View.VisibleColumnCount();
                if (!value) _VisibleIndex = -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set
            {
                _VisibleIndex = value;
                _Visible = value >= 0;
                Changed();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return _SortOrder; }
            set
            {
                _SortOrder = value;
                if (value == ColumnSortOrder.None) _SortIndex = -1;
                else if (_SortIndex < 0) _SortIndex = View == null ? 0 : View.SortedColumnCount() - 1;
                if (View != null) View.RefreshData();
            }
        }

        public int SortIndex
        {
            get { return _SortIndex; }
            set
            {
                _SortIndex = value;
                if (value < 0) _SortOrder = ColumnSortOrder.None;
                else if (_SortOrder == ColumnSortOrder.None) _SortOrder = ColumnSortOrder.Ascending;
                if (View != null) View.RefreshData();
            }
        }

        private void Changed()
        {
            if (View != null) View.ColumnsChanged();
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> _List = new List<GridColumn>();
        private readonly ColumnView _View;

        internal GridColumnCollection(ColumnView aView) { _View = aView; }

        public int Count { get { return _List.Count; } }
        public GridColumn this[int aIndex] { get { return _List[aIndex]; } }

        public GridColumn this[string aFieldName]
        {
            get
            {
                foreach (GridColumn c in _List)
                    if (c.FieldName == aFieldName) return c;
                foreach (GridColumn c in _List)
                    if (c.Name == aFieldName) return c;
                return null;
            }
        }

        public GridColumn Add()
        {
            GridColumn c = new GridColumn();
            Add(c);
            return c;
        }

        public void Add(GridColumn aColumn)
        {
            aColumn.View = _View;
            _List.Add(aColumn);
            _View.ColumnsChanged();
        }

        public void AddRange(GridColumn[] aColumns)
        {
            foreach (GridColumn c in aColumns)
            {
                c.View = _View;
                _List.Add(c);
            }
            _View.ColumnsChanged();
        }

        public void Clear()
        {
            foreach (GridColumn c in _List) c.View = null;
            _List.Clear();
            _View.ColumnsChanged();
        }

        internal int IndexOf(GridColumn aColumn) { return _List.IndexOf(aColumn); }
        public IEnumerator<GridColumn> GetEnumerator() { return _List.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _List.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn aColumn, ColumnSortOrder aSortOrder)
        {
            Column = aColumn;
            SortOrder = aSortOrder;
        }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection
    {
        private readonly ColumnView _View;
        internal GridColumnSortInfoCollection(ColumnView aView) { _View = aView; }

        public int Count { get { return _View.SortedColumnCount(); } }

        public void AddRange(GridColumnSortInfo[] aInfos)
        {
            int index = Count;
            foreach (GridColumnSortInfo info in aInfos)
            {
                info.Column.SortOrder = info.SortOrder;
                info.Column.SortIndex = index++;
            }
        }
    }
}
