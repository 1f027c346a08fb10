/*
 * Builds a printable report with a page header (logo, today's date and a rule), an optional chart
 * section and an optional table of intervals with lower bound, upper bound and rate. The
 * constructor lays out the bands and hides both content sections. DisplayChart fills and shows the
 * chart band from a metafile stream. DisplayData sets the column headings from the container's
 * units and labels, binds the three value cells to the row array by property name, and shows the
 * table. Callers may call either or both before the document is generated.
 */
namespace BriteNo.EvaluationNew {
    using System;using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraReports;
using System.IO;
using System.Drawing.Imaging;
    
    public class ReportVOFChart : DevExpress.XtraReports.UI.XtraReport {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRPictureBox xrPictureBoxChart;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRPictureBox xrPictureBoxLogo;
        private XRLabel xrLabelToday;
        private DetailBand DetailTable;
        private ReportHeaderBand ReportHeader2;
        private XRLine xrLine3;
        /// <summary>
        /// Chart band; hidden by the constructor and made visible only by DisplayChart.
        /// </summary>
        public DetailBand DetailChart;
        public XRLabel xrLabel5;
        /// <summary>
        /// Nested report holding the interval table; DisplayData sets its DataSource to the rows
        /// array.
        /// </summary>
        public DetailReportBand DetailReportTable;
        private GroupHeaderBand GroupHeader;
        private XRTable xrTableTableValues;
        private XRTableRow xrTableRowValues;
        private XRTableCell xrTableCellLowerBound;
        private XRTableCell xrTableCellUpperBound;
        private XRTable xrTableTableHeader;
        private XRTableRow xrTableRowTableHeader;
        private XRTableCell xrTableCellHeaderLowerBound;
        private XRTableCell xrTableCellHeaderUpperBound;
        private XRTableCell xrTableCellHeaderValue;
        private XRTableCell xrTableCellValue;
        private XRLine xrLine4;
        private PageHeaderBand PageHeader;

