/*
 * Edits one y axis of a chart in a single row: a name label, lower and upper bound spinners, a
 * display-unit picker, a linear/logarithmic picker and a small sample line in the curve's style.
 * The caller passes SetupParams to Setup, loads the current state with FillControls, checks it
 * with ValidateValues and writes it back with ApplyChanges. FillControls remembers the loaded unit
 * and scale type so that ApplyChanges can flag whether either changed. Choosing the logarithmic
 * scale pushes bounds that are zero or negative up to positive ones.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    public class FrameYScale : System.Windows.Forms.UserControl
    {
        #region Setup-Parameter ************************************************

        /// <summary>
        /// Describes the axis being edited. Setup reads it, and the paint handler reads the stored
        /// reference again on every repaint.
        /// </summary>
        public class SetupParams
        {
            public string      Name;
            public bool        IsConsumption;
            public ChannelData Channel;
            public Color       CurveColor;
            public int         CurveThickness;
            public DashStyle   CurveDashStyle;

            public SetupParams()
            {
                Name           = "";
                IsConsumption  = false;
                Channel        = null;
                CurveColor     = Color.Black;
                CurveThickness = 1;
                CurveDashStyle = DashStyle.Solid;
            }
        }

        /// <summary>
        /// Carries axis state into FillControls and out of ApplyChanges. Only ApplyChanges writes
        /// the two Changed flags.
        /// </summary>
        public class Values
        {
            public double Lower;
            public double Upper;
            public string DisplayUnit;
            public bool   DisplayUnitChanged;
            public bool   IsLogarithmic;
            public bool   ScaleChanged;

            public Values()
            {
                Lower = 0;
                Upper = 0;
                DisplayUnit = "";
                DisplayUnitChanged = false;
            }
        }

        #endregion

        #region Constants & Variables ******************************************

        /// <summary>
        /// Positions in comboBoxScale's item list, which InitializeComponent fills with two entries
        /// from resources.
        /// </summary>
        private const int indexLinear           = 0;
        private const int indexLogarithmic      = 1;

        /// <summary>
        /// Snapshot taken in FillControls. If ApplyChanges runs before any FillControls, the unit
        /// is compared against null.
        /// </summary>
        private string       oldDisplayUnit; 
        private bool         oldLogarithmic;
        /// <summary>
        /// Stays null until Setup runs, and the paint handler draws nothing while it is null.
        /// </summary>
        private SetupParams  setup;
        #endregion

        #region Methods ********************************************************

        public FrameYScale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Run this before FillControls so that the unit list is already populated when
        /// FillControls sets comboBoxUnit.Text.
        /// </summary>
        public void Setup(SetupParams setup)
        {
            this.setup = setup;
            labelName.Text = setup.Name;

            string[] displayUnits = UnitCollection.GetDisplayUnits(setup.Channel, setup.IsConsumption);
            comboBoxUnit.Properties.Items.AddRange(displayUnits);
        }

        public void FillControls(Values values)
        {
            // The bounds are set before the scale index below. Switching SelectedIndex to
            // logarithmic raises the change handler, and that handler may run checkLimits and lift
            // just-loaded bounds that are not positive.
            spinEditLower.Value = (decimal) values.Lower;
            spinEditUpper.Value = (decimal) values.Upper;

            comboBoxUnit.Text = values.DisplayUnit;
            if (values.IsLogarithmic)
            {
                comboBoxScale.SelectedIndex = indexLogarithmic;
            }
            else
            {
                comboBoxScale.SelectedIndex = indexLinear;
            }

            //set old display unit to hasChanges check
            oldDisplayUnit = values.DisplayUnit;
            oldLogarithmic = values.IsLogarithmic;
        }

        public void ApplyChanges(Values values)
        {
            values.Lower = (double) spinEditLower.Value;
            values.Upper = (double) spinEditUpper.Value;
            values.DisplayUnit = comboBoxUnit.Text;
            // This is a plain string comparison, so a unit that differs only in case counts as
            // changed.
            values.DisplayUnitChanged = (oldDisplayUnit != values.DisplayUnit);
            values.IsLogarithmic = (comboBoxScale.SelectedIndex == indexLogarithmic);
            values.ScaleChanged = (oldLogarithmic != values.IsLogarithmic);
        }

        /// <summary>
        /// Disabling the spinners also makes ValidateValues skip its bound checks. Re-enabling them
        /// while the scale is logarithmic repairs the bounds at once.
        /// </summary>
        public void EnableScaleChange(bool enable)
        {
            spinEditLower.Enabled = enable;
            spinEditUpper.Enabled = enable;

            if(enable && comboBoxScale.SelectedIndex == indexLogarithmic)
            {
                checkLimits();
            }
        }

        /// <summary>
        /// Stops at the first broken rule, shows an error box and focuses the lower spinner. For
        /// example, lower 5 with upper 5 fails the first rule. Lower 0 with upper 10 on a
        /// logarithmic scale fails the second.
        /// </summary>
        public bool ValidateValues()
        {
            if (spinEditLower.Enabled)
            {
                double vLower = (double)spinEditLower.Value;
                double vUpper = (double)spinEditUpper.Value;

                if (vLower >= vUpper)
                {
                    XtraMessageBox.Show(
                        Resources.ErrorYBoundsInvalid, 
                        Resources.Error, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);

                    spinEditLower.Focus();
                    spinEditLower.SelectAll();
                    return false;
                }
                if (comboBoxScale.SelectedIndex == indexLogarithmic && vLower <= 0)
                {
                    XtraMessageBox.Show(
                        Resources.ErrorLogarithmicBoundsInvalid, 
                        Resources.Error, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);

                    spinEditLower.Focus();
                    spinEditLower.SelectAll();
                    return false;
                }
            }
            
            return true;
        }

        #endregion

        #region Event Handlers *************************************************

        /// <summary>
        /// Runs for user selections and also for SelectedIndex changes made in FillControls.
        /// Logarithmic raises MaxValue on both spinners to decimal.MaxValue and repairs editable
        /// bounds. Linear sets MaxValue back to 0.
        /// </summary>
        private void comboBoxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxScale.SelectedIndex)
            {
                case indexLinear:
                    spinEditLower.Properties.MaxValue = 0;
                    spinEditUpper.Properties.MaxValue = 0;
                    break;
                case indexLogarithmic:
                    spinEditLower.Properties.MaxValue = decimal.MaxValue;
                    spinEditUpper.Properties.MaxValue = decimal.MaxValue;
                    if(spinEditLower.Enabled)
                    {
                        checkLimits();
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes both bounds positive and keeps lower below upper. For example, lower -2 and upper
        /// 0 become 0.1 and 10. Lower 50 and upper -1 first set upper to 10, and then, because 50
        /// &gt;= 10, set upper to 500.
        /// </summary>
        private void checkLimits()
        {
            if(spinEditLower.Value <= 0)
            {
                spinEditLower.Value = 0.1m;
            }

            if(spinEditUpper.Value <= 0)
            {
                spinEditUpper.Value = 10;
            } 
            
            if(spinEditLower.Value >= spinEditUpper.Value)
            {
                spinEditUpper.Value = 10 * spinEditLower.Value;
            }
        }

        /// <summary>
        /// Draws a diagonal from the bottom-left to the top-right corner of the sample panel, using
        /// the curve's colour and dash style. A thickness of 1 is drawn as 2, and any other
        /// thickness is drawn as given.
        /// </summary>
        private void panelControlLine_Paint(object sender, PaintEventArgs e)
        {
            if(setup == null)
            {
                return;
            }

            float thickness = setup.CurveThickness;
            if(thickness == 1)
            {
                thickness = 2;
            }

            Pen pen = new Pen(new SolidBrush(setup.CurveColor), thickness);
            pen.DashStyle = setup.CurveDashStyle;

            e.Graphics.DrawLine(pen, new Point(0, panelControlLine.Height), new Point(panelControlLine.Width, 0));
        }

        #endregion

        #region Designer-Code **************************************************

        private DevExpress.XtraEditors.SpinEdit spinEditUpper;
        private DevExpress.XtraEditors.SpinEdit spinEditLower;
        private System.Windows.Forms.Label labelName;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxUnit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxScale;
        private DevExpress.XtraEditors.PanelControl panelControlLine;

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base control release the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout code. Texts, positions and the two scale entries come from the control's
        /// resource file. Both text editors are set to pick-only, and the scale-change and paint
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameYScale));
            this.spinEditUpper = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLower = new DevExpress.XtraEditors.SpinEdit();
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxScale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControlLine = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.spinEditUpper, "spinEditUpper");
            this.spinEditUpper.Name = "spinEditUpper";
            this.spinEditUpper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            resources.ApplyResources(this.spinEditLower, "spinEditLower");
            this.spinEditLower.Name = "spinEditLower";
            this.spinEditLower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            resources.ApplyResources(this.comboBoxUnit, "comboBoxUnit");
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxUnit.Properties.Buttons"))))});
            this.comboBoxUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            resources.ApplyResources(this.comboBoxScale, "comboBoxScale");
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxScale.Properties.Buttons"))))});
            this.comboBoxScale.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxScale.Properties.Items"),
            resources.GetString("comboBoxScale.Properties.Items1")});
            this.comboBoxScale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxScale.SelectedIndexChanged += new System.EventHandler(this.comboBoxScale_SelectedIndexChanged);
            resources.ApplyResources(this.panelControlLine, "panelControlLine");
            this.panelControlLine.Name = "panelControlLine";
            this.panelControlLine.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlLine_Paint);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlLine);
            this.Controls.Add(this.comboBoxScale);
            this.Controls.Add(this.comboBoxUnit);
            this.Controls.Add(this.spinEditUpper);
            this.Controls.Add(this.spinEditLower);
            this.Controls.Add(this.labelName);
            this.Name = "FrameYScale";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
