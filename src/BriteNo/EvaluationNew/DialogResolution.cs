/*
 * Modal dialog that picks how a container's evaluations are resolved: all raw values, an automatic
 * mean interval, or a fixed mean interval chosen as a unit plus a value. Execute sets up the unit
 * list, loads the container's current state, shows the form and, on OK, writes the choice back,
 * returning whether anything changed. The interval list depends on the selected unit, so it is
 * refilled whenever the unit changes. The all-values option is disabled when any evaluation
 * combines more than one channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
	public class DialogResolution : DevExpress.XtraEditors.XtraForm
	{
		private IContainer components;
		#region VS Controls
		private SimpleButton buttonOK;
		private SimpleButton buttonCancel;
		private System.Windows.Forms.RadioButton radioButtonAutomatic;
		private System.Windows.Forms.RadioButton radioButtonFixed;
		private DevExpress.XtraEditors.LabelControl labelMeanInterval;
		private ComboBoxEdit comboBoxInterval;
		private ComboBoxEdit comboBoxIntervalUnit;
		private RadioButton radioButtonAllValues;
		#endregion

		public DialogResolution()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns false on Cancel, and also on OK when nothing differs from before.
		/// </summary>
		public static bool Execute(EvaluationContainer container)
		{
			using (DialogResolution dialog = new DialogResolution())
			{
				dialog.setupControls(container);
				dialog.fillControls(container);
				if (dialog.ShowDialog() == DialogResult.OK)
					return dialog.storeValues(container);
				else return false;
			}
		}

		private void fillIntervalSelection()
		{
			this.comboBoxInterval.Properties.Items.Clear();
			if (this.comboBoxIntervalUnit.SelectedIndex != -1)
			{
				int[] intervals = MeanInterval.GetAvailableValuesForUnit((MeanInterval.UnitType)this.comboBoxIntervalUnit.SelectedIndex);
				this.comboBoxInterval.Properties.Items.AddRange(intervals);
			}
		}

		private void setupControls(EvaluationContainer container)
		{
			this.comboBoxIntervalUnit.Properties.Items.Clear();
			// Items 0 to 6 are added in enum order, so a combo index equals its UnitType value;
			// fillIntervalSelection and storeValues rely on this when they cast the index.
			for (int i = 0; i <= 6; i++)
				this.comboBoxIntervalUnit.Properties.Items.Add(MeanInterval.GetUnitTypeStr((MeanInterval.UnitType)i));
			this.radioButtonAllValues.Enabled = !this.containsCombination(container);
		}

		private bool containsCombination(EvaluationContainer container)
		{
			Evaluation[] evaluations = container.GetEvaluations(true);
			foreach (Evaluation evaluation in evaluations)
				if (evaluation.Channels.Length > 1)
					return true;
			return false;
		}

		private void fillControls(EvaluationContainer container)
		{
			// All-values takes priority over the automatic flag. It is also chosen when the
			// container returns no evaluations.
			if (this.areActiveOnlyAllValues(container))
				this.radioButtonAllValues.Checked = true;
			else if (container.AutomaticMeanInterval)
				this.radioButtonAutomatic.Checked = true;
			else
				this.radioButtonFixed.Checked = true;
			this.comboBoxIntervalUnit.SelectedIndex = (int)container.MeanInterval.Unit;
			this.fillIntervalSelection();
			// IndexOf gives -1 when the stored value is not offered for the unit, which leaves
			// nothing selected.
			this.comboBoxInterval.SelectedIndex = this.comboBoxInterval.Properties.Items.IndexOf(container.MeanInterval.Value);
			this.enableButtons();
		}

		private bool storeValues(EvaluationContainer container)
		{
			bool changed = false;
			// This branch leaves the mean interval settings untouched and reports only whether any
			// evaluation was converted.
			if (this.radioButtonAllValues.Checked)
				changed = this.changeActiveToAllValues(container);
			else
			{
				// zjistim, jeslti neco zmenit
				bool oldAutomaticMeanInterval = container.AutomaticMeanInterval;
				MeanInterval oldMeanInterval = container.MeanInterval;
				bool oldAllValues = this.areActiveOnlyAllValues(container);
				// Leaving all-values mode turns those evaluations back into averages before the
				// interval settings are applied.
				if (oldAllValues)
					changed = this.changeAllValuesToAverage(container);
				container.AutomaticMeanInterval = this.radioButtonAutomatic.Checked;
				// In automatic mode the previous MeanInterval is kept, so only the flag can
				// change.
				if (this.radioButtonFixed.Checked)
					container.MeanInterval = new MeanInterval(int.Parse(this.comboBoxInterval.EditValue.ToString()), (MeanInterval.UnitType)this.comboBoxIntervalUnit.SelectedIndex);
				changed = changed || (oldAutomaticMeanInterval != container.AutomaticMeanInterval) ||
							!(oldMeanInterval == container.MeanInterval);
			}
			return changed;
		}

		private bool validate()
		{
			int interval;
			// Only fixed mode stores the interval, so the other modes need no value.
			if (!this.radioButtonFixed.Checked)
				return true;
			// For example, "0" is rejected and "15" accepted.
			if (!int.TryParse(this.comboBoxInterval.EditValue.ToString(), out interval) || interval <= 0)
			{
				XtraMessageBox.Show(Resources.ErrorMeanIntervalInvalid, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		private void enableButtons()
		{
			this.buttonOK.Enabled = this.radioButtonAutomatic.Checked || this.radioButtonAllValues.Checked ||
				(this.radioButtonFixed.Checked && this.comboBoxInterval.EditValue != null && this.comboBoxIntervalUnit.SelectedIndex >= 0);
		}

		private bool changeActiveToAllValues(EvaluationContainer container)
		{
			bool result = false;
			// Walks container.Evaluations by index so that i matches the index
			// ChangeBasicEvaluationType expects. Only active evaluations of a basic type are
			// converted.
			for (int i = 0; i < container.Evaluations.Count; i++)
				if (container.Evaluations[i].IsActive && EvaluationContainer.IsBasicEvaluation(container.Evaluations[i].GetType()))
				{
					container.ChangeBasicEvaluationType(i, typeof(EvaluationAllValues));
					result = true;

				}
			return result;
		}

		private bool changeAllValuesToAverage(EvaluationContainer container)
		{
			bool result = false;
			for (int i = 0; i < container.Evaluations.Count; i++)
				if (container.Evaluations[i].IsActive && container.Evaluations[i].GetType() == typeof(EvaluationAllValues))
				{
					container.ChangeBasicEvaluationType(i, typeof(EvaluationAverage));
					result = true;
				}
			return result;
		}

		private bool areActiveOnlyAllValues(EvaluationContainer container)
		{
			Evaluation[] evaluations = container.GetEvaluations(true);
			foreach (Evaluation evaluation in evaluations)
				if (!evaluation.IsAllValues)
					return false;
			return true;
		}

		/// <summary>
		/// Wired to CheckedChanged of all three radio buttons, so it runs for the button being
		/// unchecked as well as the one being checked.
		/// </summary>
		private void radioClick(object sender, EventArgs e)
		{
			this.labelMeanInterval.Enabled = this.radioButtonFixed.Checked;
			this.comboBoxInterval.Enabled = this.radioButtonFixed.Checked;
			this.comboBoxIntervalUnit.Enabled = this.radioButtonFixed.Checked;
			this.enableButtons();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Without a valid interval DialogResult stays unset and the dialog remains open.
			if (this.validate())
				this.DialogResult = DialogResult.OK;
		}

		private void comboBoxInterval_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.enableButtons();
		}

		private void comboBoxIntervalUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.fillIntervalSelection();
			// Keeps the previous interval value selected if the new unit offers it too.
			this.comboBoxInterval.SelectedIndex = this.comboBoxInterval.Properties.Items.IndexOf(this.comboBoxInterval.EditValue);
			this.enableButtons();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogResolution));
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
			this.radioButtonFixed = new System.Windows.Forms.RadioButton();
			this.labelMeanInterval = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxInterval = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxIntervalUnit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.radioButtonAllValues = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxInterval.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxIntervalUnit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// radioButtonAutomatic
			// 
			resources.ApplyResources(this.radioButtonAutomatic, "radioButtonAutomatic");
			this.radioButtonAutomatic.Checked = true;
			this.radioButtonAutomatic.Name = "radioButtonAutomatic";
			this.radioButtonAutomatic.TabStop = true;
			this.radioButtonAutomatic.UseVisualStyleBackColor = true;
			this.radioButtonAutomatic.CheckedChanged += new System.EventHandler(this.radioClick);
			// 
			// radioButtonFixed
			// 
			resources.ApplyResources(this.radioButtonFixed, "radioButtonFixed");
			this.radioButtonFixed.Name = "radioButtonFixed";
			this.radioButtonFixed.UseVisualStyleBackColor = true;
			this.radioButtonFixed.CheckedChanged += new System.EventHandler(this.radioClick);
			// 
			// labelMeanInterval
			// 
			resources.ApplyResources(this.labelMeanInterval, "labelMeanInterval");
			this.labelMeanInterval.Name = "labelMeanInterval";
			// 
			// comboBoxInterval
			// 
			resources.ApplyResources(this.comboBoxInterval, "comboBoxInterval");
			this.comboBoxInterval.Name = "comboBoxInterval";
			this.comboBoxInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxInterval.Properties.Buttons"))))});
			this.comboBoxInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxInterval.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterval_SelectedIndexChanged);
			// 
			// comboBoxIntervalUnit
			// 
			resources.ApplyResources(this.comboBoxIntervalUnit, "comboBoxIntervalUnit");
			this.comboBoxIntervalUnit.Name = "comboBoxIntervalUnit";
			this.comboBoxIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxIntervalUnit.Properties.Buttons"))))});
			this.comboBoxIntervalUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxIntervalUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxIntervalUnit_SelectedIndexChanged);
			// 
			// radioButtonAllValues
			// 
			resources.ApplyResources(this.radioButtonAllValues, "radioButtonAllValues");
			this.radioButtonAllValues.Name = "radioButtonAllValues";
			this.radioButtonAllValues.TabStop = true;
			this.radioButtonAllValues.UseVisualStyleBackColor = true;
			this.radioButtonAllValues.CheckedChanged += new System.EventHandler(this.radioClick);
			// 
			// DialogResolution
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.radioButtonAllValues);
			this.Controls.Add(this.comboBoxIntervalUnit);
			this.Controls.Add(this.comboBoxInterval);
			this.Controls.Add(this.labelMeanInterval);
			this.Controls.Add(this.radioButtonFixed);
			this.Controls.Add(this.radioButtonAutomatic);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogResolution";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.comboBoxInterval.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxIntervalUnit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
