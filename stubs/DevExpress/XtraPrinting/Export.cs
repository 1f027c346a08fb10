// Stand-in for DevExpress (XtraPrinting export): written from this program's calls; own text/HTML/RTF writers, NPOI for XLS/XLSX, PDFsharp for PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    public enum XlsxExportMode { SingleFile }
    public enum XlsExportMode { SingleFile }
    public enum TextExportMode { Value, Text }

    public class XlsxExportOptions
    {
        public XlsxExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
    }

    public class XlsExportOptions
    {
        public XlsExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
    }

    public class HtmlExportOptions
    {
        public string Title { get; set; }
    }

    public class TextExportOptions
    {
        public TextExportOptions()
        {
            Encoding = Encoding.UTF8;
            Separator = "\t";
        }
        public Encoding Encoding { get; set; }
        public string Separator { get; set; }
        public bool QuoteStringsWithSeparators { get; set; }
    }

    // The visible columns and rows of a view (or the captions and values of a layout), as values and as
    // display texts, and the writers for each export format.
    internal class ExportTable
    {
        public readonly List<string> Headers = new List<string>();
        public readonly List<object[]> Values = new List<object[]>();
        public readonly List<string[]> Texts = new List<string[]>();

        private IEnumerable<string[]> AllRows()
        {
            if (Headers.Count > 0) yield return Headers.ToArray();
            foreach (string[] row in Texts) yield return row;
        }

        // Leaf controls (and group captions, one text line high) in reading order; controls on one line form one row.
        public static ExportTable FromControl(Control aRoot)
        {
            List<KeyValuePair<Rectangle, string>> items = new List<KeyValuePair<Rectangle, string>>();
            Collect(aRoot, aRoot, Point.Empty, items);
            items.Sort((a, b) => a.Key.Top != b.Key.Top ? a.Key.Top.CompareTo(b.Key.Top) : a.Key.Left.CompareTo(b.Key.Left));
            ExportTable table = new ExportTable();
            List<string> row = null;
            int rowTop = 0, rowHeight = 0;
            foreach (KeyValuePair<Rectangle, string> item in items)
            {
                if (row == null || item.Key.Top >= rowTop + Math.Max(rowHeight / 2, 4))
                {
                    if (row != null) table.AddTextRow(row);
                    row = new List<string>();
                    rowTop = item.Key.Top;
                    rowHeight = item.Key.Height;
                }
                row.Add(item.Value);
            }
            if (row != null) table.AddTextRow(row);
            return table;
        }

        private void AddTextRow(List<string> aRow)
        {
            Texts.Add(aRow.ToArray());
            Values.Add(aRow.ToArray());
        }

        private static void Collect(Control aRoot, Control aControl, Point aOffset, List<KeyValuePair<Rectangle, string>> aItems)
        {
            foreach (Control c in aControl.Controls)
            {
                if (aRoot.Visible && !c.Visible) continue;
                Point p = new Point(aOffset.X + c.Left, aOffset.Y + c.Top);
                string text = c.Text;
                if (c is CheckBox) text = (((CheckBox)c).Checked ? "[x] " : "[ ] ") + text;
                bool leaf = c.Controls.Count == 0 || c is GroupBox || c is TabPage;
                if (leaf && !String.IsNullOrEmpty(text) && !(c is Button) && !(c is ScrollBar))
                    aItems.Add(new KeyValuePair<Rectangle, string>(new Rectangle(p, c is GroupBox ? new Size(c.Width, c.Font.Height) : c.Size), text));
                if (c is TabControl)
                {
                    TabPage page = ((TabControl)c).SelectedTab;
                    if (page != null) Collect(aRoot, page, p, aItems);
                }
                else if (c.Controls.Count > 0)
                    Collect(aRoot, c, p, aItems);
            }
        }

        public void WriteText(string aFileName, TextExportOptions aOptions)
        {
            string separator = aOptions.Separator ?? "\t";
            using (StreamWriter writer = new StreamWriter(aFileName, false, aOptions.Encoding ?? Encoding.UTF8))
            {
                foreach (string[] row in AllRows())
                {
                    string[] cells = new string[row.Length];
                    for (int i = 0; i < row.Length; i++)
                    {
                        cells[i] = row[i] ?? "";
                        if (aOptions.QuoteStringsWithSeparators && separator.Length > 0 && cells[i].Contains(separator))
                            cells[i] = "\"" + cells[i].Replace("\"", "\"\"") + "\"";
                    }
                    writer.WriteLine(String.Join(separator, cells));
                }
            }
        }

        public void WriteHtml(string aFileName, string aTitle)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE html>");
            sb.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(aTitle ?? "") + "</title></head><body>");
            sb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            if (Headers.Count > 0)
                sb.AppendLine("<tr>" + String.Concat(Headers.ConvertAll(h => "<th>" + WebUtility.HtmlEncode(h ?? "") + "</th>")) + "</tr>");
            foreach (string[] row in Texts)
                sb.AppendLine("<tr>" + String.Concat(Array.ConvertAll(row, c => "<td>" + WebUtility.HtmlEncode(c ?? "") + "</td>")) + "</tr>");
            sb.AppendLine("</table></body></html>");
            File.WriteAllText(aFileName, sb.ToString(), Encoding.UTF8);
        }

        public void WriteRtf(string aFileName)
        {
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18" + "\n");
            foreach (string[] row in AllRows())
            {
                sb.Append(@"\trowd\trgaph60");
                for (int i = 1; i <= row.Length; i++)
                    sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx" + (i * 9000 / Math.Max(1, row.Length)).ToString(CultureInfo.InvariantCulture));
                foreach (string cell in row) sb.Append(@"\pard\intbl " + RtfEscape(cell) + @"\cell");
                sb.Append(@"\row" + "\n");
            }
            sb.Append("}");
            File.WriteAllText(aFileName, sb.ToString(), Encoding.ASCII);
        }

        private static string RtfEscape(string aText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in aText ?? "")
            {
                if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                else if (ch == '\n') sb.Append(@"\line ");
                else if (ch == '\r') continue;
                else if (ch > 127) sb.Append(@"\u" + ((int)(short)ch).ToString(CultureInfo.InvariantCulture) + "?");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        public void WriteXls(string aFileName, bool aXlsx, TextExportMode aMode, bool aShowGridLines)
        {
            IWorkbook book = aXlsx ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            sheet.DisplayGridlines = aShowGridLines;
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            int r = 0;
            if (Headers.Count > 0)
            {
                IRow header = sheet.CreateRow(r++);
                for (int i = 0; i < Headers.Count; i++) header.CreateCell(i).SetCellValue(Headers[i]);
            }
            for (int n = 0; n < Texts.Count; n++)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < Texts[n].Length; i++)
                {
                    ICell cell = row.CreateCell(i);
                    object value = Values[n][i];
                    if (aMode == TextExportMode.Text || value == null || value is string) cell.SetCellValue(Texts[n][i]);
                    else if (value is DateTime) { cell.SetCellValue((DateTime)value); cell.CellStyle = dateStyle; }
                    else if (value is bool) cell.SetCellValue((bool)value);
                    else if (value is IConvertible && !(value is char) && !(value is Enum))
                    {
                        try { cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture)); }
                        catch (FormatException) { cell.SetCellValue(Texts[n][i]); }
                    }
                    else cell.SetCellValue(Texts[n][i]);
                }
            }
            using (FileStream stream = File.Create(aFileName)) book.Write(stream);
        }

        public void WritePdf(string aFileName)
        {
            PdfFonts.Register();
            PdfDocument document = new PdfDocument();
            XFont font = new XFont(PdfFonts.Family, 8);
            XFont bold = new XFont(PdfFonts.Family, 8, XFontStyleEx.Bold);
            const double margin = 40, lineHeight = 12;
            PdfPage page = null;
            XGraphics g = null;
            double y = 0;
            bool first = Headers.Count > 0;
            foreach (string[] row in AllRows())
            {
                if (page == null || y + lineHeight > page.Height.Point - margin)
                {
                    if (g != null) g.Dispose();
                    page = document.AddPage();
                    page.Size = PdfSharp.PageSize.A4;
                    if (row.Length > 6) page.Orientation = PdfSharp.PageOrientation.Landscape;
                    g = XGraphics.FromPdfPage(page);
                    y = margin;
                }
                double width = (page.Width.Point - 2 * margin) / Math.Max(1, row.Length);
                for (int i = 0; i < row.Length; i++)
                {
                    string text = (row[i] ?? "").Replace("\r", "").Replace('\n', ' ');
                    XFont f = first ? bold : font;
                    while (text.Length > 1 && g.MeasureString(text, f).Width > width - 4) text = text.Substring(0, text.Length - 1);
                    g.DrawString(text, f, XBrushes.Black, new XRect(margin + i * width, y, width, lineHeight), XStringFormats.TopLeft);
                }
                if (first) g.DrawLine(XPens.Black, margin, y + lineHeight, page.Width.Point - margin, y + lineHeight);
                first = false;
                y += lineHeight + 2;
            }
            if (page == null) document.AddPage();
            if (g != null) g.Dispose();
            document.Save(aFileName);
        }
    }

    // PDFsharp reads font files itself: one sans-serif face of the system serves every family asked for.
    internal class PdfFonts : IFontResolver
    {
        public const string Family = "Arial";
        private static bool _Registered;
        private readonly string _Regular, _Bold;

        private PdfFonts(string aRegular, string aBold)
        {
            _Regular = aRegular;
            _Bold = aBold ?? aRegular;
        }

        public static void Register()
        {
            if (_Registered) return;
            string fonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            string[][] candidates =
            {
                new[] { Path.Combine(fonts, "arial.ttf"), Path.Combine(fonts, "arialbd.ttf") },
                new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf" },
                new[] { "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf" },
            };
            foreach (string[] pair in candidates)
            {
                if (!File.Exists(pair[0])) continue;
                GlobalFontSettings.FontResolver = new PdfFonts(pair[0], File.Exists(pair[1]) ? pair[1] : null);
                _Registered = true;
                return;
            }
            throw new FileNotFoundException("No TrueType font (Arial, DejaVu Sans or Liberation Sans) found for the PDF export.");
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "bold" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName == "bold" ? _Bold : _Regular);
        }
    }
}
