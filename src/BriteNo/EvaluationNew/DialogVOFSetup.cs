// Stand-in for the missing DialogVOFSetup: written from this program's calls (FormChart, FormVOFChart); built on the DevExpress stand-in.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    // The volume-overflow setup: which curve, its colour, the consumption unit, the time span and
    // the histogram classes (automatic, or equidistant between two bounds).
    public class DialogVOFSetup : XtraForm
    {
        private Evaluation[] evaluations;
        private ComboBoxEdit comboBoxEvaluation, comboBoxUnit;
        private ColorEdit colorEdit;
        private DateEdit dateEditFrom, dateEditTo;
        private CheckEdit checkEditAutomatic;
        private SpinEdit spinEditLower, spinEditUpper, spinEditCount;
        /// <summary>
        /// Y of the next free row. Each addEdit call moves it down 28, and the buttons and
        /// ClientSize are placed from it, so every addEdit call must come before them. With the
        /// nine rows here, top ends at 12 + 9 × 28 = 264, the buttons sit at 272 and the client
        /// area is 309 high.
        /// </summary>
        private int top = 12;

        public DialogVOFSetup()
        {
            comboBoxEvaluation = addEdit(new ComboBoxEdit(), Resources.Curve);
            comboBoxEvaluation.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The handler is hooked before fillControls sets SelectedIndex. Setting the index
            // therefore fills the unit list and sets the curve's colour, and fillControls then
            // overwrites both with the stored values.
            comboBoxEvaluation.SelectedIndexChanged += new EventHandler(comboBoxEvaluation_SelectedIndexChanged);
            colorEdit = addEdit(new ColorEdit(), "Color");
            comboBoxUnit = addEdit(new ComboBoxEdit(), Resources.Consumption + " - " + Resources.DisplayUnit);
            comboBoxUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            dateEditFrom = addEdit(new DateEdit(), Resources.MeasureStart);
            dateEditTo = addEdit(new DateEdit(), Resources.MeasureEnd);
            foreach (DateEdit edit in new DateEdit[] { dateEditFrom, dateEditTo })
            {
                ((ISupportInitialize)edit.Properties).BeginInit();
                edit.Properties.VistaEditTime = DefaultBoolean.True;
                ((ISupportInitialize)edit.Properties).EndInit();
            }
            // The caption is empty because the check box shows its own caption text. The empty
            // label only keeps the row layout.
            checkEditAutomatic = addEdit(new CheckEdit(), "");
            checkEditAutomatic.Properties.Caption = "Automatic classes";
            checkEditAutomatic.CheckedChanged += new EventHandler(checkEditAutomatic_CheckedChanged);
            spinEditLower = addEdit(new SpinEdit(), Resources.LowerBound);
            spinEditUpper = addEdit(new SpinEdit(), Resources.UpperBound);
            spinEditCount = addEdit(new SpinEdit(), "Number of classes");
            spinEditLower.Properties.IsFloatValue = true;
            spinEditUpper.Properties.IsFloatValue = true;

            SimpleButton buttonOK = new SimpleButton();
            buttonOK.Text = "OK";
            buttonOK.SetBounds(232, top + 8, 75, 25);
            // OK has no DialogResult of its own. buttonOK_Click sets it only after validation, so
            // the dialog stays open on invalid input.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            SimpleButton buttonCancel = new SimpleButton();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(313, top + 8, 75, 25);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(400, top + 45);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.Histogram;
        }

        /// <summary>
        /// Adds a label at x 12 and the edit at x 168 on the current row, then moves to the next
        /// row.
        /// </summary>
        private T addEdit<T>(T aEdit, string aCaption) where T : Control
        {
            LabelControl label = new LabelControl();
            label.Text = aCaption;
            label.SetBounds(12, top + 3, 150, 20);
            aEdit.SetBounds(168, top, 220, 20);
            Controls.Add(label);
            Controls.Add(aEdit);
            top += 28;
            return aEdit;
        }

        // aContainer null: the curve is the one already set up and cannot be changed.
        public static bool Execute(EvaluationContainer aContainer, VOFContainer aVof)
        {
            using (DialogVOFSetup dialog = new DialogVOFSetup())
            {
                // Selecting the evaluation inside fillControls runs
                // comboBoxEvaluation_SelectedIndexChanged before the stored colour and unit are
                // applied.
                dialog.fillControls(aContainer, aVof);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // aVof is changed only on OK. On Cancel it is left as it was.
                dialog.applyChanges(aVof);
                return true;
            }
        }

        private void fillControls(EvaluationContainer aContainer, VOFContainer aVof)
        {
            // With no container, the only choice is the curve already set.
            evaluations = aContainer != null ? aContainer.GetHistogramEvaluations() : new Evaluation[] { aVof.Evaluation };
            foreach (Evaluation evaluation in evaluations)
            {
                comboBoxEvaluation.Properties.Items.Add(evaluation.ChartName);
            }
            // Choosing a curve is only possible when there is more than one candidate.
            comboBoxEvaluation.Enabled = evaluations.Length > 1;
            int index = Array.IndexOf(evaluations, aVof.Evaluation);
            // A curve that is not in the list falls back to the first entry.
            comboBoxEvaluation.SelectedIndex = index >= 0 ? index : 0;
            // With no curve set yet, the colour stays the one the selection handler took from the
            // selected curve.
            if (aVof.Evaluation != null)
            {
                colorEdit.Color = aVof.ChartSettings.Color;
            }
            if (!string.IsNullOrEmpty(aVof.ConsumptionUnit))
            {
                comboBoxUnit.Text = aVof.ConsumptionUnit;
            }
            dateEditFrom.DateTime = aVof.DisplayInterval.LowerBound;
            dateEditTo.DateTime = aVof.DisplayInterval.UpperBound;
            HistogramSettings settings = aVof.HistogramSettings;
            if (settings != null)
            {
                spinEditLower.Value = (decimal)settings.LowerBound;
                spinEditUpper.Value = (decimal)settings.UpperBound;
                spinEditCount.Value = settings.InnerIntervalCount;
            }
            else
            {
                // With no stored classes, the count defaults to 10 and the bounds keep the spin
                // edits' initial values.
                spinEditCount.Value = 10;
            }
            // Automatic is forced when no classes are stored, since there are no bounds to show.
            checkEditAutomatic.Checked = aVof.AutomaticHistogramSettings || settings == null;
            // Called directly because assigning Checked its current value raises no
            // CheckedChanged.
            updateControls();
        }

        private void applyChanges(VOFContainer aVof)
        {
            // SelectedIndex is at least 0 here, because buttonOK_Click rejects a missing
            // selection.
            aVof.Evaluation = evaluations[comboBoxEvaluation.SelectedIndex];
            aVof.ChartSettings.Color = colorEdit.Color;
            aVof.ConsumptionUnit = comboBoxUnit.Text;
            aVof.DisplayInterval = new ClosedTimeInterval(dateEditFrom.DateTime, dateEditTo.DateTime);
            aVof.AutomaticHistogramSettings = checkEditAutomatic.Checked;
            // Automatic classes are worked out again by the next evaluation.
            aVof.HistogramSettings = checkEditAutomatic.Checked ? null :
                new HistogramSettings((double)spinEditLower.Value, (double)spinEditUpper.Value, (int)spinEditCount.Value);
        }

        private void updateControls()
        {
            spinEditLower.Enabled = !checkEditAutomatic.Checked;
            spinEditUpper.Enabled = !checkEditAutomatic.Checked;
            spinEditCount.Enabled = !checkEditAutomatic.Checked;
        }

        private void comboBoxEvaluation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEvaluation.SelectedIndex < 0)
            {
                return;
            }
            Evaluation evaluation = evaluations[comboBoxEvaluation.SelectedIndex];
            // The current unit text is kept across the refill. If the new curve's units don't
            // contain it, the first unit is selected instead.
            string unit = comboBoxUnit.Text;
            comboBoxUnit.Properties.Items.Clear();
            comboBoxUnit.Properties.Items.AddRange(UnitCollection.GetDisplayUnits(evaluation.DefaultChannel, true));
            comboBoxUnit.Text = unit;
            if (comboBoxUnit.SelectedIndex == -1 && comboBoxUnit.Properties.Items.Count > 0)
            {
                comboBoxUnit.SelectedIndex = 0;
            }
            // Picking another curve resets the colour to that curve's own colour.
            colorEdit.Color = evaluation.CurveSettings.Color;
        }

        private void checkEditAutomatic_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEvaluation.SelectedIndex < 0)
            {
                XtraMessageBox.Show(this, Resources.CannotCreateHistogram, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Equal start and end times are rejected as well.
            if (dateEditFrom.DateTime >= dateEditTo.DateTime)
            {
                XtraMessageBox.Show(this, Resources.ErrorTimeSelectionInvalid, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dateEditFrom.Focus();
                return;
            }
            // Bounds and count are checked only for manual classes. Lower must be below upper, and
            // at least one class is required.
            if (!checkEditAutomatic.Checked && (spinEditLower.Value >= spinEditUpper.Value || spinEditCount.Value < 1))
            {
                XtraMessageBox.Show(this, Resources.ErrorYBoundsInvalid, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                spinEditLower.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
