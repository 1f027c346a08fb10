/*
 * Shows a chart marker's x position, an optional shifted x position and one frame of y values per
 * curve, either as a live tool window or as a modal legend dialog. Setup must run before
 * UpdateValues or Clear, because it stores the parameters and builds the frame list that those
 * methods read. Setup creates one FrameMarker per entry of SetupParams.YValues, stacks the visible
 * ones and grows the form to fit them. UpdateValues turns OLE Automation dates into timestamps
 * through the MeanInterval and hands each y value to the frame with the same index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nevron.Chart;
using DevExpress.XtraEditors;
using System.Globalization;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew {
    public class FormMarker : XtraForm {
        public enum FormDisplayReason {
            NewMarker, Move, Legend, Configuration
        }  

        /// <summary>
        /// Holds one marker reading; X and ShiftedX are OLE Automation dates, and YValues has one
        /// slot per possible curve, each starting null.
        /// </summary>
        public class Values {
            public double X;
            public double ShiftedX;
            public double?[] YValues;

            public Values() {
                X = 0.0;
                ShiftedX = 0.0;
                YValues = new double?[DefaultChartSettings.Settings.MaxCurveCount];
                for (int i = 0; i < YValues.Length; i++) {
                    YValues[i] = null;
                }
            }
        }

        /// <summary>
        /// Holds the layout options for Setup; each YValues slot is filled with its own
        /// FrameMarker.SetupParams, so Setup can read Visible without null checks. MeanInterval
        /// starts null and must be assigned before UpdateValues is called.
        /// </summary>
        public class SetupParams {
            public bool ShiftedXVisible = false;
            public MeanInterval MeanInterval = null;
            public FrameMarker.SetupParams[] YValues = null;
            public FormDisplayReason DisplayReason = FormDisplayReason.Legend;

            public SetupParams() {
                YValues = new FrameMarker.SetupParams[DefaultChartSettings.Settings.MaxCurveCount];
                for (int i = 0; i < YValues.Length; i++) {
                    YValues[i] = new FrameMarker.SetupParams();
                }
            }
        }

        #region Fields

        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControlHelp;
        private LabelControl labelShifted;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private CheckEdit checkEditSnap;
        private LabelControl textEditX;
        private LabelControl textEditShifted;

        private SetupParams setup = null;
        private List<FrameMarker> frames = null;

        #endregion

        #region Initialization & Destruction

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarker));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHelp = new DevExpress.XtraEditors.LabelControl();
            this.labelShifted = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSnap = new DevExpress.XtraEditors.CheckEdit();
            this.textEditX = new DevExpress.XtraEditors.LabelControl();
            this.textEditShifted = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSnap.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControlHelp
            // 
            resources.ApplyResources(this.labelControlHelp, "labelControlHelp");
            this.labelControlHelp.Name = "labelControlHelp";
            // 
            // labelShifted
            // 
            resources.ApplyResources(this.labelShifted, "labelShifted");
            this.labelShifted.Name = "labelShifted";
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonOK.Name = "simpleButtonOK";
            // 
            // checkEditSnap
            // 
            resources.ApplyResources(this.checkEditSnap, "checkEditSnap");
            this.checkEditSnap.Name = "checkEditSnap";
            this.checkEditSnap.Properties.Caption = resources.GetString("checkEditSnap.Properties.Caption");
            // 
            // textEditX
            // 
            resources.ApplyResources(this.textEditX, "textEditX");
            this.textEditX.Name = "textEditX";
            // 
            // textEditShifted
            // 
            resources.ApplyResources(this.textEditShifted, "textEditShifted");
            this.textEditShifted.Name = "textEditShifted";
            // 
            // FormMarker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditShifted);
            this.Controls.Add(this.textEditX);
            this.Controls.Add(this.checkEditSnap);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelShifted);
            this.Controls.Add(this.labelControlHelp);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMarker";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMarker_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSnap.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormMarker() {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Mirrors the snap check box directly; nothing here stores the value anywhere else.
        /// </summary>
        public bool SnapMarkerToData {
            get { return this.checkEditSnap.Checked; }
            set { this.checkEditSnap.Checked = value; }
        }
	   
        #endregion

        #region Base Methods

        /// <summary>
        /// Frames are placed from ySize downward, starting 60 pixels from the top, or 34 when the
        /// shifted row is hidden and the form shrinks by 26. Hidden frames are added at the current
        /// ySize but take no space. For example, two visible frames of height 20 get tops 60 and
        /// 80, and the form grows by 40. Heights change relative to the current size, so each call
        /// adds to the effects of any earlier call.
        /// </summary>
        public void Setup(SetupParams setup) {
            this.setup = setup;
            int ySize = 60;
            this.labelShifted.Visible = setup.ShiftedXVisible;
            this.textEditShifted.Visible = setup.ShiftedXVisible;
            if (!setup.ShiftedXVisible) {
                this.Height -= 26;
                ySize -= 26;
            }
            this.frames = new List<FrameMarker>();
            for (int i = 0; i < setup.YValues.Length; i++) {
                FrameMarker f = new FrameMarker();
                f.Parent = this;
                f.Left = 0;
                f.Top = ySize;
                f.Setup(setup.YValues[i]);
                if (setup.YValues[i].Visible) {
                    ySize += f.Height;
                    this.Height += f.Height;
                }
                this.frames.Add(f);
            }

            // Only NewMarker enables the snap check box; Legend and Configuration both fall to the
            // default, which shows the OK button and uses a dialog border.
            switch (setup.DisplayReason) {
                case FormDisplayReason.Move:
                    this.labelControlHelp.Text = Resources.DisplayReasonMove;
                    this.labelControlHelp.Visible = true;
                    this.simpleButtonOK.Visible = false;
                    this.checkEditSnap.Enabled = false;
                    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                    break;
                case FormDisplayReason.NewMarker:
                    this.labelControlHelp.Text = Resources.DisplayReasonNewMarker;
                    this.labelControlHelp.Visible = true;
                    this.simpleButtonOK.Visible = false;
                    this.checkEditSnap.Enabled = true;
                    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                    break;
                default:
                    this.labelControlHelp.Visible = false;
                    this.simpleButtonOK.Visible = true;
                    this.checkEditSnap.Enabled = false;
                    this.FormBorderStyle = FormBorderStyle.FixedDialog;
                    break;
            }
        }

        /// <summary>
        /// The ".FF" suffix prints up to two fractional second digits and drops trailing zeros, so
        /// a fractional day part of .5 shows as 12:00:00.
        /// </summary>
        public void UpdateValues(Values values) {
            DateTime dt;

            dt = setup.MeanInterval.GetFirstTimeStamp(DateTime.FromOADate(values.X));
            this.textEditX.Text = dt.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");

            dt = setup.MeanInterval.GetFirstTimeStamp(DateTime.FromOADate(values.ShiftedX));
            this.textEditShifted.Text = dt.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");

            // This loop indexes values.YValues by frame index, so that array needs at least as
            // many entries as setup.YValues had.
            for (int i = 0; i < this.frames.Count; i++) {
                this.frames[i].UpdateValues(values.YValues[i]);
            }
        }

        public void Clear() {
            this.textEditX.Text = "";
            this.textEditShifted.Text = "";
            for (int i = 0; i < this.frames.Count; i++) {
                this.frames[i].Clear();
            }
        }

        /// <summary>
        /// Overwrites DisplayReason on the caller's setup object with Legend, shows the form
        /// modally and disposes it once the dialog closes.
        /// </summary>
        public static void Execute(SetupParams setup, Values values, bool snapMarkerToData) {
            FormMarker f = new FormMarker();
            f.StartPosition = FormStartPosition.CenterParent;
            setup.DisplayReason = FormDisplayReason.Legend;
            f.Setup(setup);
            f.SnapMarkerToData = snapMarkerToData;
            f.UpdateValues(values);
            f.ShowDialog();
            f.Dispose();
        }

        #endregion

        /// <summary>
        /// Because KeyPreview is on, Escape reaches this handler even while a child control has
        /// focus.
        /// </summary>
        private void FormMarker_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }
    }
}
