/*
 * Modal dialog that edits one Unit's pulse flag, measuring unit, consumption flag, display unit
 * and display factor. Execute builds the form, sets which fields can be edited for insert or edit
 * mode, copies the unit into the controls, shows the form, and writes trimmed values back into the
 * same object only when the dialog ends with OK. Save sets OK only after validate passes. Cancel
 * or Escape closes the form without touching the unit. In insert mode validate also rejects a key
 * that UnitCollection already returns a unit for.
 */
namespace BriteNo {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraDataLayout;
	
    public class DialogUnitEdit : XtraForm {

        /// <summary>
        /// Pass one of these as the inserting argument of Execute: INSERT enables the key fields
        /// and the duplicate check, EDIT leaves only the display factor editable.
        /// </summary>
        public const bool INSERT = true;
        public const bool EDIT = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEditDisplayUnit;
        private DevExpress.XtraEditors.TextEdit textEditMeasuringUnit;
        private DevExpress.XtraEditors.RadioGroup radioGroupIsPulse;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.RadioGroup radioGroupConsumption;
        private DevExpress.XtraEditors.SpinEdit spinEditDisplayFactor;
        private DevExpress.XtraEditors.LabelControl labelChannelType;
        private DevExpress.XtraEditors.LabelControl labelMeasuringUnit;
        private DevExpress.XtraEditors.LabelControl labelConsumption;
        private DevExpress.XtraEditors.LabelControl labelDisplayUnit;
        private DevExpress.XtraEditors.LabelControl labelDisplayFactor;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels, layout and radio item values are loaded from the form's resources; applyChanges
        /// and validate cast the radio values to Boolean, so those items must hold Boolean values.
        /// Both unit text boxes accept at most 5 characters.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogUnitEdit));
			this.textEditDisplayUnit = new DevExpress.XtraEditors.TextEdit();
			this.textEditMeasuringUnit = new DevExpress.XtraEditors.TextEdit();
			this.radioGroupIsPulse = new DevExpress.XtraEditors.RadioGroup();
			this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.radioGroupConsumption = new DevExpress.XtraEditors.RadioGroup();
			this.spinEditDisplayFactor = new DevExpress.XtraEditors.SpinEdit();
			this.labelChannelType = new DevExpress.XtraEditors.LabelControl();
			this.labelMeasuringUnit = new DevExpress.XtraEditors.LabelControl();
			this.labelConsumption = new DevExpress.XtraEditors.LabelControl();
			this.labelDisplayUnit = new DevExpress.XtraEditors.LabelControl();
			this.labelDisplayFactor = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.textEditDisplayUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMeasuringUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupIsPulse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupConsumption.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDisplayFactor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditDisplayUnit
			// 
			resources.ApplyResources(this.textEditDisplayUnit, "textEditDisplayUnit");
			this.textEditDisplayUnit.Name = "textEditDisplayUnit";
			this.textEditDisplayUnit.Properties.MaxLength = 5;
			// 
			// textEditMeasuringUnit
			// 
			resources.ApplyResources(this.textEditMeasuringUnit, "textEditMeasuringUnit");
			this.textEditMeasuringUnit.Name = "textEditMeasuringUnit";
			this.textEditMeasuringUnit.Properties.MaxLength = 5;
			// 
			// radioGroupIsPulse
			// 
			resources.ApplyResources(this.radioGroupIsPulse, "radioGroupIsPulse");
			this.radioGroupIsPulse.Name = "radioGroupIsPulse";
			this.radioGroupIsPulse.Properties.Columns = 2;
			this.radioGroupIsPulse.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupIsPulse.Properties.Items"), resources.GetString("radioGroupIsPulse.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupIsPulse.Properties.Items2"), resources.GetString("radioGroupIsPulse.Properties.Items3"))});
			// 
			// buttonSave
			// 
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// radioGroupConsumption
			// 
			resources.ApplyResources(this.radioGroupConsumption, "radioGroupConsumption");
			this.radioGroupConsumption.Name = "radioGroupConsumption";
			this.radioGroupConsumption.Properties.Columns = 2;
			this.radioGroupConsumption.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupConsumption.Properties.Items"), resources.GetString("radioGroupConsumption.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupConsumption.Properties.Items2"), resources.GetString("radioGroupConsumption.Properties.Items3"))});
			// 
			// spinEditDisplayFactor
			// 
			resources.ApplyResources(this.spinEditDisplayFactor, "spinEditDisplayFactor");
			this.spinEditDisplayFactor.Name = "spinEditDisplayFactor";
			this.spinEditDisplayFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditDisplayFactor.Properties.DisplayFormat.FormatString = "g6";
			this.spinEditDisplayFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// labelChannelType
			// 
			resources.ApplyResources(this.labelChannelType, "labelChannelType");
			this.labelChannelType.Name = "labelChannelType";
			// 
			// labelMeasuringUnit
			// 
			resources.ApplyResources(this.labelMeasuringUnit, "labelMeasuringUnit");
			this.labelMeasuringUnit.Name = "labelMeasuringUnit";
			// 
			// labelConsumption
			// 
			resources.ApplyResources(this.labelConsumption, "labelConsumption");
			this.labelConsumption.Name = "labelConsumption";
			// 
			// labelDisplayUnit
			// 
			resources.ApplyResources(this.labelDisplayUnit, "labelDisplayUnit");
			this.labelDisplayUnit.Name = "labelDisplayUnit";
			// 
			// labelDisplayFactor
			// 
			resources.ApplyResources(this.labelDisplayFactor, "labelDisplayFactor");
			this.labelDisplayFactor.Name = "labelDisplayFactor";
			// 
			// DialogUnitEdit
			// 
			this.AcceptButton = this.buttonSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.labelDisplayFactor);
			this.Controls.Add(this.labelDisplayUnit);
			this.Controls.Add(this.labelConsumption);
			this.Controls.Add(this.labelMeasuringUnit);
			this.Controls.Add(this.labelChannelType);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.spinEditDisplayFactor);
			this.Controls.Add(this.radioGroupIsPulse);
			this.Controls.Add(this.textEditMeasuringUnit);
			this.Controls.Add(this.textEditDisplayUnit);
			this.Controls.Add(this.radioGroupConsumption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogUnitEdit";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.textEditDisplayUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMeasuringUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupIsPulse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupConsumption.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDisplayFactor.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        public DialogUnitEdit() {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only after the user saved and the passed unit was changed in place; on
        /// cancel the unit is left as it was.
        /// </summary>
        public static bool Execute(Form owner, Unit unit, /*boolean*/bool inserting) {
            using (DialogUnitEdit dlg = new DialogUnitEdit()) {
                // validate reads the Enabled state set here to decide whether to check for
                // duplicates, so this must run before the dialog is shown.
                dlg.setupControls(inserting);
                dlg.fillControls(unit);
				if (dlg.ShowDialog(owner) == DialogResult.OK) {
                    dlg.applyChanges(unit);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Disabling radioGroupIsPulse also turns off the duplicate check in validate.
        /// </summary>
        private void setupControls(/*boolean*/bool inserting) {
            this.radioGroupIsPulse.Enabled = inserting;
            this.labelChannelType.Enabled = inserting;
			this.textEditMeasuringUnit.Enabled = inserting;
            this.labelMeasuringUnit.Enabled = inserting;
            this.radioGroupConsumption.Enabled = inserting;
            this.labelConsumption.Enabled = inserting;
            this.textEditDisplayUnit.Enabled = inserting;
            this.labelDisplayUnit.Enabled = inserting;
        }

        private void fillControls(Unit unit) {
            this.radioGroupIsPulse.EditValue = unit.IsPulse;
            this.textEditMeasuringUnit.Text = unit.MeasuringUnit;
            this.radioGroupConsumption.EditValue = unit.IsConsumption;
            this.textEditDisplayUnit.Text = unit.DisplayUnit;
            // The SpinEdit holds a decimal, so the double is converted explicitly; a NaN, infinite
            // or out-of-range value throws OverflowException here.
            this.spinEditDisplayFactor.EditValue = (Decimal)unit.DisplayFactor;
        }

        private void applyChanges(Unit unit) {
            unit.IsPulse = (Boolean)this.radioGroupIsPulse.EditValue;
            // Trimmed the same way as in validate, so the stored text matches the text that was
            // checked.
            unit.MeasuringUnit = this.textEditMeasuringUnit.Text.Trim();
            unit.IsConsumption = (Boolean)this.radioGroupConsumption.EditValue;
            unit.DisplayUnit = this.textEditDisplayUnit.Text.Trim();
            // Converts back to double, so a factor of 0.001 goes double to decimal to double.
            unit.DisplayFactor = (Double)((Decimal)this.spinEditDisplayFactor.EditValue);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and, for the
        /// first three, moves focus to the offending field.
        /// </summary>
        private Boolean validate() {
            if (this.textEditMeasuringUnit.Text.Trim() == "") {
                XtraMessageBox.Show(this, Properties.Resources.ErrorMeasurementUnitIsEmpty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textEditMeasuringUnit.Focus();
                return false;
            }
            if (this.textEditDisplayUnit.Text.Trim() == "") {
                XtraMessageBox.Show(this, Properties.Resources.ErrorDisplayUnitIsEmpty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textEditDisplayUnit.Focus();
                return false;
            }
            // Only exactly zero is rejected; negative factors pass.
            if ((Decimal)this.spinEditDisplayFactor.EditValue == 0) {
                XtraMessageBox.Show(this, Properties.Resources.ErrorDisplayFactorIsZero, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.spinEditDisplayFactor.Focus();
                return false;
            }
            /* Detect duplicate record */
            bool checkUnit = radioGroupIsPulse.Enabled;  // will be enabled only if inserting is true
            if(checkUnit)
            {
                // The four values together form the key; any non-null result counts as a
                // duplicate.
                Unit unit = UnitCollection.GetUnitByKey((Boolean)this.radioGroupIsPulse.EditValue, this.textEditMeasuringUnit.Text.Trim(), 
                                                        (Boolean)radioGroupConsumption.EditValue, textEditDisplayUnit.Text.Trim());
                if (unit != null) {
                    XtraMessageBox.Show(this, Properties.Resources.ErrorDuplicateUnit, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Leaving DialogResult unset when validation fails keeps the dialog open for correction.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e) {
            if (validate()) {
                this.DialogResult = DialogResult.OK;
            }
        }

    }

}
