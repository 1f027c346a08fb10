// Stand-in for the missing FrameLegend: written from this program's calls (FormLegend); lays out one curve's legend in a DevExpress layout control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriteNo.EvaluationNew
{
    public class FrameLegend : UserControl
    {
        public class SetupParams
        {
            public string CurveName = "";
            public string EvaluationName = "";
            /// <summary>
            /// Four channel slots. OperationN joins channel N+1 to the one before it, and
            /// Operation4 applies ConstantOperator.
            /// </summary>
            public string FullChannelName1 = "", FullChannelName2 = "", FullChannelName3 = "", FullChannelName4 = "";
            public string LoggerComment1 = "", LoggerComment2 = "", LoggerComment3 = "", LoggerComment4 = "";
            public string Operation1 = "", Operation2 = "", Operation3 = "", Operation4 = "";
            public double ConstantOperator;
            public Color CurveColor = Color.Black;
            public int CurveThickness = 1;
            public DashStyle CurveDashStyle = DashStyle.Solid;
        }

        /// <summary>
        /// Height of one legend row and width of the line sample, in pixels.
        /// </summary>
        private const int rowHeight = 22, lineWidth = 40;
        private LayoutControl layoutControl;
        private PanelControl panelControlLine;
        private SetupParams setup;

        public FrameLegend()
        {
            layoutControl = new LayoutControl();
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Root = new LayoutControlGroup();
            layoutControl.Root.GroupBordersVisible = false;
            layoutControl.Root.TextVisible = false;
            panelControlLine = new PanelControl();
            panelControlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The panel is not added to Controls here. Setup places it in the layout's first row.
            panelControlLine.Paint += new PaintEventHandler(panelControlLine_Paint);
            Controls.Add(layoutControl);
        }

        public LayoutControlGroup LayoutControlGroup
        {
            get { return layoutControl.Root; }
        }

        public void Setup(SetupParams aSetup)
        {
            setup = aSetup;
            List<string> lines = new List<string>();
            lines.Add(aSetup.EvaluationName);
            lines.Add(channelLine("", aSetup.FullChannelName1, aSetup.LoggerComment1));
            lines.Add(channelLine(aSetup.Operation1, aSetup.FullChannelName2, aSetup.LoggerComment2));
            lines.Add(channelLine(aSetup.Operation2, aSetup.FullChannelName3, aSetup.LoggerComment3));
            lines.Add(channelLine(aSetup.Operation3, aSetup.FullChannelName4, aSetup.LoggerComment4));
            // The constant line appears only when Operation4 is set.
            if (!string.IsNullOrEmpty(aSetup.Operation4))
            {
                lines.Add(aSetup.Operation4 + " " + aSetup.ConstantOperator.ToString());
            }
            // Drops an empty evaluation name and every slot without a channel.
            lines.RemoveAll(string.IsNullOrEmpty);

            Font bold = new Font(Font, FontStyle.Bold);
            // The width is the widest of sample plus bold name and each text line, with 12 px
            // padding. For example, a 100 px name gives 40 + 100 + 12 = 152.
            int width = lineWidth + TextRenderer.MeasureText(aSetup.CurveName ?? "", bold).Width + 12;
            foreach (string line in lines)
            {
                width = Math.Max(width, TextRenderer.MeasureText(line, Font).Width + 12);
            }

            // First row: the curve's line sample beside its name; below it one row per text line.
            List<BaseLayoutItem> items = new List<BaseLayoutItem>();
            items.Add(newItem(panelControlLine, new Rectangle(0, 0, lineWidth, rowHeight)));
            LabelControl labelName = newLabel(aSetup.CurveName);
            labelName.Font = bold;
            items.Add(newItem(labelName, new Rectangle(lineWidth, 0, width - lineWidth, rowHeight)));
            for (int i = 0; i < lines.Count; i++)
            {
                items.Add(newItem(newLabel(lines[i]), new Rectangle(0, (i + 1) * rowHeight, width, rowHeight)));
            }
            // One row for the name plus one per line. For example, three lines give 4 × 22 = 88.
            int height = (lines.Count + 1) * rowHeight;
            // All items are added inside one update, so the layout is computed once.
            layoutControl.BeginUpdate();
            layoutControl.Root.Items.AddRange(items.ToArray());
            layoutControl.Root.Size = new Size(width, height);
            layoutControl.EndUpdate();
            Size = new Size(width, height);
        }

        private static string channelLine(string aOperation, string aChannel, string aComment)
        {
            if (string.IsNullOrEmpty(aChannel))
            {
                return "";
            }
            // For example, operation "-", channel "B" and comment "c" give "- B (c)". A slot
            // without a channel gives "".
            string s = string.IsNullOrEmpty(aOperation) ? aChannel : aOperation + " " + aChannel;
            return string.IsNullOrEmpty(aComment) ? s : s + " (" + aComment + ")";
        }

        private static LabelControl newLabel(string aText)
        {
            LabelControl label = new LabelControl();
            label.AutoEllipsis = true;
            label.Text = aText;
            return label;
        }

        private static LayoutControlItem newItem(Control aControl, Rectangle aBounds)
        {
            LayoutControlItem item = new LayoutControlItem();
            item.Control = aControl;
            item.TextVisible = false;
            item.Location = aBounds.Location;
            item.Size = aBounds.Size;
            return item;
        }

        private void panelControlLine_Paint(object sender, PaintEventArgs e)
        {
            // Paint can arrive before Setup, when there is nothing to draw yet.
            if (setup == null)
            {
                return;
            }
            // The pen is at least 2 px wide, so a thin curve still shows in the sample.
            using (Pen pen = new Pen(setup.CurveColor, Math.Max(2, setup.CurveThickness)))
            {
                pen.DashStyle = setup.CurveDashStyle;
                int y = panelControlLine.Height / 2;
                // The line is drawn across the middle, 2 px in from each end.
                e.Graphics.DrawLine(pen, 2, y, panelControlLine.Width - 2, y);
            }
        }
    }
}
