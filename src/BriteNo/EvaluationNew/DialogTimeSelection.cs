/*
 * A modal dialog for editing a closed time interval, with separate date and time editors for each
 * bound. Execute copies values.Interval into the editors and shows the form; only on OK does it
 * rebuild the interval from the editors, so a cancelled dialog leaves values untouched. The OK
 * button runs validate first and closes the form only when the end is strictly after the start,
 * while Cancel closes through its preset DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    public class DialogTimeSelection : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.DateEdit dateEditFrom;
        private DevExpress.XtraEditors.TimeEdit timeEditFrom;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEditTo;
        private DevExpress.XtraEditors.TimeEdit timeEditTo;

        public DialogTimeSelection()
        {
            InitializeComponent();
        }

        public static bool Execute(Values values)
        {
            using (DialogTimeSelection dialog = new DialogTimeSelection())
            {
                dialog.fillControls(values);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dialog.applyChanges(values);
                    return true;
                }
                else
                    return false;
            }
        }

        private void fillControls(Values values)
        {
            this.dateEditFrom.DateTime = values.Interval.LowerBound;
            this.timeEditFrom.Time = values.Interval.LowerBound;

            this.dateEditTo.DateTime = values.Interval.UpperBound;
            this.timeEditTo.Time = values.Interval.UpperBound;

            // When either bound carries milliseconds, the culture's long time pattern gets
            // hundredths appended, so HH:mm:ss becomes HH:mm:ss.ff and the fraction is shown and
            // editable; otherwise the mask from resources stays.
            if ((values.Interval.LowerBound.Millisecond != 0) || (values.Interval.UpperBound.Millisecond != 0))
            {
                String mask = System.Globalization.DateTimeFormatInfo.CurrentInfo.LongTimePattern;
                mask = mask.Replace("ss", "ss.ff");
                this.timeEditFrom.Properties.Mask.EditMask = mask;
                this.timeEditTo.Properties.Mask.EditMask = mask;
            }
        }

        private void applyChanges(Values values)
        {
            // Each bound takes only the date part of its date editor and only the time of day of
            // its time editor, so any time part in the date editor or date part in the time editor
            // is discarded.
            values.Interval = new ClosedTimeInterval(
                dateEditFrom.DateTime.Date + timeEditFrom.Time.TimeOfDay,
                dateEditTo.DateTime.Date + timeEditTo.Time.TimeOfDay);
        }

        private Boolean validate()
        {
            DateTime dateTimeFrom = dateEditFrom.DateTime.Date + timeEditFrom.Time.TimeOfDay;
            DateTime dateTimeTo = dateEditTo.DateTime.Date + timeEditTo.Time.TimeOfDay;

            // Equal bounds are rejected as well, so a zero-length interval cannot be confirmed.
            if (dateTimeTo <= dateTimeFrom)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    Resources.ErrorTimeSelectionInvalid,
                    Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
                return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // If validation fails, DialogResult stays unset and the form stays open, so the user
            // can correct the entry.
            if (validate())
                DialogResult = DialogResult.OK;
        }

        private void dateEdit_Enter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.DateEdit dateEdit = sender as DevExpress.XtraEditors.DateEdit;

            // Selects a leading part of the text that ends before the first culture date
            // separator; if the separator is missing (-1) or comes first (0), the selection is
            // left alone.
            if (dateEdit.Text != null)
            {
                int separatorPos = dateEdit.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
                if (separatorPos > 0)
                    dateEdit.Select(0, separatorPos - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogTimeSelection));
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditFrom = new DevExpress.XtraEditors.DateEdit();
            this.timeEditFrom = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEditTo = new DevExpress.XtraEditors.DateEdit();
            this.timeEditTo = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTo.Properties)).BeginInit();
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
            // dateEditFrom
            // 
            resources.ApplyResources(this.dateEditFrom, "dateEditFrom");
            this.dateEditFrom.Name = "dateEditFrom";
            this.dateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditFrom.Properties.Buttons"))))});
            this.dateEditFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditFrom.Properties.Mask.MaskType")));
            this.dateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditFrom.Enter += new System.EventHandler(this.dateEdit_Enter);
            // 
            // timeEditFrom
            // 
            resources.ApplyResources(this.timeEditFrom, "timeEditFrom");
            this.timeEditFrom.Name = "timeEditFrom";
            this.timeEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("timeEditFrom.Properties.Mask.MaskType")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // dateEditTo
            // 
            resources.ApplyResources(this.dateEditTo, "dateEditTo");
            this.dateEditTo.Name = "dateEditTo";
            this.dateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditTo.Properties.Buttons"))))});
            this.dateEditTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditTo.Properties.Mask.MaskType")));
            this.dateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditTo.Enter += new System.EventHandler(this.dateEdit_Enter);
            // 
            // timeEditTo
            // 
            resources.ApplyResources(this.timeEditTo, "timeEditTo");
            this.timeEditTo.Name = "timeEditTo";
            this.timeEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("timeEditTo.Properties.Mask.MaskType")));
            // 
            // DialogTimeSelection
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dateEditTo);
            this.Controls.Add(this.timeEditTo);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dateEditFrom);
            this.Controls.Add(this.timeEditFrom);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogTimeSelection";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public class Values
        {
            public ClosedTimeInterval Interval;

            /// <summary>
            /// The default interval runs from now to exactly one day later.
            /// </summary>
            public Values()
            {
                DateTime now = DateTime.Now;
                Interval = new ClosedTimeInterval(now, now.AddDays(1));
            }
        }
    }
}