        public ReportVOFChart() {
            InitializeComponent();

            // The embedded logo is set first so the report keeps a logo when loading the bitmap
            // from the application directory throws, because the empty catch swallows that
            // failure.
            this.xrPictureBoxLogo.Image = BriteNo.Properties.Resources.Logo;
            try {
                this.xrPictureBoxLogo.Image = Image.FromFile(Path.Combine(SelmeVia.ApplicationInfo.ApplicationDirectory, @"cdlwin_print.bmp"));
            } catch {
            }
            this.xrLabelToday.Text = DateTime.Today.ToShortDateString();
            // Both content sections start hidden, so a report on which neither Display method is
            // called prints only the header and margins.
            this.DetailChart.Visible = false;
            this.DetailReportTable.Visible = false;
        }
        public void DisplayChart(Stream chartImageStream) {
            // The stream is read as a metafile; the picture box stretches it to the band's size.
            this.xrPictureBoxChart.Image = new Metafile(chartImageStream);
            this.DetailChart.Visible = true;
        }
        public void DisplayData(VOFContainer vofcontainer, Histogram.IntervalRate[] rows) {
            // Headings are a resource label followed by the unit in parentheses, for example a
            // unit of mm gives the lower bound label plus " (mm)".
            this.xrTableCellHeaderLowerBound.Text = BriteNo.Properties.Resources.LowerBound + " (" + vofcontainer.Evaluation.DisplayUnit + ")";
            this.xrTableCellHeaderUpperBound.Text = BriteNo.Properties.Resources.UpperBound + " (" + vofcontainer.Evaluation.DisplayUnit + ")";
            if (vofcontainer.ChartSettings.AutomaticYAxisLabel) {
                this.xrTableCellHeaderValue.Text = BriteNo.Properties.Resources.Rate;
            } else {
                this.xrTableCellHeaderValue.Text = vofcontainer.ChartSettings.YAxisLabel;
            }
            // The consumption unit is appended whichever heading text was chosen above.
            this.xrTableCellHeaderValue.Text += " (" + vofcontainer.ConsumptionUnit + ")";
            // The format pattern is built from ValueDisplayFormat, so a format of 0.00 yields
            // "{0:0.00}" and a bound of 1.5 prints as 1.50.
            this.xrTableCellLowerBound.DataBindings.Add(new XRBinding("Text", rows, "LowerBound", "{0:" + vofcontainer.Evaluation.ValueDisplayFormat + "}")); 
            this.xrTableCellUpperBound.DataBindings.Add(new XRBinding("Text", rows, "UpperBound", "{0:" + vofcontainer.Evaluation.ValueDisplayFormat + "}"));
            // Rate uses up to four decimals with no trailing zeros, so 0.5 prints as 0.5 and 2 as
            // 2.
            this.xrTableCellValue.DataBindings.Add(new XRBinding("Text", rows, "Rate", "{0:0.####}"));
            // The detail band repeats once per array element, and the binding names LowerBound,
            // UpperBound and Rate must match the element's properties.
            this.DetailReportTable.DataSource = rows;
            this.DetailReportTable.Visible = true;
        }
              
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportVOFChart));
            this.DetailChart = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPictureBoxChart = new DevExpress.XtraReports.UI.XRPictureBox();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabelToday = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBoxLogo = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailReportTable = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailTable = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTableTableValues = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowValues = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellLowerBound = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellUpperBound = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportHeader2 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTableTableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowTableHeader = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellHeaderLowerBound = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderUpperBound = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellHeaderValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTableValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTableHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailChart
            // 
            this.DetailChart.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBoxChart});
            resources.ApplyResources(this.DetailChart, "DetailChart");
            this.DetailChart.Name = "DetailChart";
            this.DetailChart.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // xrPictureBoxChart
            // 
            resources.ApplyResources(this.xrPictureBoxChart, "xrPictureBoxChart");
            this.xrPictureBoxChart.Name = "xrPictureBoxChart";
            this.xrPictureBoxChart.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // TopMargin
            // 
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.StylePriority.UseTextAlignment = false;
            // 
            // xrLine4
            // 
            this.xrLine4.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrLine4, "xrLine4");
            this.xrLine4.LineWidth = 4;
            this.xrLine4.Name = "xrLine4";
            // 
            // xrLabelToday
            // 
            resources.ApplyResources(this.xrLabelToday, "xrLabelToday");
            this.xrLabelToday.Name = "xrLabelToday";
            this.xrLabelToday.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelToday.StylePriority.UseFont = false;
            this.xrLabelToday.StylePriority.UseTextAlignment = false;
            // 
            // xrPictureBoxLogo
            // 
            resources.ApplyResources(this.xrPictureBoxLogo, "xrPictureBoxLogo");
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrLabel1
            // 
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2});
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // xrLabel2
            // 
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.StylePriority.UseFont = false;
            // 
            // DetailReportTable
            // 
            this.DetailReportTable.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailTable,
            this.ReportHeader2,
            this.GroupHeader});
            resources.ApplyResources(this.DetailReportTable, "DetailReportTable");
            this.DetailReportTable.Level = 0;
            this.DetailReportTable.Name = "DetailReportTable";
            // 
            // DetailTable
            // 
            this.DetailTable.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableTableValues});
            resources.ApplyResources(this.DetailTable, "DetailTable");
            this.DetailTable.Name = "DetailTable";
            // 
            // xrTableTableValues
            // 
            resources.ApplyResources(this.xrTableTableValues, "xrTableTableValues");
            this.xrTableTableValues.Name = "xrTableTableValues";
            this.xrTableTableValues.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowValues});
            // 
            // xrTableRowValues
            // 
            this.xrTableRowValues.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellLowerBound,
            this.xrTableCellUpperBound,
            this.xrTableCellValue});
            resources.ApplyResources(this.xrTableRowValues, "xrTableRowValues");
            this.xrTableRowValues.Name = "xrTableRowValues";
            this.xrTableRowValues.Weight = 0.30480040314054527D;
            // 
            // xrTableCellLowerBound
            // 
            resources.ApplyResources(this.xrTableCellLowerBound, "xrTableCellLowerBound");
            this.xrTableCellLowerBound.Name = "xrTableCellLowerBound";
            this.xrTableCellLowerBound.Weight = 1.0965553801422825D;
            // 
            // xrTableCellUpperBound
            // 
            resources.ApplyResources(this.xrTableCellUpperBound, "xrTableCellUpperBound");
            this.xrTableCellUpperBound.Name = "xrTableCellUpperBound";
            this.xrTableCellUpperBound.Weight = 1.0965554124133219D;
            // 
            // xrTableCellValue
            // 
            resources.ApplyResources(this.xrTableCellValue, "xrTableCellValue");
            this.xrTableCellValue.Name = "xrTableCellValue";
            this.xrTableCellValue.Weight = 0.7916411288967742D;
            // 
            // ReportHeader2
            // 
            this.ReportHeader2.BorderWidth = 2;
            this.ReportHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel5,
            this.xrLine3});
            resources.ApplyResources(this.ReportHeader2, "ReportHeader2");
            this.ReportHeader2.Name = "ReportHeader2";
            this.ReportHeader2.StylePriority.UseBorderWidth = false;
            // 
            // xrLabel5
            // 
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.StylePriority.UseFont = false;
            // 
            // xrLine3
            // 
            resources.ApplyResources(this.xrLine3, "xrLine3");
            this.xrLine3.LineWidth = 4;
            this.xrLine3.Name = "xrLine3";
            // 
            // GroupHeader
            // 
            this.GroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTableTableHeader});
            resources.ApplyResources(this.GroupHeader, "GroupHeader");
            this.GroupHeader.Name = "GroupHeader";
            this.GroupHeader.RepeatEveryPage = true;
            // 
            // xrTableTableHeader
            // 
            this.xrTableTableHeader.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrTableTableHeader, "xrTableTableHeader");
            this.xrTableTableHeader.Name = "xrTableTableHeader";
            this.xrTableTableHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowTableHeader});
            // 
            // xrTableRowTableHeader
            // 
            this.xrTableRowTableHeader.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrTableRowTableHeader.BorderWidth = 1;
            this.xrTableRowTableHeader.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellHeaderLowerBound,
            this.xrTableCellHeaderUpperBound,
            this.xrTableCellHeaderValue});
            resources.ApplyResources(this.xrTableRowTableHeader, "xrTableRowTableHeader");
            this.xrTableRowTableHeader.Name = "xrTableRowTableHeader";
            this.xrTableRowTableHeader.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader.StylePriority.UseBorderWidth = false;
            this.xrTableRowTableHeader.Weight = 0.82163640871321242D;
            // 
            // xrTableCellHeaderLowerBound
            // 
            this.xrTableCellHeaderLowerBound.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderLowerBound, "xrTableCellHeaderLowerBound");
            this.xrTableCellHeaderLowerBound.Name = "xrTableCellHeaderLowerBound";
            this.xrTableCellHeaderLowerBound.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 10);
            this.xrTableCellHeaderLowerBound.Weight = 1.0965553877353378D;
            // 
            // xrTableCellHeaderUpperBound
            // 
            this.xrTableCellHeaderUpperBound.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrTableCellHeaderUpperBound.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderUpperBound, "xrTableCellHeaderUpperBound");
            this.xrTableCellHeaderUpperBound.Name = "xrTableCellHeaderUpperBound";
            this.xrTableCellHeaderUpperBound.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 10);
            this.xrTableCellHeaderUpperBound.Weight = 1.0965553707263953D;
            // 
            // xrTableCellHeaderValue
            // 
            this.xrTableCellHeaderValue.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderValue, "xrTableCellHeaderValue");
            this.xrTableCellHeaderValue.Name = "xrTableCellHeaderValue";
            this.xrTableCellHeaderValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 10);
            this.xrTableCellHeaderValue.Weight = 0.7799709482929004D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrPictureBoxLogo,
            this.xrLabelToday,
            this.xrLine4});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            // 
            // ReportVOFChart
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailChart,
            this.TopMargin,
            this.BottomMargin,
            this.DetailReportTable,
            this.PageHeader});
            resources.ApplyResources(this, "$this");
            this.Margins = new System.Drawing.Printing.Margins(94, 99, 10, 89);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTableValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableTableHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
