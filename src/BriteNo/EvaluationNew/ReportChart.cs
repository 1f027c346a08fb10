/*
 * Builds a printable A4 report that has a page header and up to five optional sections: a chart
 * image, a legend, statistics, and three value tables. The constructor hides every section. Each
 * Display method binds its data to cells and then makes its section visible, so a section prints
 * only if its method was called. DisplayData spreads the measurement columns over the three table
 * sections, four value columns each, beside a shared timestamp column. A table section gets the
 * rows as its data source only when at least one column was placed in it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using BriteNo.Properties;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using SelmeVia;

namespace BriteNo.EvaluationNew {
    /// <summary>
    /// The layout comes from InitializeComponent and the resource file. The data arrives at run
    /// time through DisplayChart, DisplayLegend, DisplayStatistics and DisplayData, which can be
    /// called in any order.
    /// </summary>
    public class ReportChart : XtraReport {
        private IContainer components;

        /// <summary>
        /// These section bands are public, so code outside the class can change them. The
        /// constructor starts them hidden.
        /// </summary>
        public DetailReportBand DetailReportStatistics;

        private DetailBand DetailTable;

        private ReportHeaderBand ReportHeader2;

        private XRLine xrLine3;

        public DetailBand DetailChart;

        public DetailReportBand DetailReportLegend;

        public XRLabel xrLabel5;

        /// <summary>
        /// The Level values set in InitializeComponent print the sections in this order: legend 0,
        /// statistics 1, then this table 2, DetailReportTable1 3 and DetailReportTable2 4.
        /// </summary>
        public DetailReportBand DetailReportTable;

        private ReportFooterBand ReportFooter;

        private ReportFooterBand ReportFooter1;

        private GroupHeaderBand GroupHeader;

        private XRTable xrTableTableValues;

        private XRTableRow xrTableRowValues;

        private XRTableCell xrTableCellValueTimeStamp00;

        private XRTableCell xrTableCellValue00;

        private XRTableCell xrTableCellValue20;

        private XRTable xrTableTableHeader;

        private XRTableRow xrTableRowTableHeader;

        private XRTableCell xrTableCellHeaderTimeStamp00;

        private XRTableCell xrTableCellHeader00;

        private XRTableCell xrTableCellHeader10;

        private XRTableCell xrTableCellHeader20;

        private XRTableCell xrTableCellValue10;

        private XRTableCell xrTableCellValue30;

        private XRTableCell xrTableCellHeader30;

        private XRLine xrLine4;

        private XRTableRow xrTableRowTableHeader_1;

        private XRTableCell xrTableCellHeaderTimeStamp00_1;

        private XRTableCell xrTableCellHeader00_1;

        private XRTableCell xrTableCellHeader10_1;

        private XRTableCell xrTableCellHeader20_1;

        private XRTableCell xrTableCellHeader30_1;

        private XRTableRow xrTableRow5;

        private XRTableCell xrTableCell9;

        private XRTableCell xrTableLegendCellComment;

        private XRTableCell xrTableStatisticsCellMinimumUnit;

        private XRTableCell xrTableStatisticsCellMaximumUnit;

        private DetailReportBand DetailReportTable1;

        private DetailBand DetailTable1;

        private XRTable xrTable1;

        private XRTableRow xrTableRowValues1;

        private XRTableCell xrTableCellValueTimeStamp01;

        private XRTableCell xrTableCellValue01;

        private XRTableCell xrTableCellValue11;

        private XRTableCell xrTableCellValue21;

        private XRTableCell xrTableCellValue31;

        private GroupHeaderBand GroupHeader1;

        private XRTable xrTableHeader1;

        private XRTableRow xrTableRowTableHeader1;

        private XRTableCell xrTableCellHeaderTimeStamp01;

        private XRTableCell xrTableCellHeader01;

        private XRTableCell xrTableCellHeader11;

        private XRTableCell xrTableCellHeader21;

        private XRTableCell xrTableCellHeader31;

        private XRTableRow xrTableRowTableHeader1_1;

        private XRTableCell xrTableCellHeaderTimeStamp01_1;

        private XRTableCell xrTableCellHeader01_1;

        private XRTableCell xrTableCellHeader11_1;

        private XRTableCell xrTableCellHeader21_1;

        private XRTableCell xrTableCellHeader31_1;

        private DetailReportBand DetailReportTable2;

        private DetailBand DetailTable2;

        private XRTable xrTable2;

        private XRTableRow xrTableRowValues2;

        private XRTableCell xrTableCellValueTimeStamp02;

        private XRTableCell xrTableCellValue02;

        private XRTableCell xrTableCellValue12;

        private XRTableCell xrTableCellValue22;

        private XRTableCell xrTableCellValue32;

        private GroupHeaderBand GroupHeader2;

        private XRTable xrTableHeader2;

        private XRTableRow xrTableRowTableHeader2;

        private XRTableCell xrTableCellHeaderTimeStamp02;

        private XRTableCell xrTableCellHeader02;

        private XRTableCell xrTableCellHeader12;

        private XRTableCell xrTableCellHeader22;

        private XRTableCell xrTableCellHeader32;

        private XRTableRow xrTableRowTableHeader2_1;

        private XRTableCell xrTableCellHeaderTimeStamp02_1;

        private XRTableCell xrTableCellHeader02_1;

        private XRTableCell xrTableCellHeader12_1;

        private XRTableCell xrTableCellHeader22_1;

        private XRTableCell xrTableCellHeader32_1;
        private XRLine xrLine2;
        private XRLabel xrLabel3;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRPictureBox xrPictureBoxChart;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private DetailBand DetailLegend;
        private XRTable xrTableLegend;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableLegendCellArea;
        private XRTableCell xrTableLegendCellSite;
        private XRTableCell xrTableLegendCellLogger;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableLegendCellName;
        private XRTableCell xrTableLegendCellChannel;
        private XRLine xrLineSeries;
        private XRPictureBox xrPictureBoxLogo;
        private XRLabel xrLabelToday;
        private XRTableCell xrTableLegendCellSeries;
        private XRTableCell xrTableCell2;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrLabel4;
        private XRLine xrLine1;
        private DetailBand DetailStatistic;
        private XRTable xrTableStatistics;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableStatisticsCellMinimumLabel;
        private XRTableCell xrTableStatisticsCellMinimumValue;
        private XRTableCell xrTableStatisticsCellAverageLabel;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableStatisticsCellMaximumLabel;
        private XRTableCell xrTableStatisticsCellMaximumValue;
        private XRTableCell xrTableStatisticsCellConsumptionLabel;
        private XRLabel xrLabelSeries;
        private ReportHeaderBand ReportHeader1;
        private XRTableCell xrTableStatisticsCellMinimumTime;
        private XRTableCell xrTableStatisticsCellAverageValue;
        private XRTableCell xrTableStatisticsCellAverageUnit;
        private XRTableCell xrTableStatisticsCellMaximumTime;
        private XRTableCell xrTableStatisticsCellConsumptionValue;
        private XRTableCell xrTableStatisticsCellConsumptionUnit;

        public ReportChart() {
            this.InitializeComponent();

            // The built-in logo is set first, so a logo is still there when the file below cannot
            // be loaded.
            this.xrPictureBoxLogo.Image = Resources.Logo;

            try {
                // A bitmap in the application directory replaces the built-in logo when present.
                // The empty catch swallows any failure, such as a missing or unreadable file, and
                // keeps the resource logo.
                this.xrPictureBoxLogo.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(ApplicationInfo.ApplicationDirectory, "cdlwin_print.bmp"));
            }
            catch {
                ;
            }

            // This is the date the report object was created, formatted with the current culture's
            // short date pattern. It is not the date of printing.
            this.xrLabelToday.Text = System.DateTime.Today.ToShortDateString();

            // Every section stays hidden until its Display method runs. A report with no Display
            // calls prints only the page header and margins.
            this.DetailChart.Visible = false;
            this.DetailReportLegend.Visible = false;
            this.DetailReportStatistics.Visible = false;
            this.DetailReportTable.Visible = false;
            this.DetailReportTable1.Visible = false;
            this.DetailReportTable2.Visible = false;
        }

        public void DisplayChart(Stream chartImageStream) {
            // The stream is read as a Windows metafile, which the picture box zooms to fit while
            // keeping its proportions. If the constructor throws, the next line never runs and the
            // chart band stays hidden.
            this.xrPictureBoxChart.Image = new Metafile(chartImageStream);

            DetailChart.Visible = true;
        }

        /// <summary>
        /// Groups one column slot of a value table: the cells in both header rows, the value cell
        /// in the detail row, and the section band that must be shown once the slot is used.
        /// </summary>
        internal class DisplayValueCells {
            internal XRTableCell HeaderLine1;

            internal XRTableCell HeaderLine2;

            internal XRTableCell Value;

            internal DetailReportBand ReportBand;

            internal DisplayValueCells(XRTableCell headerLine1, XRTableCell headerLine2, XRTableCell value, DetailReportBand reportBand) {
                this.HeaderLine1 = headerLine1;
                this.HeaderLine2 = headerLine2;
                this.Value = value;
                this.ReportBand = reportBand;
            }
        }

        public void DisplayLegend(Evaluation[] evaluations) {
            // The evaluations array drives the legend band, so one legend detail prints per
            // evaluation. The bindings below resolve their property paths against each element in
            // turn.
            this.DetailReportLegend.DataSource = evaluations;

            this.xrTableLegendCellSeries.DataBindings.Add(new XRBinding("Text", evaluations, "ChartName"));

            this.xrTableLegendCellName.DataBindings.Add(new XRBinding("Text", evaluations, "NameWithUnit"));

            // Nested paths walk from each evaluation through DefaultChannel and its Logger to
            // reach area, site, logger and channel names.
            this.xrTableLegendCellArea.DataBindings.Add(new XRBinding("Text", evaluations, "DefaultChannel.Logger.Area"));
            this.xrTableLegendCellSite.DataBindings.Add(new XRBinding("Text", evaluations, "DefaultChannel.Logger.Site"));
            this.xrTableLegendCellLogger.DataBindings.Add(new XRBinding("Text", evaluations, "DefaultChannel.Logger.LoggerName"));
            this.xrTableLegendCellChannel.DataBindings.Add(new XRBinding("Text", evaluations, "DefaultChannel.ChannelName"));

            this.xrTableLegendCellComment.DataBindings.Add(new XRBinding("Text", evaluations, "DefaultChannel.FullChannelComment"));

            // The sample line takes its colour, thickness and line style from each evaluation's
            // CurveSettings, so the legend entry is drawn in that evaluation's curve style.
            this.xrLineSeries.DataBindings.Add(new XRBinding("ForeColor", evaluations, "CurveSettings.Color"));
            this.xrLineSeries.DataBindings.Add(new XRBinding("LineWidth", evaluations, "CurveSettings.ThicknessForReport"));
            this.xrLineSeries.DataBindings.Add(new XRBinding("LineStyle", evaluations, "CurveSettings.Style"));

            this.DetailReportLegend.Visible = true;
        }

        public void DisplayStatistics(Statistics[] statistics) {
            // One statistics detail prints per array element, with a caption label and a two-row
            // table.
            this.DetailReportStatistics.DataSource = statistics;

            this.xrLabelSeries.DataBindings.Add(new XRBinding("Text", statistics, "SeriesName"));

            this.xrTableStatisticsCellMinimumValue.DataBindings.Add(new XRBinding("Text", statistics, "Minimum"));
            // The same Unit property feeds the minimum, average and maximum unit cells.
            // Consumption is bound to its own ConsumptionUnit in the second row.
            this.xrTableStatisticsCellMinimumUnit.DataBindings.Add(new XRBinding("Text", statistics, "Unit"));
            this.xrTableStatisticsCellMinimumTime.DataBindings.Add(new XRBinding("Text", statistics, "MinimumOccurrence"));

            this.xrTableStatisticsCellAverageValue.DataBindings.Add(new XRBinding("Text", statistics, "Average"));
            this.xrTableStatisticsCellAverageUnit.DataBindings.Add(new XRBinding("Text", statistics, "Unit"));

            this.xrTableStatisticsCellMaximumValue.DataBindings.Add(new XRBinding("Text", statistics, "Maximum"));
            this.xrTableStatisticsCellMaximumUnit.DataBindings.Add(new XRBinding("Text", statistics, "Unit"));
            this.xrTableStatisticsCellMaximumTime.DataBindings.Add(new XRBinding("Text", statistics, "MaximumOccurrence"));

            this.xrTableStatisticsCellConsumptionValue.DataBindings.Add(new XRBinding("Text", statistics, "Consumption"));
            this.xrTableStatisticsCellConsumptionUnit.DataBindings.Add(new XRBinding("Text", statistics, "ConsumptionUnit"));

            this.DetailReportStatistics.Visible = true;
        }

        public void DisplayData(Evaluation[] evaluations, EvaluationRecord[] rows) {
            // The format joins the culture's short date pattern with a fixed 24-hour time in
            // hundredths of a second. For a pattern of dd.MM.yyyy, the binding format becomes
            // {0:dd.MM.yyyy HH:mm:ss.ff}. The timestamp is bound in all three sections; hidden
            // sections simply do not print it.
            this.xrTableCellValueTimeStamp00.DataBindings.Add(new XRBinding("Text", rows, "TimeStamp", "{0:" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.ff}"));
            this.xrTableCellValueTimeStamp01.DataBindings.Add(new XRBinding("Text", rows, "TimeStamp", "{0:" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.ff}"));
            this.xrTableCellValueTimeStamp02.DataBindings.Add(new XRBinding("Text", rows, "TimeStamp", "{0:" + DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.ff}"));

            // There are twelve slots in fill order: the four columns of the first table section,
            // then the second section, then the third.
            DisplayValueCells[] displayValueCells = new DisplayValueCells[]
                                                        {
                                                            new DisplayValueCells(this.xrTableCellHeader00, this.xrTableCellHeader00_1, this.xrTableCellValue00, this.DetailReportTable),
                                                            new DisplayValueCells(this.xrTableCellHeader10, this.xrTableCellHeader10_1, this.xrTableCellValue10, this.DetailReportTable),
                                                            new DisplayValueCells(this.xrTableCellHeader20, this.xrTableCellHeader20_1, this.xrTableCellValue20, this.DetailReportTable),
                                                            new DisplayValueCells(this.xrTableCellHeader30, this.xrTableCellHeader30_1, this.xrTableCellValue30, this.DetailReportTable),

                                                            new DisplayValueCells(this.xrTableCellHeader01, this.xrTableCellHeader01_1, this.xrTableCellValue01, this.DetailReportTable1),
                                                            new DisplayValueCells(this.xrTableCellHeader11, this.xrTableCellHeader11_1, this.xrTableCellValue11, this.DetailReportTable1),
                                                            new DisplayValueCells(this.xrTableCellHeader21, this.xrTableCellHeader21_1, this.xrTableCellValue21, this.DetailReportTable1),
                                                            new DisplayValueCells(this.xrTableCellHeader31, this.xrTableCellHeader31_1, this.xrTableCellValue31, this.DetailReportTable1),

                                                            new DisplayValueCells(this.xrTableCellHeader02, this.xrTableCellHeader02_1, this.xrTableCellValue02, this.DetailReportTable2),
                                                            new DisplayValueCells(this.xrTableCellHeader12, this.xrTableCellHeader12_1, this.xrTableCellValue12, this.DetailReportTable2),
                                                            new DisplayValueCells(this.xrTableCellHeader22, this.xrTableCellHeader22_1, this.xrTableCellValue22, this.DetailReportTable2),
                                                            new DisplayValueCells(this.xrTableCellHeader32, this.xrTableCellHeader32_1, this.xrTableCellValue32, this.DetailReportTable2),
                                                        };

            // number is the next free slot and i is the evaluation index. They drift apart because
            // a consumption evaluation takes two slots.
            int number = 0;
            for (int i = 0; i < evaluations.Length; i++) {
                // Messwerte
                displayValueCells[number].HeaderLine1.Text = evaluations[i].ColumnName;
                displayValueCells[number].HeaderLine2.Text = evaluations[i].Name;
                // The property name uses the evaluation index i, not the slot. EvaluationRecord
                // therefore needs Value0, Value1 and so on, matching the positions in the
                // evaluations array. Each column is formatted with its evaluation's
                // ValueDisplayFormat.
                displayValueCells[number].Value.DataBindings.Add(new XRBinding("Text", rows, "Value" + i, "{0:" + evaluations[i].ValueDisplayFormat + "}"));
                // Using any slot makes its whole section visible. The loop never hides a section,
                // so sections that receive no slot stay hidden from the constructor.
                displayValueCells[number].ReportBand.Visible = true;
                number++;
                // Once all twelve slots are taken, further evaluations are dropped without notice.
                // Example: with seven consumption evaluations, evaluation 5 fills slots 10 and 11,
                // the check below stops the loop, and evaluation 6 is not shown.
                if (number >= displayValueCells.Length) break;

                // Zählerstand
                if (evaluations[i].IsConsumption) {
                    // The counter reading column repeats the evaluation's column name. Its second
                    // header line is a fixed resource text, and it uses the same display format as
                    // the measured value.
                    displayValueCells[number].HeaderLine1.Text = evaluations[i].ColumnName;
                    displayValueCells[number].HeaderLine2.Text = Resources.EvaluationCounterValue;
                    // This binds to CounterValue plus the evaluation index, the counter
                    // counterpart of the Value property above.
                    displayValueCells[number].Value.DataBindings.Add(new XRBinding("Text", rows, "CounterValue" + i, "{0:" + evaluations[i].ValueDisplayFormat + "}"));
                    displayValueCells[number].ReportBand.Visible = true;
                    number++;
                    if (number >= displayValueCells.Length) break;
                }
            }

            // Bindings setzen
            if (this.DetailReportTable.Visible == true) {
                // Only visible sections get the rows. Each one iterates the full rows array, so
                // every table section prints all rows with its own four columns. Wide data thus
                // becomes up to three listings, one after another. Example: three plain
                // evaluations fill slots 0 to 2, so only this section gets data and the other two
                // stay hidden. Unused slots in a visible section keep their designer header text
                // and have no value binding.
                this.DetailReportTable.DataSource = rows;
            }
            if (this.DetailReportTable1.Visible == true) {
                this.DetailReportTable1.DataSource = rows;
            }
            if (this.DetailReportTable2.Visible == true) {
                this.DetailReportTable2.DataSource = rows;
            }
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true and the container exists. The
            // base report disposes its bands and controls afterwards.
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every band and control, nests them, applies sizes, positions and texts from the
        /// resource file, then sets A4 paper and margins. BeginInit and EndInit on the tables and
        /// the report bracket the setup, so tables lay out once all their rows and cells are added.
        /// The page header, with title, logo, date and a bottom-anchored rule, prints on each page.
        /// Each table section's group header has RepeatEveryPage set, so both column header rows
        /// repeat after page breaks. Cell weights are relative widths. Header and value cells of
        /// one column carry nearly equal weights, which keeps headers aligned over their values.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportChart));
            this.DetailChart = new DetailBand();
            this.xrPictureBoxChart = new XRPictureBox();
            this.TopMargin = new TopMarginBand();
            this.xrLine4 = new XRLine();
            this.xrLabelToday = new XRLabel();
            this.xrPictureBoxLogo = new XRPictureBox();
            this.xrLabel1 = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.xrLabel2 = new XRLabel();
            this.DetailReportLegend = new DetailReportBand();
            this.DetailLegend = new DetailBand();
            this.xrLineSeries = new XRLine();
            this.xrTableLegend = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableLegendCellSeries = new XRTableCell();
            this.xrTableLegendCellName = new XRTableCell();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableLegendCellArea = new XRTableCell();
            this.xrTableLegendCellSite = new XRTableCell();
            this.xrTableLegendCellLogger = new XRTableCell();
            this.xrTableLegendCellChannel = new XRTableCell();
            this.xrTableRow5 = new XRTableRow();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableLegendCellComment = new XRTableCell();
            this.ReportHeader = new ReportHeaderBand();
            this.xrLine2 = new XRLine();
            this.xrLabel3 = new XRLabel();
            this.ReportFooter = new ReportFooterBand();
            this.DetailReportStatistics = new DetailReportBand();
            this.DetailStatistic = new DetailBand();
            this.xrTableStatistics = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableStatisticsCellMinimumLabel = new XRTableCell();
            this.xrTableStatisticsCellMinimumValue = new XRTableCell();
            this.xrTableStatisticsCellMinimumUnit = new XRTableCell();
            this.xrTableStatisticsCellMinimumTime = new XRTableCell();
            this.xrTableStatisticsCellAverageLabel = new XRTableCell();
            this.xrTableStatisticsCellAverageValue = new XRTableCell();
            this.xrTableStatisticsCellAverageUnit = new XRTableCell();
            this.xrTableRow4 = new XRTableRow();
            this.xrTableStatisticsCellMaximumLabel = new XRTableCell();
            this.xrTableStatisticsCellMaximumValue = new XRTableCell();
            this.xrTableStatisticsCellMaximumUnit = new XRTableCell();
            this.xrTableStatisticsCellMaximumTime = new XRTableCell();
            this.xrTableStatisticsCellConsumptionLabel = new XRTableCell();
            this.xrTableStatisticsCellConsumptionValue = new XRTableCell();
            this.xrTableStatisticsCellConsumptionUnit = new XRTableCell();
            this.xrLabelSeries = new XRLabel();
            this.ReportHeader1 = new ReportHeaderBand();
            this.xrLabel4 = new XRLabel();
            this.xrLine1 = new XRLine();
            this.ReportFooter1 = new ReportFooterBand();
            this.DetailReportTable = new DetailReportBand();
            this.DetailTable = new DetailBand();
            this.xrTableTableValues = new XRTable();
            this.xrTableRowValues = new XRTableRow();
            this.xrTableCellValueTimeStamp00 = new XRTableCell();
            this.xrTableCellValue00 = new XRTableCell();
            this.xrTableCellValue10 = new XRTableCell();
            this.xrTableCellValue20 = new XRTableCell();
            this.xrTableCellValue30 = new XRTableCell();
            this.ReportHeader2 = new ReportHeaderBand();
            this.xrLabel5 = new XRLabel();
            this.xrLine3 = new XRLine();
            this.GroupHeader = new GroupHeaderBand();
            this.xrTableTableHeader = new XRTable();
            this.xrTableRowTableHeader = new XRTableRow();
            this.xrTableCellHeaderTimeStamp00 = new XRTableCell();
            this.xrTableCellHeader00 = new XRTableCell();
            this.xrTableCellHeader10 = new XRTableCell();
            this.xrTableCellHeader20 = new XRTableCell();
            this.xrTableCellHeader30 = new XRTableCell();
            this.xrTableRowTableHeader_1 = new XRTableRow();
            this.xrTableCellHeaderTimeStamp00_1 = new XRTableCell();
            this.xrTableCellHeader00_1 = new XRTableCell();
            this.xrTableCellHeader10_1 = new XRTableCell();
            this.xrTableCellHeader20_1 = new XRTableCell();
            this.xrTableCellHeader30_1 = new XRTableCell();
            this.DetailReportTable1 = new DetailReportBand();
            this.DetailTable1 = new DetailBand();
            this.xrTable1 = new XRTable();
            this.xrTableRowValues1 = new XRTableRow();
            this.xrTableCellValueTimeStamp01 = new XRTableCell();
            this.xrTableCellValue01 = new XRTableCell();
            this.xrTableCellValue11 = new XRTableCell();
            this.xrTableCellValue21 = new XRTableCell();
            this.xrTableCellValue31 = new XRTableCell();
            this.GroupHeader1 = new GroupHeaderBand();
            this.xrTableHeader1 = new XRTable();
            this.xrTableRowTableHeader1 = new XRTableRow();
            this.xrTableCellHeaderTimeStamp01 = new XRTableCell();
            this.xrTableCellHeader01 = new XRTableCell();
            this.xrTableCellHeader11 = new XRTableCell();
            this.xrTableCellHeader21 = new XRTableCell();
            this.xrTableCellHeader31 = new XRTableCell();
            this.xrTableRowTableHeader1_1 = new XRTableRow();
            this.xrTableCellHeaderTimeStamp01_1 = new XRTableCell();
            this.xrTableCellHeader01_1 = new XRTableCell();
            this.xrTableCellHeader11_1 = new XRTableCell();
            this.xrTableCellHeader21_1 = new XRTableCell();
            this.xrTableCellHeader31_1 = new XRTableCell();
            this.DetailReportTable2 = new DetailReportBand();
            this.DetailTable2 = new DetailBand();
            this.xrTable2 = new XRTable();
            this.xrTableRowValues2 = new XRTableRow();
            this.xrTableCellValueTimeStamp02 = new XRTableCell();
            this.xrTableCellValue02 = new XRTableCell();
            this.xrTableCellValue12 = new XRTableCell();
            this.xrTableCellValue22 = new XRTableCell();
            this.xrTableCellValue32 = new XRTableCell();
            this.GroupHeader2 = new GroupHeaderBand();
            this.xrTableHeader2 = new XRTable();
            this.xrTableRowTableHeader2 = new XRTableRow();
            this.xrTableCellHeaderTimeStamp02 = new XRTableCell();
            this.xrTableCellHeader02 = new XRTableCell();
            this.xrTableCellHeader12 = new XRTableCell();
            this.xrTableCellHeader22 = new XRTableCell();
            this.xrTableCellHeader32 = new XRTableCell();
            this.xrTableRowTableHeader2_1 = new XRTableRow();
            this.xrTableCellHeaderTimeStamp02_1 = new XRTableCell();
            this.xrTableCellHeader02_1 = new XRTableCell();
            this.xrTableCellHeader12_1 = new XRTableCell();
            this.xrTableCellHeader22_1 = new XRTableCell();
            this.xrTableCellHeader32_1 = new XRTableCell();
            this.PageHeader = new PageHeaderBand();
            ((ISupportInitialize)(this.xrTableLegend)).BeginInit();
            ((ISupportInitialize)(this.xrTableStatistics)).BeginInit();
            ((ISupportInitialize)(this.xrTableTableValues)).BeginInit();
            ((ISupportInitialize)(this.xrTableTableHeader)).BeginInit();
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this.xrTableHeader1)).BeginInit();
            ((ISupportInitialize)(this.xrTable2)).BeginInit();
            ((ISupportInitialize)(this.xrTableHeader2)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            //
            // DetailChart
            //
            this.DetailChart.Controls.AddRange(new XRControl[] {
                this.xrPictureBoxChart});
            resources.ApplyResources(this.DetailChart, "DetailChart");
            this.DetailChart.Name = "DetailChart";
            this.DetailChart.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            //
            // xrPictureBoxChart
            //
            resources.ApplyResources(this.xrPictureBoxChart, "xrPictureBoxChart");
            this.xrPictureBoxChart.Name = "xrPictureBoxChart";
            this.xrPictureBoxChart.Sizing = ImageSizeMode.ZoomImage;
            //
            // TopMargin
            //
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.StylePriority.UseTextAlignment = false;
            //
            // xrLine4
            //
            this.xrLine4.AnchorVertical = VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrLine4, "xrLine4");
            this.xrLine4.LineWidth = 4;
            this.xrLine4.Name = "xrLine4";
            //
            // xrLabelToday
            //
            resources.ApplyResources(this.xrLabelToday, "xrLabelToday");
            this.xrLabelToday.Name = "xrLabelToday";
            this.xrLabelToday.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelToday.StylePriority.UseFont = false;
            this.xrLabelToday.StylePriority.UseTextAlignment = false;
            //
            // xrPictureBoxLogo
            //
            resources.ApplyResources(this.xrPictureBoxLogo, "xrPictureBoxLogo");
            this.xrPictureBoxLogo.Name = "xrPictureBoxLogo";
            this.xrPictureBoxLogo.Sizing = ImageSizeMode.StretchImage;
            //
            // xrLabel1
            //
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            //
            // BottomMargin
            //
            this.BottomMargin.Controls.AddRange(new XRControl[] {
                this.xrLabel2});
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            //
            // xrLabel2
            //
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.StylePriority.UseFont = false;
            //
            // DetailReportLegend
            //
            this.DetailReportLegend.Bands.AddRange(new Band[] {
                this.DetailLegend,
                this.ReportHeader,
                this.ReportFooter});
            resources.ApplyResources(this.DetailReportLegend, "DetailReportLegend");
            this.DetailReportLegend.Expanded = false;
            this.DetailReportLegend.Level = 0;
            this.DetailReportLegend.Name = "DetailReportLegend";
            //
            // DetailLegend
            //
            this.DetailLegend.Controls.AddRange(new XRControl[] {
                this.xrLineSeries,
                this.xrTableLegend});
            resources.ApplyResources(this.DetailLegend, "DetailLegend");
            this.DetailLegend.Name = "DetailLegend";
            //
            // xrLineSeries
            //
            this.xrLineSeries.Borders = BorderSide.All;
            resources.ApplyResources(this.xrLineSeries, "xrLineSeries");
            this.xrLineSeries.LineDirection = LineDirection.Horizontal;
            this.xrLineSeries.LineWidth = 7;
            this.xrLineSeries.Name = "xrLineSeries";
            this.xrLineSeries.StylePriority.UseBorders = false;
            //
            // xrTableLegend
            //
            resources.ApplyResources(this.xrTableLegend, "xrTableLegend");
            this.xrTableLegend.Name = "xrTableLegend";
            this.xrTableLegend.Rows.AddRange(new XRTableRow[] {
                this.xrTableRow2,
                this.xrTableRow1,
                this.xrTableRow5});
            this.xrTableLegend.StylePriority.UseFont = false;
            //
            // xrTableRow2
            //
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
                this.xrTableLegendCellSeries,
                this.xrTableLegendCellName});
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            //
            // xrTableLegendCellSeries
            //
            resources.ApplyResources(this.xrTableLegendCellSeries, "xrTableLegendCellSeries");
            this.xrTableLegendCellSeries.Name = "xrTableLegendCellSeries";
            this.xrTableLegendCellSeries.Padding = new PaddingInfo(0, 5, 0, 0, 254F);
            this.xrTableLegendCellSeries.StylePriority.UseFont = false;
            this.xrTableLegendCellSeries.StylePriority.UsePadding = false;
            this.xrTableLegendCellSeries.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellSeries.Weight = 0.4946833071444081D;
            //
            // xrTableLegendCellName
            //
            resources.ApplyResources(this.xrTableLegendCellName, "xrTableLegendCellName");
            this.xrTableLegendCellName.Name = "xrTableLegendCellName";
            this.xrTableLegendCellName.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.xrTableLegendCellName.StylePriority.UsePadding = false;
            this.xrTableLegendCellName.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellName.Weight = 3.1782281067099705D;
            //
            // xrTableRow1
            //
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell2,
                this.xrTableLegendCellArea,
                this.xrTableLegendCellSite,
                this.xrTableLegendCellLogger,
                this.xrTableLegendCellChannel});
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            //
            // xrTableCell2
            //
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Weight = 0.4946832541573324D;
            //
            // xrTableLegendCellArea
            //
            resources.ApplyResources(this.xrTableLegendCellArea, "xrTableLegendCellArea");
            this.xrTableLegendCellArea.Name = "xrTableLegendCellArea";
            this.xrTableLegendCellArea.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellArea.Weight = 0.7946913054800583D;
            //
            // xrTableLegendCellSite
            //
            resources.ApplyResources(this.xrTableLegendCellSite, "xrTableLegendCellSite");
            this.xrTableLegendCellSite.Name = "xrTableLegendCellSite";
            this.xrTableLegendCellSite.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellSite.Weight = 0.7930109716679989D;
            //
            // xrTableLegendCellLogger
            //
            resources.ApplyResources(this.xrTableLegendCellLogger, "xrTableLegendCellLogger");
            this.xrTableLegendCellLogger.Name = "xrTableLegendCellLogger";
            this.xrTableLegendCellLogger.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellLogger.Weight = 0.7930109569695332D;
            //
            // xrTableLegendCellChannel
            //
            resources.ApplyResources(this.xrTableLegendCellChannel, "xrTableLegendCellChannel");
            this.xrTableLegendCellChannel.Name = "xrTableLegendCellChannel";
            this.xrTableLegendCellChannel.StylePriority.UseTextAlignment = false;
            this.xrTableLegendCellChannel.Weight = 0.7975149255794554D;
            //
            // xrTableRow5
            //
            this.xrTableRow5.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell9,
                this.xrTableLegendCellComment});
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            //
            // xrTableCell9
            //
            resources.ApplyResources(this.xrTableCell9, "xrTableCell9");
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Weight = 0.4946832541573324D;
            //
            // xrTableLegendCellComment
            //
            resources.ApplyResources(this.xrTableLegendCellComment, "xrTableLegendCellComment");
            this.xrTableLegendCellComment.Name = "xrTableLegendCellComment";
            this.xrTableLegendCellComment.Weight = 3.1782281596970456D;
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new XRControl[] {
                this.xrLine2,
                this.xrLabel3});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            //
            // xrLine2
            //
            resources.ApplyResources(this.xrLine2, "xrLine2");
            this.xrLine2.LineWidth = 4;
            this.xrLine2.Name = "xrLine2";
            //
            // xrLabel3
            //
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.StylePriority.UseFont = false;
            //
            // ReportFooter
            //
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            //
            // DetailReportStatistics
            //
            this.DetailReportStatistics.Bands.AddRange(new Band[] {
                this.DetailStatistic,
                this.ReportHeader1,
                this.ReportFooter1});
            resources.ApplyResources(this.DetailReportStatistics, "DetailReportStatistics");
            this.DetailReportStatistics.Expanded = false;
            this.DetailReportStatistics.Level = 1;
            this.DetailReportStatistics.Name = "DetailReportStatistics";
            //
            // DetailStatistic
            //
            this.DetailStatistic.Controls.AddRange(new XRControl[] {
                this.xrTableStatistics,
                this.xrLabelSeries});
            resources.ApplyResources(this.DetailStatistic, "DetailStatistic");
            this.DetailStatistic.Name = "DetailStatistic";
            //
            // xrTableStatistics
            //
            resources.ApplyResources(this.xrTableStatistics, "xrTableStatistics");
            this.xrTableStatistics.Name = "xrTableStatistics";
            this.xrTableStatistics.Rows.AddRange(new XRTableRow[] {
                this.xrTableRow3,
                this.xrTableRow4});
            //
            // xrTableRow3
            //
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
                this.xrTableStatisticsCellMinimumLabel,
                this.xrTableStatisticsCellMinimumValue,
                this.xrTableStatisticsCellMinimumUnit,
                this.xrTableStatisticsCellMinimumTime,
                this.xrTableStatisticsCellAverageLabel,
                this.xrTableStatisticsCellAverageValue,
                this.xrTableStatisticsCellAverageUnit});
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            //
            // xrTableStatisticsCellMinimumLabel
            //
            resources.ApplyResources(this.xrTableStatisticsCellMinimumLabel, "xrTableStatisticsCellMinimumLabel");
            this.xrTableStatisticsCellMinimumLabel.Name = "xrTableStatisticsCellMinimumLabel";
            this.xrTableStatisticsCellMinimumLabel.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMinimumLabel.Weight = 0.29320138800921636D;
            //
            // xrTableStatisticsCellMinimumValue
            //
            resources.ApplyResources(this.xrTableStatisticsCellMinimumValue, "xrTableStatisticsCellMinimumValue");
            this.xrTableStatisticsCellMinimumValue.Name = "xrTableStatisticsCellMinimumValue";
            this.xrTableStatisticsCellMinimumValue.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMinimumValue.Weight = 0.45636981857073095D;
            //
            // xrTableStatisticsCellMinimumUnit
            //
            resources.ApplyResources(this.xrTableStatisticsCellMinimumUnit, "xrTableStatisticsCellMinimumUnit");
            this.xrTableStatisticsCellMinimumUnit.Name = "xrTableStatisticsCellMinimumUnit";
            this.xrTableStatisticsCellMinimumUnit.Padding = new PaddingInfo(11, 0, 0, 0, 254F);
            this.xrTableStatisticsCellMinimumUnit.StylePriority.UsePadding = false;
            this.xrTableStatisticsCellMinimumUnit.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMinimumUnit.Weight = 0.25900518946635165D;
            //
            // xrTableStatisticsCellMinimumTime
            //
            resources.ApplyResources(this.xrTableStatisticsCellMinimumTime, "xrTableStatisticsCellMinimumTime");
            this.xrTableStatisticsCellMinimumTime.Name = "xrTableStatisticsCellMinimumTime";
            this.xrTableStatisticsCellMinimumTime.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
            this.xrTableStatisticsCellMinimumTime.StylePriority.UsePadding = false;
            this.xrTableStatisticsCellMinimumTime.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMinimumTime.Weight = 0.6492019654208151D;
            //
            // xrTableStatisticsCellAverageLabel
            //
            resources.ApplyResources(this.xrTableStatisticsCellAverageLabel, "xrTableStatisticsCellAverageLabel");
            this.xrTableStatisticsCellAverageLabel.Name = "xrTableStatisticsCellAverageLabel";
            this.xrTableStatisticsCellAverageLabel.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellAverageLabel.Weight = 0.3519935889295795D;
            //
            // xrTableStatisticsCellAverageValue
            //
            resources.ApplyResources(this.xrTableStatisticsCellAverageValue, "xrTableStatisticsCellAverageValue");
            this.xrTableStatisticsCellAverageValue.Name = "xrTableStatisticsCellAverageValue";
            this.xrTableStatisticsCellAverageValue.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellAverageValue.Weight = 0.531961837595273D;
            //
            // xrTableStatisticsCellAverageUnit
            //
            resources.ApplyResources(this.xrTableStatisticsCellAverageUnit, "xrTableStatisticsCellAverageUnit");
            this.xrTableStatisticsCellAverageUnit.Name = "xrTableStatisticsCellAverageUnit";
            this.xrTableStatisticsCellAverageUnit.Padding = new PaddingInfo(10, 0, 0, 0, 254F);
            this.xrTableStatisticsCellAverageUnit.StylePriority.UsePadding = false;
            this.xrTableStatisticsCellAverageUnit.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellAverageUnit.Weight = 0.4582662120080334D;
            //
            // xrTableRow4
            //
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] {
                this.xrTableStatisticsCellMaximumLabel,
                this.xrTableStatisticsCellMaximumValue,
                this.xrTableStatisticsCellMaximumUnit,
                this.xrTableStatisticsCellMaximumTime,
                this.xrTableStatisticsCellConsumptionLabel,
                this.xrTableStatisticsCellConsumptionValue,
                this.xrTableStatisticsCellConsumptionUnit});
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            //
            // xrTableStatisticsCellMaximumLabel
            //
            resources.ApplyResources(this.xrTableStatisticsCellMaximumLabel, "xrTableStatisticsCellMaximumLabel");
            this.xrTableStatisticsCellMaximumLabel.Name = "xrTableStatisticsCellMaximumLabel";
            this.xrTableStatisticsCellMaximumLabel.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMaximumLabel.Weight = 0.293201339574247D;
            //
            // xrTableStatisticsCellMaximumValue
            //
            resources.ApplyResources(this.xrTableStatisticsCellMaximumValue, "xrTableStatisticsCellMaximumValue");
            this.xrTableStatisticsCellMaximumValue.Name = "xrTableStatisticsCellMaximumValue";
            this.xrTableStatisticsCellMaximumValue.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMaximumValue.Weight = 0.45636986700570026D;
            //
            // xrTableStatisticsCellMaximumUnit
            //
            resources.ApplyResources(this.xrTableStatisticsCellMaximumUnit, "xrTableStatisticsCellMaximumUnit");
            this.xrTableStatisticsCellMaximumUnit.Name = "xrTableStatisticsCellMaximumUnit";
            this.xrTableStatisticsCellMaximumUnit.Padding = new PaddingInfo(11, 0, 0, 0, 254F);
            this.xrTableStatisticsCellMaximumUnit.StylePriority.UsePadding = false;
            this.xrTableStatisticsCellMaximumUnit.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMaximumUnit.Weight = 0.25900518946635165D;
            //
            // xrTableStatisticsCellMaximumTime
            //
            resources.ApplyResources(this.xrTableStatisticsCellMaximumTime, "xrTableStatisticsCellMaximumTime");
            this.xrTableStatisticsCellMaximumTime.Name = "xrTableStatisticsCellMaximumTime";
            this.xrTableStatisticsCellMaximumTime.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellMaximumTime.Weight = 0.6492017716809381D;
            //
            // xrTableStatisticsCellConsumptionLabel
            //
            resources.ApplyResources(this.xrTableStatisticsCellConsumptionLabel, "xrTableStatisticsCellConsumptionLabel");
            this.xrTableStatisticsCellConsumptionLabel.Name = "xrTableStatisticsCellConsumptionLabel";
            this.xrTableStatisticsCellConsumptionLabel.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellConsumptionLabel.Weight = 0.35199357288840916D;
            //
            // xrTableStatisticsCellConsumptionValue
            //
            resources.ApplyResources(this.xrTableStatisticsCellConsumptionValue, "xrTableStatisticsCellConsumptionValue");
            this.xrTableStatisticsCellConsumptionValue.Name = "xrTableStatisticsCellConsumptionValue";
            this.xrTableStatisticsCellConsumptionValue.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellConsumptionValue.Weight = 0.531961456773385D;
            //
            // xrTableStatisticsCellConsumptionUnit
            //
            resources.ApplyResources(this.xrTableStatisticsCellConsumptionUnit, "xrTableStatisticsCellConsumptionUnit");
            this.xrTableStatisticsCellConsumptionUnit.Name = "xrTableStatisticsCellConsumptionUnit";
            this.xrTableStatisticsCellConsumptionUnit.Padding = new PaddingInfo(11, 0, 0, 0, 254F);
            this.xrTableStatisticsCellConsumptionUnit.StylePriority.UsePadding = false;
            this.xrTableStatisticsCellConsumptionUnit.StylePriority.UseTextAlignment = false;
            this.xrTableStatisticsCellConsumptionUnit.Weight = 0.4582668026109689D;
            //
            // xrLabelSeries
            //
            resources.ApplyResources(this.xrLabelSeries, "xrLabelSeries");
            this.xrLabelSeries.Name = "xrLabelSeries";
            this.xrLabelSeries.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabelSeries.StylePriority.UseFont = false;
            //
            // ReportHeader1
            //
            this.ReportHeader1.Controls.AddRange(new XRControl[] {
                this.xrLabel4,
                this.xrLine1});
            resources.ApplyResources(this.ReportHeader1, "ReportHeader1");
            this.ReportHeader1.Name = "ReportHeader1";
            //
            // xrLabel4
            //
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.StylePriority.UseFont = false;
            //
            // xrLine1
            //
            resources.ApplyResources(this.xrLine1, "xrLine1");
            this.xrLine1.LineWidth = 4;
            this.xrLine1.Name = "xrLine1";
            //
            // ReportFooter1
            //
            resources.ApplyResources(this.ReportFooter1, "ReportFooter1");
            this.ReportFooter1.Name = "ReportFooter1";
            //
            // DetailReportTable
            //
            this.DetailReportTable.Bands.AddRange(new Band[] {
                this.DetailTable,
                this.ReportHeader2,
                this.GroupHeader});
            resources.ApplyResources(this.DetailReportTable, "DetailReportTable");
            this.DetailReportTable.Level = 2;
            this.DetailReportTable.Name = "DetailReportTable";
            //
            // DetailTable
            //
            this.DetailTable.Controls.AddRange(new XRControl[] {
                this.xrTableTableValues});
            resources.ApplyResources(this.DetailTable, "DetailTable");
            this.DetailTable.Name = "DetailTable";
            //
            // xrTableTableValues
            //
            resources.ApplyResources(this.xrTableTableValues, "xrTableTableValues");
            this.xrTableTableValues.Name = "xrTableTableValues";
            this.xrTableTableValues.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowValues});
            //
            // xrTableRowValues
            //
            this.xrTableRowValues.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellValueTimeStamp00,
                this.xrTableCellValue00,
                this.xrTableCellValue10,
                this.xrTableCellValue20,
                this.xrTableCellValue30});
            resources.ApplyResources(this.xrTableRowValues, "xrTableRowValues");
            this.xrTableRowValues.Name = "xrTableRowValues";
            this.xrTableRowValues.Weight = 0.3048004031405453D;
            //
            // xrTableCellValueTimeStamp00
            //
            resources.ApplyResources(this.xrTableCellValueTimeStamp00, "xrTableCellValueTimeStamp00");
            this.xrTableCellValueTimeStamp00.Name = "xrTableCellValueTimeStamp00";
            this.xrTableCellValueTimeStamp00.Weight = 0.6266030682712407D;
            //
            // xrTableCellValue00
            //
            resources.ApplyResources(this.xrTableCellValue00, "xrTableCellValue00");
            this.xrTableCellValue00.Name = "xrTableCellValue00";
            this.xrTableCellValue00.Weight = 0.5858738045680806D;
            //
            // xrTableCellValue10
            //
            resources.ApplyResources(this.xrTableCellValue10, "xrTableCellValue10");
            this.xrTableCellValue10.Name = "xrTableCellValue10";
            this.xrTableCellValue10.Weight = 0.5858742664260954D;
            //
            // xrTableCellValue20
            //
            resources.ApplyResources(this.xrTableCellValue20, "xrTableCellValue20");
            this.xrTableCellValue20.Name = "xrTableCellValue20";
            this.xrTableCellValue20.Weight = 0.5858738655646292D;
            //
            // xrTableCellValue30
            //
            resources.ApplyResources(this.xrTableCellValue30, "xrTableCellValue30");
            this.xrTableCellValue30.Name = "xrTableCellValue30";
            this.xrTableCellValue30.Weight = 0.6005269166223326D;
            //
            // ReportHeader2
            //
            this.ReportHeader2.BorderWidth = 2;
            this.ReportHeader2.Controls.AddRange(new XRControl[] {
                this.xrLabel5,
                this.xrLine3});
            resources.ApplyResources(this.ReportHeader2, "ReportHeader2");
            this.ReportHeader2.Expanded = false;
            this.ReportHeader2.Name = "ReportHeader2";
            this.ReportHeader2.StylePriority.UseBorderWidth = false;
            //
            // xrLabel5
            //
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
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
            this.GroupHeader.Controls.AddRange(new XRControl[] {
                this.xrTableTableHeader});
            resources.ApplyResources(this.GroupHeader, "GroupHeader");
            this.GroupHeader.Name = "GroupHeader";
            this.GroupHeader.RepeatEveryPage = true;
            //
            // xrTableTableHeader
            //
            this.xrTableTableHeader.AnchorVertical = VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrTableTableHeader, "xrTableTableHeader");
            this.xrTableTableHeader.Name = "xrTableTableHeader";
            this.xrTableTableHeader.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowTableHeader,
                this.xrTableRowTableHeader_1});
            //
            // xrTableRowTableHeader
            //
            this.xrTableRowTableHeader.BorderWidth = 1;
            this.xrTableRowTableHeader.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp00,
                this.xrTableCellHeader00,
                this.xrTableCellHeader10,
                this.xrTableCellHeader20,
                this.xrTableCellHeader30});
            resources.ApplyResources(this.xrTableRowTableHeader, "xrTableRowTableHeader");
            this.xrTableRowTableHeader.Name = "xrTableRowTableHeader";
            this.xrTableRowTableHeader.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader.StylePriority.UseBorderWidth = false;
            this.xrTableRowTableHeader.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp00
            //
            this.xrTableCellHeaderTimeStamp00.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp00, "xrTableCellHeaderTimeStamp00");
            this.xrTableCellHeaderTimeStamp00.Name = "xrTableCellHeaderTimeStamp00";
            this.xrTableCellHeaderTimeStamp00.Weight = 0.6266030758642961D;
            //
            // xrTableCellHeader00
            //
            this.xrTableCellHeader00.Borders = BorderSide.None;
            this.xrTableCellHeader00.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader00, "xrTableCellHeader00");
            this.xrTableCellHeader00.Name = "xrTableCellHeader00";
            this.xrTableCellHeader00.StylePriority.UseBorders = false;
            this.xrTableCellHeader00.Weight = 0.5858738584931966D;
            //
            // xrTableCellHeader10
            //
            this.xrTableCellHeader10.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader10, "xrTableCellHeader10");
            this.xrTableCellHeader10.Name = "xrTableCellHeader10";
            this.xrTableCellHeader10.Weight = 0.5858738618466438D;
            //
            // xrTableCellHeader20
            //
            this.xrTableCellHeader20.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader20, "xrTableCellHeader20");
            this.xrTableCellHeader20.Name = "xrTableCellHeader20";
            this.xrTableCellHeader20.Weight = 0.5858738643805201D;
            //
            // xrTableCellHeader30
            //
            this.xrTableCellHeader30.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader30, "xrTableCellHeader30");
            this.xrTableCellHeader30.Name = "xrTableCellHeader30";
            this.xrTableCellHeader30.Weight = 0.5888570461699769D;
            //
            // xrTableRowTableHeader_1
            //
            this.xrTableRowTableHeader_1.Borders = BorderSide.Bottom;
            this.xrTableRowTableHeader_1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp00_1,
                this.xrTableCellHeader00_1,
                this.xrTableCellHeader10_1,
                this.xrTableCellHeader20_1,
                this.xrTableCellHeader30_1});
            resources.ApplyResources(this.xrTableRowTableHeader_1, "xrTableRowTableHeader_1");
            this.xrTableRowTableHeader_1.Name = "xrTableRowTableHeader_1";
            this.xrTableRowTableHeader_1.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader_1.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp00_1
            //
            this.xrTableCellHeaderTimeStamp00_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp00_1, "xrTableCellHeaderTimeStamp00_1");
            this.xrTableCellHeaderTimeStamp00_1.Name = "xrTableCellHeaderTimeStamp00_1";
            this.xrTableCellHeaderTimeStamp00_1.Weight = 0.6266030758642961D;
            //
            // xrTableCellHeader00_1
            //
            this.xrTableCellHeader00_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader00_1, "xrTableCellHeader00_1");
            this.xrTableCellHeader00_1.Name = "xrTableCellHeader00_1";
            this.xrTableCellHeader00_1.Weight = 0.5858738584931966D;
            //
            // xrTableCellHeader10_1
            //
            this.xrTableCellHeader10_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader10_1, "xrTableCellHeader10_1");
            this.xrTableCellHeader10_1.Name = "xrTableCellHeader10_1";
            this.xrTableCellHeader10_1.Weight = 0.5858739574586864D;
            //
            // xrTableCellHeader20_1
            //
            this.xrTableCellHeader20_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader20_1, "xrTableCellHeader20_1");
            this.xrTableCellHeader20_1.Name = "xrTableCellHeader20_1";
            this.xrTableCellHeader20_1.Weight = 0.5858740556046054D;
            //
            // xrTableCellHeader30_1
            //
            this.xrTableCellHeader30_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader30_1, "xrTableCellHeader30_1");
            this.xrTableCellHeader30_1.Name = "xrTableCellHeader30_1";
            this.xrTableCellHeader30_1.Weight = 0.588856759333849D;
            //
            // DetailReportTable1
            //
            this.DetailReportTable1.Bands.AddRange(new Band[] {
                this.DetailTable1,
                this.GroupHeader1});
            resources.ApplyResources(this.DetailReportTable1, "DetailReportTable1");
            this.DetailReportTable1.Expanded = false;
            this.DetailReportTable1.Level = 3;
            this.DetailReportTable1.Name = "DetailReportTable1";
            //
            // DetailTable1
            //
            this.DetailTable1.Controls.AddRange(new XRControl[] {
                this.xrTable1});
            resources.ApplyResources(this.DetailTable1, "DetailTable1");
            this.DetailTable1.Name = "DetailTable1";
            //
            // xrTable1
            //
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowValues1});
            //
            // xrTableRowValues1
            //
            this.xrTableRowValues1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellValueTimeStamp01,
                this.xrTableCellValue01,
                this.xrTableCellValue11,
                this.xrTableCellValue21,
                this.xrTableCellValue31});
            resources.ApplyResources(this.xrTableRowValues1, "xrTableRowValues1");
            this.xrTableRowValues1.Name = "xrTableRowValues1";
            this.xrTableRowValues1.Weight = 0.3048004031405453D;
            //
            // xrTableCellValueTimeStamp01
            //
            resources.ApplyResources(this.xrTableCellValueTimeStamp01, "xrTableCellValueTimeStamp01");
            this.xrTableCellValueTimeStamp01.Name = "xrTableCellValueTimeStamp01";
            this.xrTableCellValueTimeStamp01.Weight = 0.6307478503186874D;
            //
            // xrTableCellValue01
            //
            resources.ApplyResources(this.xrTableCellValue01, "xrTableCellValue01");
            this.xrTableCellValue01.Name = "xrTableCellValue01";
            this.xrTableCellValue01.Weight = 0.5858739957921658D;
            //
            // xrTableCellValue11
            //
            resources.ApplyResources(this.xrTableCellValue11, "xrTableCellValue11");
            this.xrTableCellValue11.Name = "xrTableCellValue11";
            this.xrTableCellValue11.Weight = 0.5858739795899675D;
            //
            // xrTableCellValue21
            //
            resources.ApplyResources(this.xrTableCellValue21, "xrTableCellValue21");
            this.xrTableCellValue21.Name = "xrTableCellValue21";
            this.xrTableCellValue21.Weight = 0.5858740567887144D;
            //
            // xrTableCellValue31
            //
            resources.ApplyResources(this.xrTableCellValue31, "xrTableCellValue31");
            this.xrTableCellValue31.Name = "xrTableCellValue31";
            this.xrTableCellValue31.Weight = 0.5963820389628434D;
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
                this.xrTableHeader1});
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            //
            // xrTableHeader1
            //
            this.xrTableHeader1.AnchorVertical = VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrTableHeader1, "xrTableHeader1");
            this.xrTableHeader1.Name = "xrTableHeader1";
            this.xrTableHeader1.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowTableHeader1,
                this.xrTableRowTableHeader1_1});
            //
            // xrTableRowTableHeader1
            //
            this.xrTableRowTableHeader1.BorderWidth = 1;
            this.xrTableRowTableHeader1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp01,
                this.xrTableCellHeader01,
                this.xrTableCellHeader11,
                this.xrTableCellHeader21,
                this.xrTableCellHeader31});
            resources.ApplyResources(this.xrTableRowTableHeader1, "xrTableRowTableHeader1");
            this.xrTableRowTableHeader1.Name = "xrTableRowTableHeader1";
            this.xrTableRowTableHeader1.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader1.StylePriority.UseBorderWidth = false;
            this.xrTableRowTableHeader1.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp01
            //
            this.xrTableCellHeaderTimeStamp01.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp01, "xrTableCellHeaderTimeStamp01");
            this.xrTableCellHeaderTimeStamp01.Name = "xrTableCellHeaderTimeStamp01";
            this.xrTableCellHeaderTimeStamp01.Weight = 0.6307478579117427D;
            //
            // xrTableCellHeader01
            //
            this.xrTableCellHeader01.Borders = BorderSide.None;
            this.xrTableCellHeader01.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader01, "xrTableCellHeader01");
            this.xrTableCellHeader01.Name = "xrTableCellHeader01";
            this.xrTableCellHeader01.StylePriority.UseBorders = false;
            this.xrTableCellHeader01.Weight = 0.5858736672691114D;
            //
            // xrTableCellHeader11
            //
            this.xrTableCellHeader11.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader11, "xrTableCellHeader11");
            this.xrTableCellHeader11.Name = "xrTableCellHeader11";
            this.xrTableCellHeader11.Weight = 0.5858742442948143D;
            //
            // xrTableCellHeader21
            //
            this.xrTableCellHeader21.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader21, "xrTableCellHeader21");
            this.xrTableCellHeader21.Name = "xrTableCellHeader21";
            this.xrTableCellHeader21.Weight = 0.5858738643805201D;
            //
            // xrTableCellHeader31
            //
            this.xrTableCellHeader31.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader31, "xrTableCellHeader31");
            this.xrTableCellHeader31.Name = "xrTableCellHeader31";
            this.xrTableCellHeader31.Weight = 0.5847120728984451D;
            //
            // xrTableRowTableHeader1_1
            //
            this.xrTableRowTableHeader1_1.Borders = BorderSide.Bottom;
            this.xrTableRowTableHeader1_1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp01_1,
                this.xrTableCellHeader01_1,
                this.xrTableCellHeader11_1,
                this.xrTableCellHeader21_1,
                this.xrTableCellHeader31_1});
            resources.ApplyResources(this.xrTableRowTableHeader1_1, "xrTableRowTableHeader1_1");
            this.xrTableRowTableHeader1_1.Name = "xrTableRowTableHeader1_1";
            this.xrTableRowTableHeader1_1.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader1_1.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp01_1
            //
            this.xrTableCellHeaderTimeStamp01_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp01_1, "xrTableCellHeaderTimeStamp01_1");
            this.xrTableCellHeaderTimeStamp01_1.Name = "xrTableCellHeaderTimeStamp01_1";
            this.xrTableCellHeaderTimeStamp01_1.Weight = 0.6307478579117427D;
            //
            // xrTableCellHeader01_1
            //
            this.xrTableCellHeader01_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader01_1, "xrTableCellHeader01_1");
            this.xrTableCellHeader01_1.Name = "xrTableCellHeader01_1";
            this.xrTableCellHeader01_1.Weight = 0.5858739541052393D;
            //
            // xrTableCellHeader11_1
            //
            this.xrTableCellHeader11_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader11_1, "xrTableCellHeader11_1");
            this.xrTableCellHeader11_1.Name = "xrTableCellHeader11_1";
            this.xrTableCellHeader11_1.Weight = 0.5858737662346011D;
            //
            // xrTableCellHeader21_1
            //
            this.xrTableCellHeader21_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader21_1, "xrTableCellHeader21_1");
            this.xrTableCellHeader21_1.Name = "xrTableCellHeader21_1";
            this.xrTableCellHeader21_1.Weight = 0.5858742468286906D;
            //
            // xrTableCellHeader31_1
            //
            this.xrTableCellHeader31_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader31_1, "xrTableCellHeader31_1");
            this.xrTableCellHeader31_1.Name = "xrTableCellHeader31_1";
            this.xrTableCellHeader31_1.Weight = 0.5847118816743597D;
            //
            // DetailReportTable2
            //
            this.DetailReportTable2.Bands.AddRange(new Band[] {
                this.DetailTable2,
                this.GroupHeader2});
            resources.ApplyResources(this.DetailReportTable2, "DetailReportTable2");
            this.DetailReportTable2.Expanded = false;
            this.DetailReportTable2.Level = 4;
            this.DetailReportTable2.Name = "DetailReportTable2";
            //
            // DetailTable2
            //
            this.DetailTable2.Controls.AddRange(new XRControl[] {
                this.xrTable2});
            resources.ApplyResources(this.DetailTable2, "DetailTable2");
            this.DetailTable2.Name = "DetailTable2";
            //
            // xrTable2
            //
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowValues2});
            //
            // xrTableRowValues2
            //
            this.xrTableRowValues2.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellValueTimeStamp02,
                this.xrTableCellValue02,
                this.xrTableCellValue12,
                this.xrTableCellValue22,
                this.xrTableCellValue32});
            resources.ApplyResources(this.xrTableRowValues2, "xrTableRowValues2");
            this.xrTableRowValues2.Name = "xrTableRowValues2";
            this.xrTableRowValues2.Weight = 0.3048004031405453D;
            //
            // xrTableCellValueTimeStamp02
            //
            resources.ApplyResources(this.xrTableCellValueTimeStamp02, "xrTableCellValueTimeStamp02");
            this.xrTableCellValueTimeStamp02.Name = "xrTableCellValueTimeStamp02";
            this.xrTableCellValueTimeStamp02.Weight = 0.630747802512666D;
            //
            // xrTableCellValue02
            //
            resources.ApplyResources(this.xrTableCellValue02, "xrTableCellValue02");
            this.xrTableCellValue02.Name = "xrTableCellValue02";
            this.xrTableCellValue02.Weight = 0.5858739001801232D;
            //
            // xrTableCellValue12
            //
            resources.ApplyResources(this.xrTableCellValue12, "xrTableCellValue12");
            this.xrTableCellValue12.Name = "xrTableCellValue12";
            this.xrTableCellValue12.Weight = 0.5858741708140527D;
            //
            // xrTableCellValue22
            //
            resources.ApplyResources(this.xrTableCellValue22, "xrTableCellValue22");
            this.xrTableCellValue22.Name = "xrTableCellValue22";
            this.xrTableCellValue22.Weight = 0.5858740567887145D;
            //
            // xrTableCellValue32
            //
            resources.ApplyResources(this.xrTableCellValue32, "xrTableCellValue32");
            this.xrTableCellValue32.Name = "xrTableCellValue32";
            this.xrTableCellValue32.Weight = 0.596381991156822D;
            //
            // GroupHeader2
            //
            this.GroupHeader2.Controls.AddRange(new XRControl[] {
                this.xrTableHeader2});
            resources.ApplyResources(this.GroupHeader2, "GroupHeader2");
            this.GroupHeader2.Name = "GroupHeader2";
            this.GroupHeader2.RepeatEveryPage = true;
            //
            // xrTableHeader2
            //
            this.xrTableHeader2.AnchorVertical = VerticalAnchorStyles.Bottom;
            resources.ApplyResources(this.xrTableHeader2, "xrTableHeader2");
            this.xrTableHeader2.Name = "xrTableHeader2";
            this.xrTableHeader2.Rows.AddRange(new XRTableRow[] {
                this.xrTableRowTableHeader2,
                this.xrTableRowTableHeader2_1});
            //
            // xrTableRowTableHeader2
            //
            this.xrTableRowTableHeader2.BorderWidth = 1;
            this.xrTableRowTableHeader2.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp02,
                this.xrTableCellHeader02,
                this.xrTableCellHeader12,
                this.xrTableCellHeader22,
                this.xrTableCellHeader32});
            resources.ApplyResources(this.xrTableRowTableHeader2, "xrTableRowTableHeader2");
            this.xrTableRowTableHeader2.Name = "xrTableRowTableHeader2";
            this.xrTableRowTableHeader2.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader2.StylePriority.UseBorderWidth = false;
            this.xrTableRowTableHeader2.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp02
            //
            this.xrTableCellHeaderTimeStamp02.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp02, "xrTableCellHeaderTimeStamp02");
            this.xrTableCellHeaderTimeStamp02.Name = "xrTableCellHeaderTimeStamp02";
            this.xrTableCellHeaderTimeStamp02.Weight = 0.6307478579117427D;
            //
            // xrTableCellHeader02
            //
            this.xrTableCellHeader02.Borders = BorderSide.None;
            this.xrTableCellHeader02.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader02, "xrTableCellHeader02");
            this.xrTableCellHeader02.Name = "xrTableCellHeader02";
            this.xrTableCellHeader02.StylePriority.UseBorders = false;
            this.xrTableCellHeader02.Weight = 0.5858736672691114D;
            //
            // xrTableCellHeader12
            //
            this.xrTableCellHeader12.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader12, "xrTableCellHeader12");
            this.xrTableCellHeader12.Name = "xrTableCellHeader12";
            this.xrTableCellHeader12.Weight = 0.5858744355188995D;
            //
            // xrTableCellHeader22
            //
            this.xrTableCellHeader22.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader22, "xrTableCellHeader22");
            this.xrTableCellHeader22.Name = "xrTableCellHeader22";
            this.xrTableCellHeader22.Weight = 0.5858738643805201D;
            //
            // xrTableCellHeader32
            //
            this.xrTableCellHeader32.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader32, "xrTableCellHeader32");
            this.xrTableCellHeader32.Name = "xrTableCellHeader32";
            this.xrTableCellHeader32.Weight = 0.5847118816743598D;
            //
            // xrTableRowTableHeader2_1
            //
            this.xrTableRowTableHeader2_1.Borders = BorderSide.Bottom;
            this.xrTableRowTableHeader2_1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCellHeaderTimeStamp02_1,
                this.xrTableCellHeader02_1,
                this.xrTableCellHeader12_1,
                this.xrTableCellHeader22_1,
                this.xrTableCellHeader32_1});
            resources.ApplyResources(this.xrTableRowTableHeader2_1, "xrTableRowTableHeader2_1");
            this.xrTableRowTableHeader2_1.Name = "xrTableRowTableHeader2_1";
            this.xrTableRowTableHeader2_1.StylePriority.UseBorders = false;
            this.xrTableRowTableHeader2_1.Weight = 0.8216364087132124D;
            //
            // xrTableCellHeaderTimeStamp02_1
            //
            this.xrTableCellHeaderTimeStamp02_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeaderTimeStamp02_1, "xrTableCellHeaderTimeStamp02_1");
            this.xrTableCellHeaderTimeStamp02_1.Name = "xrTableCellHeaderTimeStamp02_1";
            this.xrTableCellHeaderTimeStamp02_1.Weight = 0.6307478579117427D;
            //
            // xrTableCellHeader02_1
            //
            this.xrTableCellHeader02_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader02_1, "xrTableCellHeader02_1");
            this.xrTableCellHeader02_1.Name = "xrTableCellHeader02_1";
            this.xrTableCellHeader02_1.Weight = 0.5858736672691114D;
            //
            // xrTableCellHeader12_1
            //
            this.xrTableCellHeader12_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader12_1, "xrTableCellHeader12_1");
            this.xrTableCellHeader12_1.Name = "xrTableCellHeader12_1";
            this.xrTableCellHeader12_1.Weight = 0.585874053070729D;
            //
            // xrTableCellHeader22_1
            //
            this.xrTableCellHeader22_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader22_1, "xrTableCellHeader22_1");
            this.xrTableCellHeader22_1.Name = "xrTableCellHeader22_1";
            this.xrTableCellHeader22_1.Weight = 0.5858742468286906D;
            //
            // xrTableCellHeader32_1
            //
            this.xrTableCellHeader32_1.CanGrow = false;
            resources.ApplyResources(this.xrTableCellHeader32_1, "xrTableCellHeader32_1");
            this.xrTableCellHeader32_1.Name = "xrTableCellHeader32_1";
            this.xrTableCellHeader32_1.Weight = 0.5847118816743597D;
            //
            // PageHeader
            //
            this.PageHeader.Controls.AddRange(new XRControl[] {
                this.xrLabel1,
                this.xrPictureBoxLogo,
                this.xrLabelToday,
                this.xrLine4});
            resources.ApplyResources(this.PageHeader, "PageHeader");
            this.PageHeader.Name = "PageHeader";
            //
            // ReportChart
            //
            this.Bands.AddRange(new Band[] {
                this.DetailChart,
                this.TopMargin,
                this.BottomMargin,
                this.DetailReportLegend,
                this.DetailReportStatistics,
                this.DetailReportTable,
                this.DetailReportTable1,
                this.DetailReportTable2,
                this.PageHeader});
            resources.ApplyResources(this, "$this");
            this.Margins = new Margins(94, 99, 10, 89);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = PaperKind.A4;
            this.Version = "12.1";
            ((ISupportInitialize)(this.xrTableLegend)).EndInit();
            ((ISupportInitialize)(this.xrTableStatistics)).EndInit();
            ((ISupportInitialize)(this.xrTableTableValues)).EndInit();
            ((ISupportInitialize)(this.xrTableTableHeader)).EndInit();
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this.xrTableHeader1)).EndInit();
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this.xrTableHeader2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
