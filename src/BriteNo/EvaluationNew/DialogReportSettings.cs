// Stand-in for the missing DialogReportSettings and DialogVOFReportSettings: written from this program's calls (FormChart, FormVOFChart); built on the DevExpress stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
    // What a report prints: one check box per part, kept in the user settings.
    public class DialogReportSettings : XtraForm
    {
        private SimpleButton buttonOK;

        public DialogReportSettings()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Print";
            buttonOK = new SimpleButton();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            SimpleButton buttonCancel = new SimpleButton();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            // Only the x positions count here; Run sets the tops below the last check.
            buttonOK.SetBounds(66, 0, 75, 25);
            buttonCancel.SetBounds(147, 0, 75, 25);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        protected CheckEdit AddCheck(string aCaption, bool aChecked)
        {
            CheckEdit check = new CheckEdit();
            check.Properties.Caption = aCaption;
            check.Checked = aChecked;
            // OK and Cancel are already in Controls, so the n-th check (counted from 0) lands at
            // 12 + 26n, the fourth at y 90. No other control may be added before the checks.
            check.SetBounds(12, 12 + 26 * (Controls.Count - 2), 210, 20);
            Controls.Add(check);
            return check;
        }

        protected bool Run(Form aOwner, int aChecks)
        {
            // aChecks must match the number of AddCheck calls: 4 checks put the buttons at 124 and
            // give a client height of 161.
            int top = 12 + 26 * aChecks + 8;
            foreach (Control c in Controls)
            {
                if (c is SimpleButton)
                {
                    c.Top = top;
                }
            }
            ClientSize = new Size(234, top + 37);
            return ShowDialog(aOwner) == DialogResult.OK;
        }

        public static ChartReportSettings Execute(FormChart aOwner)
        {
            // The settings are saved only on OK; Cancel returns null and saves nothing.
            ChartReportSettings settings = UserSettings.LoadChartReport();
            using (DialogReportSettings dialog = new DialogReportSettings())
            {
                CheckEdit chart = dialog.AddCheck("Chart", settings.PrintChart);
                CheckEdit legend = dialog.AddCheck("Legend", settings.PrintLegend);
                CheckEdit statistics = dialog.AddCheck("Statistics", settings.PrintStatistics);
                CheckEdit table = dialog.AddCheck("Table", settings.PrintTable);
                if (!dialog.Run(aOwner, 4))
                {
                    return null;
                }
                settings.PrintChart = chart.Checked;
                settings.PrintLegend = legend.Checked;
                settings.PrintStatistics = statistics.Checked;
                settings.PrintTable = table.Checked;
            }
            UserSettings.SaveChartReport(settings);
            return settings;
        }
    }

    public class DialogVOFReportSettings : DialogReportSettings
    {
        public static ChartVOFReportSettings Execute(FormVOFChart aOwner)
        {
            ChartVOFReportSettings settings = UserSettings.LoadVOFChartReport();
            using (DialogVOFReportSettings dialog = new DialogVOFReportSettings())
            {
                // The same layout, with two checks.
                CheckEdit chart = dialog.AddCheck(Properties.Resources.Histogram, settings.PrintChart);
                CheckEdit table = dialog.AddCheck("Table", settings.PrintTable);
                if (!dialog.Run(aOwner, 2))
                {
                    return null;
                }
                settings.PrintChart = chart.Checked;
                settings.PrintTable = table.Checked;
            }
            UserSettings.SaveVOFChartReport(settings);
            return settings;
        }
    }
}
