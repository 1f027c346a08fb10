// Stand-in for the missing FormEvalProgress: written from this program's calls (FormChart, FormVOFChart).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
    public class FormEvalProgress : XtraForm
    {
        private LabelControl labelMessage;
        private ProgressBarControl progressBar;
        private SimpleButton buttonCancel;
        /// <summary>
        /// Called on Cancel. When it is null the Cancel button is disabled.
        /// </summary>
        private Action cancel;

        public FormEvalProgress()
        {
            labelMessage = new LabelControl();
            labelMessage.AutoSize = false;
            labelMessage.AutoEllipsis = true;
            labelMessage.SetBounds(12, 12, 376, 20);
            progressBar = new ProgressBarControl();
            progressBar.SetBounds(12, 40, 376, 20);
            buttonCancel = new SimpleButton();
            buttonCancel.Text = "Cancel";
            buttonCancel.SetBounds(313, 70, 75, 25);
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            Controls.AddRange(new Control[] { labelMessage, progressBar, buttonCancel });
            ClientSize = new Size(400, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // There is no close box, so the window ends only through its owner.
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.EvaluationTitle;
            // Created once, so a worker can hold these delegates for the whole run.
            ReportMessage = new AsyncWorker.ReportMessageProcedure(showMessage);
            ReportSteps = new AsyncWorker.ReportStepsProcedure(addSteps);
        }

        public AsyncWorker.ReportMessageProcedure ReportMessage { get; private set; }

        public AsyncWorker.ReportStepsProcedure ReportSteps { get; private set; }

        // A wait window with a message only, closed by the caller when its work is done.
        public void Execute(Form aOwner, string aMessage)
        {
            // Message mode hides the bar and button, and the height shrinks to the label row: 12 +
            // 20 + 12 = 44.
            progressBar.Visible = false;
            buttonCancel.Visible = false;
            ClientSize = new Size(400, 44);
            labelMessage.Text = aMessage;
            show(aOwner);
        }

        // A progress window over aSteps steps; the worker reports through ReportMessage and ReportSteps,
        // and the owner hides the window when the work ends.
        public void Execute(Form aOwner, int aSteps, Action aCancel)
        {
            cancel = aCancel;
            labelMessage.Text = "";
            // The maximum is at least 1, so zero or negative step counts still give a valid range.
            progressBar.Properties.Maximum = Math.Max(1, aSteps);
            progressBar.Position = 0;
            buttonCancel.Enabled = aCancel != null;
            show(aOwner);
        }

        private void show(Form aOwner)
        {
            // Centred over the owner only when the owner is visible. For example, owner Left 100
            // and Width 800 with a form Width of 416 give Left 292. Otherwise the window is
            // centred on the screen.
            if (aOwner != null && aOwner.Visible)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(aOwner.Left + (aOwner.Width - Width) / 2, aOwner.Top + (aOwner.Height - Height) / 2);
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            // A second Execute on a window that is already shown only re-centres and repaints it.
            if (!Visible)
            {
                Show(aOwner != null && aOwner.Visible ? aOwner : null);
            }
            // Refresh paints at once instead of waiting for the message loop.
            Refresh();
        }

        private void showMessage(string aMessage)
        {
            labelMessage.Text = aMessage;
            labelMessage.Refresh();
        }

        // Steps come as increments.
        private void addSteps(int aSteps)
        {
            // The position is clamped at the maximum. For example, maximum 10, position 9 and 3
            // more steps give 10.
            progressBar.Position = Math.Min(progressBar.Properties.Maximum, progressBar.Position + aSteps);
            progressBar.Refresh();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Disabled first, so one click calls cancel at most once until the next Execute
            // re-enables the button.
            buttonCancel.Enabled = false;
            if (cancel != null)
            {
                cancel();
            }
        }
    }
}
