// Stand-in for the missing DialogCombinationOffline and DialogCombinationOnline: written from this program's calls (FormBrowse, FormChart, FrameStoredLogger, FrameCombination*); built on the DevExpress stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    // The curves of a combination, one frame per curve (as many as a chart shows), stacked in a
    // scrolling panel; below them the dialog's own settings and OK / Cancel. The dialog works on a
    // copy of the container, handed back through ref only on OK.
    public class DialogCombinationBase : XtraForm
    {
        protected FlowLayoutPanel panelFrames;
        protected Panel panelBottom;
        private SimpleButton buttonOK;

        public DialogCombinationBase()
        {
            panelFrames = new FlowLayoutPanel();
            panelFrames.FlowDirection = FlowDirection.TopDown;
            panelFrames.WrapContents = false;
            panelFrames.AutoScroll = true;
            panelFrames.Dock = DockStyle.Fill;
            panelBottom = new Panel();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 80;
            buttonOK = new SimpleButton();
            buttonOK.Text = "OK";
            // OK has no DialogResult. buttonOK_Click closes only when ValidateAll passes, and this
            // also holds for Enter through AcceptButton.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            SimpleButton buttonCancel = new SimpleButton();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 35;
            panelButtons.Controls.Add(buttonCancel);
            // Right to left: Cancel ends up rightmost, with OK to its left.
            panelButtons.Controls.Add(buttonOK);
            panelBottom.Controls.Add(panelButtons);
            ClientSize = new Size(980, 520);
            // Added before the bottom panel, so the bottom one is docked first and the frames fill
            // what is left.
            Controls.Add(panelFrames);
            Controls.Add(panelBottom);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.CombinationFileName;
        }

        protected void AddFrame(UserControl aFrame)
        {
            // Mono does not size a frame to its docked table, so the frame takes the height of the
            // table's rows whenever the frame lays them out anew.
            foreach (Control c in aFrame.Controls)
            {
                TableLayoutPanel table = c as TableLayoutPanel;
                if (table != null)
                {
                    table.Layout += (s, e) =>
                    {
                        // Margins plus the row heights as stored in the styles: margins 3 + 3 and
                        // rows 24 and 30 give 60. Only absolute rows give pixels; a percent row
                        // adds its percentage.
                        int height = aFrame.Margin.Top + aFrame.Margin.Bottom;
                        foreach (RowStyle row in table.RowStyles)
                        {
                            height += (int)row.Height;
                        }
                        aFrame.Height = height;
                    };
                }
            }
            panelFrames.Controls.Add(aFrame);
        }

        /// <summary>
        /// The base accepts everything; subclasses add their checks.
        /// </summary>
        protected virtual bool ValidateAll()
        {
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ValidateAll())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }

    public class DialogCombinationOffline : DialogCombinationBase
    {
        private List<FrameCombinationOffline> frames = new List<FrameCombinationOffline>();
        private FrameTimeSelection frameTimeSelection;
        private LabelControl labelIntervals;
        private EvaluationContainerOffline container;

        public DialogCombinationOffline()
        {
            frameTimeSelection = new FrameTimeSelection();
            frameTimeSelection.Location = new Point(8, 4);
            labelIntervals = new LabelControl();
            labelIntervals.AutoSize = false;
            labelIntervals.SetBounds(8, frameTimeSelection.Bottom + 4, 600, 20);
            // Room for the time selection and the interval label, plus 40 for the 35-high button
            // row.
            panelBottom.Height = labelIntervals.Bottom + 40;
            panelBottom.Controls.Add(frameTimeSelection);
            panelBottom.Controls.Add(labelIntervals);
        }

        public static bool Execute(ref EvaluationContainerOffline aContainer)
        {
            // No logger filter; the empty strings are not used.
            return Execute(ref aContainer, false, "", "", "");
        }

        // aOneLogger: only the channels of the logger aArea / aSite / aLoggerID are offered.
        public static bool Execute(ref EvaluationContainerOffline aContainer, bool aOneLogger, string aArea, string aSite, string aLoggerID)
        {
            List<FrameChannelList.RowChannel> channels = FrameChannelList.CreateDatasource(true);
            if (aOneLogger)
            {
                // The empty row (id 0, "no channel") stays.
                channels.RemoveAll(r => r.Id != 0 && !(r.Area == aArea && r.Site == aSite && r.LoggerID == aLoggerID));
            }
            // The dialog edits a copy. VOFContainer is taken over from the original, so the copy
            // refers to the same one.
            EvaluationContainerOffline copy = new EvaluationContainerOffline(aContainer);
            copy.VOFContainer = aContainer.VOFContainer;
            using (DialogCombinationOffline dialog = new DialogCombinationOffline())
            {
                dialog.setup(channels, copy);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The time selection reaches the copy only after OK.
                copy.TimeSelection = dialog.frameTimeSelection.TimeSelection;
                copy.TimeSelectionBounds = dialog.frameTimeSelection.TimeSelectionBounds;
            }
            // On Cancel the caller keeps its original container.
            aContainer = copy;
            return true;
        }

        private void setup(List<FrameChannelList.RowChannel> aChannels, EvaluationContainerOffline aContainer)
        {
            container = aContainer;
            Evaluation[] evaluations = aContainer.GetEvaluations(false);
            // Every existing curve gets a frame, even above the chart's maximum, and empty frames
            // fill up to that maximum. A maximum of 8 with 3 curves gives 8 frames, 3 of them
            // filled; 10 curves give 10 frames.
            int count = Math.Max(DefaultChartSettings.Settings.MaxCurveCount, evaluations.Length);
            for (int i = 0; i < count; i++)
            {
                FrameCombinationOffline frame = new FrameCombinationOffline();
                frame.Caption = (i + 1).ToString();
                // Column captions appear only over the first frame, as the header of the stack.
                frame.ShowColumnCaptions = i == 0;
                AddFrame(frame);
                frames.Add(frame);
                if (i < evaluations.Length)
                {
                    frame.Setup(aChannels, aContainer, evaluations[i]);
                    frame.Checked = evaluations[i].IsActive;
                }
                else
                {
                    frame.Setup(aChannels, aContainer);
                }
            }
            frameTimeSelection.TimeSelection = aContainer.TimeSelection;
            frameTimeSelection.TimeSelectionBounds = aContainer.TimeSelectionBounds;
            UpdateIntervals();
        }

        // Shows the span the chosen curves have data for.
        public void UpdateIntervals()
        {
            if (container == null)
            {
                return;
            }
            try
            {
                ClosedTimeInterval interval = container.MaxInterval;
                labelIntervals.Text = Resources.FirstValueTimeStamp + ": " + interval.LowerBound.ToString() + "    " +
                    Resources.LastValueTimeStamp + ": " + interval.UpperBound.ToString();
            }
            catch (Exception)
            {
                // No active curve with data.
                labelIntervals.Text = "";
            }
        }

        protected override bool ValidateAll()
        {
            // The checks run in this order: each frame, stopping at the first refused one; then at
            // least one evaluation from GetEvaluations(true); then the time selection.
            foreach (FrameCombinationOffline frame in frames)
            {
                if (!frame.ValidateValues())
                {
                    return false;
                }
            }
            if (container.GetEvaluations(true).Length == 0)
            {
                XtraMessageBox.Show(this, Resources.ErrorNoChannelsSelected, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return frameTimeSelection.ValidateTimeSelection();
        }
    }

    public class DialogCombinationOnline : DialogCombinationBase
    {
        private SpinEdit spinEditDownloadInterval, spinEditTimeScale, spinEditDisplayTicks;
        private EvaluationContainerOnline container;

        public DialogCombinationOnline()
        {
            spinEditDownloadInterval = addSpin("Download interval (s)", 0);
            spinEditTimeScale = addSpin("Time scale (s)", 1);
            spinEditDisplayTicks = addSpin("Display ticks", 2);
        }

        /// <summary>
        /// Columns are 200 px apart: column 2 puts the label at x 408 and the spin at 530.
        /// </summary>
        private SpinEdit addSpin(string aCaption, int aColumn)
        {
            LabelControl label = new LabelControl();
            label.Text = aCaption;
            label.SetBounds(8 + 200 * aColumn, 8, 120, 20);
            SpinEdit spin = new SpinEdit();
            spin.SetBounds(130 + 200 * aColumn, 5, 70, 20);
            panelBottom.Controls.Add(label);
            panelBottom.Controls.Add(spin);
            return spin;
        }

        public static bool Execute(ref EvaluationContainerOnline aContainer)
        {
            // The same copy rule as in the offline dialog applies.
            EvaluationContainerOnline copy = new EvaluationContainerOnline(aContainer);
            copy.VOFContainer = aContainer.VOFContainer;
            using (DialogCombinationOnline dialog = new DialogCombinationOnline())
            {
                dialog.setup(copy);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Decimal parts of the spins are dropped.
                copy.DownloadInterval = (int)dialog.spinEditDownloadInterval.Value;
                copy.TimeScale = (int)dialog.spinEditTimeScale.Value;
                copy.DisplayTicks = (int)dialog.spinEditDisplayTicks.Value;
            }
            // The curve ranges and intervals are kept for the next online session.
            copy.SaveSettings();
            // Nothing is saved on Cancel.
            aContainer = copy;
            return true;
        }

        private void setup(EvaluationContainerOnline aContainer)
        {
            container = aContainer;
            Evaluation[] evaluations = aContainer.GetEvaluations(false);
            int count = Math.Max(DefaultChartSettings.Settings.MaxCurveCount, evaluations.Length);
            for (int i = 0; i < count; i++)
            {
                // Frames are not kept here; online validation checks only the container and the
                // three spins.
                FrameCombinationOnline frame = new FrameCombinationOnline();
                frame.Caption = (i + 1).ToString();
                frame.ShowColumnCaptions = i == 0;
                AddFrame(frame);
                if (i < evaluations.Length)
                {
                    frame.Setup(aContainer, evaluations[i]);
                    frame.Checked = evaluations[i].IsActive;
                }
                else
                {
                    frame.Setup(aContainer);
                }
            }
            spinEditDownloadInterval.Value = aContainer.DownloadInterval;
            spinEditTimeScale.Value = aContainer.TimeScale;
            spinEditDisplayTicks.Value = aContainer.DisplayTicks;
        }

        protected override bool ValidateAll()
        {
            if (container.GetEvaluations(true).Length == 0)
            {
                XtraMessageBox.Show(this, Resources.ErrorNoChannelsSelected, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            foreach (SpinEdit spin in new SpinEdit[] { spinEditDownloadInterval, spinEditTimeScale, spinEditDisplayTicks })
            {
                // Each of the three must be at least 1; the first one below gets the focus.
                if (spin.Value < 1)
                {
                    XtraMessageBox.Show(this, Resources.IntervalIsEmpty, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    spin.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
