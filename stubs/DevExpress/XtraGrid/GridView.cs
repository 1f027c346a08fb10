// Stand-in for DevExpress (XtraGrid grid view): written from this program's calls; hands on to a Windows Forms DataGridView.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior() { Editable = true; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView() { ColumnAutoWidth = true; ShowGroupPanel = true; }
        public bool ColumnAutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        /// <summary>
        /// Both start false in this stub. DevExpress starts both at true.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// AllowGroup, AllowFilter and AllowQuickHideColumns start false in this stub. DevExpress
        /// starts them at true.
        /// </summary>
        public GridOptionsCustomization() { AllowColumnMoving = true; AllowSort = true; AllowRowSizing = false; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowRowSizing { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// All three start false in this stub. DevExpress has these menus on by default.
        /// </summary>
        public bool EnableGroupPanelMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableColumnMenu { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; }
        public bool ShowDetailTabs { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowFilter { get; set; }
    }

    public class OptionsLayoutGrid
    {
        public string LayoutVersion { get; set; }
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            HideSelectionRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
        }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int aRowHandle, AppearanceObject aAppearance)
        {
            RowHandle = aRowHandle;
            Appearance = aAppearance;
        }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int aRowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = aRowHandle;
        }
        public int RowHandle { get; private set; }
    }

    /// <summary>
    /// This stub carries no RowHandle or Column. DevExpress passes both for the clicked cell.
    /// </summary>
    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }
    }

    public class GridView : ColumnView, DevExpress.Utils.Serializing.ISupportXtraSerializer
    {
        public GridView()
        {
            OptionsBehavior = new GridOptionsBehavior();
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsDetail = new GridOptionsDetail();
            OptionsFilter = new GridOptionsFilter();
            OptionsLayout = new OptionsLayoutGrid();
            Appearance = new GridViewAppearances();
        }

        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public OptionsLayoutGrid OptionsLayout { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; }

        public event RowStyleEventHandler RowStyle;
        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event LayoutAllowEventHandler BeforeLoadLayout;

        internal override void ApplyOptions()
        {
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            Grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            Grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            // A grid with a frozen (fixed) column cannot fill its width.
            bool frozen = false;
            foreach (DataGridViewColumn dc in Grid.Columns) frozen |= dc.Frozen;
            Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && !frozen ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (ColumnPanelRowHeight > 0)
            {
                Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                Grid.ColumnHeadersHeight = ColumnPanelRowHeight;
            }
            Grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        internal override bool IsEditable(GridColumn aColumn)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && aColumn.OptionsColumn.AllowEdit && !aColumn.OptionsColumn.ReadOnly;
        }

        internal override bool AllowSort(GridColumn aColumn)
        {
            return OptionsCustomization.AllowSort && base.AllowSort(aColumn);
        }

        /// <summary>
        /// Only ForeColor and BackColor of the handler's appearance reach the row. DevExpress also
        /// applies its font and other settings.
        /// </summary>
        internal override void OnRowStyle(int aRowHandle, DataGridViewCellStyle aStyle)
        {
            if (RowStyle == null) return;
            AppearanceObject appearance = new AppearanceObject();
            RowStyle(this, new RowStyleEventArgs(aRowHandle, appearance));
            if (!appearance.ForeColor.IsEmpty) aStyle.ForeColor = aStyle.SelectionForeColor = appearance.ForeColor;
            if (!appearance.BackColor.IsEmpty) aStyle.BackColor = appearance.BackColor;
        }

        internal override void OnRowClick(int aRowHandle, int aColumnIndex, MouseEventArgs e, int aClicks)
        {
            Point p = GridControl.PointToClient(Control.MousePosition);
            MouseEventArgs args = new MouseEventArgs(e.Button, aClicks, p.X, p.Y, 0);
            if (RowClick != null) RowClick(this, new RowClickEventArgs(args, aRowHandle));
            if (RowCellClick != null && aColumnIndex >= 0)
                RowCellClick(this, new RowCellClickEventArgs(args));
        }

        internal override void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
            bool handled = false;
            if (CustomDrawCell != null)
            {
                AppearanceObject appearance = new AppearanceObject();
                appearance.ForeColor = e.CellStyle.ForeColor;
                appearance.BackColor = e.CellStyle.BackColor;
                appearance.Font = e.CellStyle.Font;
                Rectangle bounds = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                // These args carry no cell value or display text. DevExpress passes both to
                // CustomDrawCell.
                RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics), bounds, appearance, e.RowIndex, (GridColumn)Grid.Columns[e.ColumnIndex].Tag);
                CustomDrawCell(this, args);
                handled = args.Handled;
            }
            if (!handled)
            {
                if (Grid[e.ColumnIndex, e.RowIndex] is DataGridViewTextBoxCell) DrawText(e);
                else e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
            }
            e.Handled = true;
        }

        // The cell's text as it stands: Mono's own painting takes "&" for a mnemonic prefix.
        private static void DrawText(DataGridViewCellPaintingEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                | (e.CellStyle.WrapMode == DataGridViewTriState.True ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
            string alignment = e.CellStyle.Alignment.ToString();
            if (alignment.EndsWith("Right")) flags |= TextFormatFlags.Right;
            else if (alignment.EndsWith("Center")) flags |= TextFormatFlags.HorizontalCenter;
            Padding padding = e.CellStyle.Padding;
            Rectangle bounds = new Rectangle(e.CellBounds.X + 2 + padding.Left, e.CellBounds.Y + 1 + padding.Top, e.CellBounds.Width - 4 - padding.Horizontal, e.CellBounds.Height - 2 - padding.Vertical);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, bounds, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        /// <summary>
        /// Only HitTest is set, and never to Row. DevExpress's GridHitInfo also gives the row
        /// handle and the column under the point.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point aPoint)
        {
            GridHitInfo info = new GridHitInfo();
            if (Grid == null) return info;
            DataGridView.HitTestInfo hit = Grid.HitTest(aPoint.X, aPoint.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                default: info.HitTest = GridHitTest.None; break;
            }
            return info;
        }

        public void SaveLayoutToXml(string xmlFile) { SaveLayout(xmlFile, OptionsLayout.LayoutVersion); }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            LayoutAllowEventArgs e = new LayoutAllowEventArgs(ReadLayoutVersion(doc));
            if (BeforeLoadLayout != null) BeforeLoadLayout(this, e);
            if (e.Allow) RestoreLayout(doc);
        }

        public void ExportToXlsx(string aFileName, XlsxExportOptions aOptions) { ToExportTable().WriteXls(aFileName, true, aOptions.TextExportMode, aOptions.ShowGridLines); }
        public void ExportToXls(string aFileName, XlsExportOptions aOptions) { ToExportTable().WriteXls(aFileName, false, aOptions.TextExportMode, aOptions.ShowGridLines); }
        public void ExportToHtml(string aFileName, HtmlExportOptions aOptions) { ToExportTable().WriteHtml(aFileName, aOptions.Title); }
        public void ExportToRtf(string aFileName) { ToExportTable().WriteRtf(aFileName); }
        public void ExportToText(string aFileName, TextExportOptions aOptions) { ToExportTable().WriteText(aFileName, aOptions); }
        public void ExportToPdf(string aFileName) { ToExportTable().WritePdf(aFileName); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, RowIndicator, RowCell, Row }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
    }
}
