// Stand-in for DevExpress (XtraReports): written from this program's calls; keeps the report's bands and controls and renders them as printed lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public enum VerticalAnchorStyles { None, Top, Bottom, Both }
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }

    public class StylePriority
    {
        public bool UseTextAlignment { get; set; }
        public bool UseFont { get; set; }
        public bool UsePadding { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
    }

    public class XRBinding
    {
        public XRBinding(string aPropertyName, object aDataSource, string aDataMember) : this(aPropertyName, aDataSource, aDataMember, null) { }

        public XRBinding(string aPropertyName, object aDataSource, string aDataMember, string aFormatString)
        {
            PropertyName = aPropertyName;
            DataSource = aDataSource;
            DataMember = aDataMember;
            FormatString = aFormatString;
        }

        internal readonly string PropertyName, DataMember, FormatString;
        internal readonly object DataSource;

        // Reads the member path from the row and sets the bound property of the control.
        internal void Apply(XRControl aControl, object aRow)
        {
            object value = aRow;
            foreach (string part in DataMember.Split('.'))
            {
                if (value == null) break;
                PropertyInfo pi = value.GetType().GetProperty(part);
                value = pi == null ? null : pi.GetValue(value, null);
            }
            PropertyInfo target = aControl.GetType().GetProperty(PropertyName);
            if (target == null) return;
            if (target.PropertyType == typeof(string))
                value = value == null ? "" : !String.IsNullOrEmpty(FormatString) ? String.Format(CultureInfo.CurrentCulture, FormatString, value) : Convert.ToString(value, CultureInfo.CurrentCulture);
            else if (value == null) return;
            else if (target.PropertyType.IsEnum) value = Enum.ToObject(target.PropertyType, Convert.ToInt32(value, CultureInfo.InvariantCulture));
            else if (!target.PropertyType.IsInstanceOfType(value)) value = Convert.ChangeType(value, target.PropertyType, CultureInfo.InvariantCulture);
            target.SetValue(aControl, value, null);
        }
    }

    public class XRBindingCollection : List<XRBinding>
    {
    }

    public class XRControlCollection : List<XRControl>
    {
    }

    public class XRControl : Component
    {
        public XRControl()
        {
            Visible = true;
            Text = "";
            StylePriority = new StylePriority();
            DataBindings = new XRBindingCollection();
            Controls = new XRControlCollection();
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; }
        public bool CanGrow { get; set; }
        public PaddingInfo Padding { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public StylePriority StylePriority { get; private set; }
        public XRBindingCollection DataBindings { get; private set; }
        public XRControlCollection Controls { get; private set; }

        internal void ApplyBindings(object aRow)
        {
            foreach (XRBinding b in DataBindings)
            {
                object row = aRow;
                if (row == null && b.DataSource is IList && ((IList)b.DataSource).Count > 0) row = ((IList)b.DataSource)[0];
                if (row != null) b.Apply(this, row);
            }
        }

        internal virtual void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            ApplyBindings(aRow);
            if (!String.IsNullOrEmpty(Text)) aSystem.AddText(Text);
            foreach (XRControl c in Controls) c.Render(aSystem, aRow);
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; }
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(); }
        public XRTableCellCollection Cells { get; private set; }
        public double Weight { get; set; }

        internal override void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            List<string> texts = new List<string>();
            List<float> widths = new List<float>();
            double total = 0;
            foreach (XRTableCell c in Cells) if (c.Visible) total += c.Weight > 0 ? c.Weight : 1;
            foreach (XRTableCell c in Cells)
            {
                if (!c.Visible) continue;
                c.ApplyBindings(aRow);
                texts.Add(c.Text);
                widths.Add((float)((c.Weight > 0 ? c.Weight : 1) / total));
            }
            aSystem.Lines.Add(new PrintLine { Cells = texts.ToArray(), Widths = widths.ToArray() });
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(); }
        public XRTableRowCollection Rows { get; private set; }

        internal override void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            foreach (XRTableRow r in Rows) r.Render(aSystem, aRow);
        }

        /// <summary>
        /// Empty in this stub. In XtraReports, a table's BeginInit and EndInit hold back its cell
        /// layout until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XRLine : XRControl
    {
        public XRLine() { LineWidth = 1; ForeColor = Color.Black; }
        public int LineWidth { get; set; }
        public LineDirection LineDirection { get; set; }
        public DashStyle LineStyle { get; set; }
        public Color ForeColor { get; set; }

        internal override void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            ApplyBindings(aRow);
            aSystem.Lines.Add(new PrintLine { Rule = true, RuleColor = ForeColor, RuleWidth = LineWidth, RuleStyle = LineStyle });
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        internal override void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            ApplyBindings(aRow);
            if (Image != null) aSystem.Lines.Add(new PrintLine { Picture = Image });
        }
    }

    public class BandCollection : List<Band>
    {
    }

    public class Band : XRControl
    {
        public bool Expanded { get; set; }
        internal virtual int Order { get { return 4; } }
    }

    public class TopMarginBand : Band { internal override int Order { get { return 0; } } }
    public class ReportHeaderBand : Band { internal override int Order { get { return 1; } } }
    public class PageHeaderBand : Band { internal override int Order { get { return 2; } } }
    public class GroupHeaderBand : Band
    {
        internal override int Order { get { return 3; } }
        public bool RepeatEveryPage { get; set; }
    }
    public class DetailBand : Band { internal override int Order { get { return 4; } } }
    public class ReportFooterBand : Band { internal override int Order { get { return 6; } } }
    public class BottomMarginBand : Band { internal override int Order { get { return 7; } } }

    public class DetailReportBand : Band
    {
        public DetailReportBand() { Bands = new BandCollection(); }
        public BandCollection Bands { get; private set; }
        public object DataSource { get; set; }
        public int Level { get; set; }
        internal override int Order { get { return 5; } }

        internal override void Render(PrintingSystemBase aSystem, object aRow)
        {
            if (!Visible) return;
            IList rows = DataSource as IList;
            XtraReport.RenderBands(aSystem, Bands, rows, aRow);
        }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public XtraReport()
        {
            Bands = new BandCollection();
            PrintingSystem = new PrintingSystem();
            Margins = new Margins(100, 100, 100, 100);
            PaperKind = PaperKind.A4;
        }

        public BandCollection Bands { get; private set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public string Version { get; set; }
        internal readonly PrintingSystem PrintingSystem;

        // Lays the bands out in print order; margins are in tenths of a millimetre.
        public void CreateDocument()
        {
            PrintingSystem.Lines.Clear();
            Margins m = new Margins(Tenths(Margins.Left), Tenths(Margins.Right), Tenths(Margins.Top), Tenths(Margins.Bottom));
            PrintingSystem.PageSettings.Assign(m, PaperKind, false);
            RenderBands(PrintingSystem, Bands, null, null);
        }

        private static int Tenths(int aTenthsOfMillimetre)
        {
            return (int)Math.Round(aTenthsOfMillimetre * 100 / 254.0);
        }

        internal static void RenderBands(PrintingSystemBase aSystem, BandCollection aBands, IList aRows, object aRow)
        {
            List<Band> bands = new List<Band>(aBands);
            bands.Sort((a, b) => a.Order != b.Order ? a.Order.CompareTo(b.Order)
                : a is DetailReportBand && b is DetailReportBand ? ((DetailReportBand)a).Level.CompareTo(((DetailReportBand)b).Level) : 0);
            // Each band renders once and nothing is split into pages. So a page header or a
            // RepeatEveryPage group header prints once here, unlike XtraReports, which repeats
            // them on every page.
            foreach (Band band in bands)
            {
                object first = aRows != null && aRows.Count > 0 ? aRows[0] : aRow;
                if (band is DetailBand && aRows != null)
                    foreach (object row in aRows) band.Render(aSystem, row);
                else if (band is DetailReportBand)
                    band.Render(aSystem, first);
                else
                {
                    if (!band.Visible) continue;
                    foreach (XRControl c in band.Controls) c.Render(aSystem, first);
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ReportPrintTool
    {
        public ReportPrintTool(XtraReport aReport)
        {
            PreviewRibbonForm = new PrintPreviewRibbonFormEx();
            PreviewRibbonForm.PrintingSystem = aReport.PrintingSystem;
        }

        public PrintPreviewRibbonFormEx PreviewRibbonForm { get; private set; }
    }
}
