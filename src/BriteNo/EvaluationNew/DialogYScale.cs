/*
 * Shows a modal dialog for the Y axis scale of several evaluations at once, with one FrameYScale
 * row per evaluation and one automatic/manual range choice shared by all. Execute runs setup,
 * which builds and stacks the rows and grows the form, then fillControls, which loads each
 * evaluation's bounds, unit and logarithmic flag into its row. The OK button closes the dialog
 * only after every row validates. On OK, applyChanges writes the rows back into the evaluations by
 * index and reports through evalChanged whether any unit or scale changed. The frames list,
 * indexed like the evaluations array, is the state these steps share, so setup must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace BriteNo.EvaluationNew
{
    public class DialogYScale : XtraForm
    {
        /// <summary>
        /// Row i edits evaluations[i]; built by setup and read by fillControls, validate,
        /// applyChanges and the range handler.
        /// </summary>
        private List<FrameYScale> frames;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label labelLowerBound;
        private System.Windows.Forms.Label labelUpperBound;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.RadioGroup radioGroupRange;
        private DevExpress.XtraEditors.LabelControl labelUnit;
        private DevExpress.XtraEditors.LabelControl labelControlScale;
        //-----------------------------------------------------------------------------------------
        public DialogYScale()
        {
            InitializeComponent();
        }
        //-----------------------------------------------------------------------------------------
        public static bool Execute(Evaluation[] evaluations, out bool evalChanged)
        {
            using (DialogYScale dlg = new DialogYScale())
            {
                dlg.setup(evaluations);
                dlg.fillControls(evaluations);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.applyChanges(evaluations, out evalChanged);
                    return true;
                }
                else
                {
                    // The out parameter must be assigned on this path too; cancelling never
                    // reports a change.
                    evalChanged = false;
                    return false;
                }
            }
        }
        //-----------------------------------------------------------------------------------------
        private void setup(Evaluation[] evaluations)
        {
            // Vertical position of the first row below the fixed controls. Each row goes directly
            // under the previous one, so with rows 40 pixels high the tops are 60, 100 and 140 and
            // the form grows by 120.
            int top = 60;

            frames = new List<FrameYScale>();
            for (int i = 0; i < evaluations.Length; i++)
            {
                FrameYScale frame = new FrameYScale();
                frame.Parent = this;
                frame.Left = 0;
                frame.Top = top;
                top += frame.Height;
    
                frames.Add(frame);

                this.Height += frame.Height;

                FrameYScale.SetupParams param = new FrameYScale.SetupParams();
                param.Name = evaluations[i].ChartName;
                param.IsConsumption = evaluations[i].IsConsumption;
                param.Channel = evaluations[i].DefaultChannel;
                param.CurveColor = evaluations[i].CurveSettings.Color;
                param.CurveDashStyle = evaluations[i].CurveSettings.Style;
                param.CurveThickness = evaluations[i].CurveSettings.Thickness;

                frame.Setup(param);
            }
        }
        //-----------------------------------------------------------------------------------------
        private void fillControls(Evaluation[] evaluations)
        {
            // Bei allen gleich
            radioGroupRange.EditValue = evaluations[0].CurveSettings.AutomaticRange;

            // The shared range mode comes from the first evaluation only, so an empty array fails
            // before this loop.
            for (int i = 0; i < evaluations.Length; i++)
            {
                FrameYScale.Values values = new FrameYScale.Values();
                values.Lower = evaluations[i].CurveSettings.RangeFrom;
                values.Upper = evaluations[i].CurveSettings.RangeTo;
                values.DisplayUnit = evaluations[i].DisplayUnit;
                values.IsLogarithmic = evaluations[i].CurveSettings.IsLogarithmic;

                frames[i].FillControls(values);
            }

            // Called directly so the bound labels and each row's scale inputs match the loaded
            // range mode before the dialog is shown.
            radioGroupRange_SelectedIndexChanged(radioGroupRange, null);
        }
        //-----------------------------------------------------------------------------------------
        private void applyChanges(Evaluation[] evaluations, out bool evalChanged)
        {
            // Starts false and turns true at the first row reporting a unit or scale change; later
            // rows are still written back but no longer checked.
            evalChanged = false;
            for (int i = 0; i < frames.Count; i++)
            {
                FrameYScale.Values values = new FrameYScale.Values();
                // The row writes its current inputs into values, which are read below.
                frames[i].ApplyChanges(values);

                // Bei allen gleich
                evaluations[i].CurveSettings.AutomaticRange = (bool)radioGroupRange.EditValue;

                // The shared range mode above goes to every evaluation, while bounds, unit and
                // logarithmic flag come from that evaluation's own row.
                evaluations[i].CurveSettings.RangeFrom = values.Lower;
                evaluations[i].CurveSettings.RangeTo = values.Upper;
                evaluations[i].DisplayUnit = values.DisplayUnit;
                evaluations[i].CurveSettings.IsLogarithmic = values.IsLogarithmic;

                if (!evalChanged)
                {
                    if (values.DisplayUnitChanged || values.ScaleChanged)
                        evalChanged = true;
                }
            }
        }
        //-----------------------------------------------------------------------------------------
        private bool validate()
        {
            // Stops at the first row that fails; with no rows the result is true.
            for (int i = 0; i < frames.Count; i++)
            {
                if (!frames[i].ValidateValues())
                    return false;
            }

            return true;
        }
        //-----------------------------------------------------------------------------------------
        #region Event handling

        private void radioGroupRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // EditValue true is what applyChanges stores as AutomaticRange, and it disables the
            // bound labels and the rows' scale inputs.
            labelLowerBound.Enabled = !(bool)radioGroupRange.EditValue;
            labelUpperBound.Enabled = !(bool)radioGroupRange.EditValue;

            for (int i = 0; i < frames.Count; i++)
                frames[i].EnableScaleChange(!(bool)radioGroupRange.EditValue);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult of its own, so a failed validation keeps the
            // dialog open. Enter reaches this handler as well because it is the accept button.
            if (validate())
                this.DialogResult = DialogResult.OK;
        }
        #endregion
        //-----------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogYScale));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelLowerBound = new System.Windows.Forms.Label();
            this.labelUpperBound = new System.Windows.Forms.Label();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupRange = new DevExpress.XtraEditors.RadioGroup();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScale = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelLowerBound
            // 
            resources.ApplyResources(this.labelLowerBound, "labelLowerBound");
            this.labelLowerBound.Name = "labelLowerBound";
            // 
            // labelUpperBound
            // 
            resources.ApplyResources(this.labelUpperBound, "labelUpperBound");
            this.labelUpperBound.Name = "labelUpperBound";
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
            // radioGroupRange
            // 
            resources.ApplyResources(this.radioGroupRange, "radioGroupRange");
            this.radioGroupRange.Name = "radioGroupRange";
            this.radioGroupRange.Properties.Columns = 2;
            this.radioGroupRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupRange.Properties.Items"), resources.GetString("radioGroupRange.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupRange.Properties.Items2"), resources.GetString("radioGroupRange.Properties.Items3"))});
            this.radioGroupRange.SelectedIndexChanged += new System.EventHandler(this.radioGroupRange_SelectedIndexChanged);
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            // 
            // labelControlScale
            // 
            resources.ApplyResources(this.labelControlScale, "labelControlScale");
            this.labelControlScale.Name = "labelControlScale";
            // 
            // DialogYScale
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelControlScale);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.radioGroupRange);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelUpperBound);
            this.Controls.Add(this.labelLowerBound);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogYScale";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRange.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
