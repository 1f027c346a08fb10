/*
 * Shows the begin and end x values of a chart zoom range, along with a check box that decides
 * whether zooming snaps to major axis ticks. Setup stores the parameters and loads the check box
 * state from the chart settings. After that, UpdateValues formats the nullable range ends as
 * timestamps. Toggling the check box writes the flag to the persisted default settings and to the
 * chart settings, and swaps the horizontal snapper on the range selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nevron.Chart;
using DevExpress.XtraEditors;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using BriteNo.Properties;
using DevExpress.XtraTab;

namespace BriteNo.EvaluationNew {
    public class FormZoom : XtraForm {
        #region Fields

        public class SetupParams {
            public NRangeSelection RangeSelection = null;
            public ChartSettings ChartSettings = null;
        }

        private System.ComponentModel.IContainer components;
        private LabelControl labelShifted;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private CheckEdit checkEditSnap;
        private LabelControl textEditXBegin;
        private LabelControl textEditXEnd;

        private SetupParams setup = null;

        #endregion

        #region Initialization & Destruction

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZoom));
            this.labelShifted = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditSnap = new DevExpress.XtraEditors.CheckEdit();
            this.textEditXBegin = new DevExpress.XtraEditors.LabelControl();
            this.textEditXEnd = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSnap.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelShifted
            // 
            resources.ApplyResources(this.labelShifted, "labelShifted");
            this.labelShifted.Name = "labelShifted";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEditSnap
            // 
            resources.ApplyResources(this.checkEditSnap, "checkEditSnap");
            this.checkEditSnap.Name = "checkEditSnap";
            this.checkEditSnap.Properties.Caption = resources.GetString("checkEditSnap.Properties.Caption");
            this.checkEditSnap.CheckedChanged += new System.EventHandler(this.checkEditSnap_CheckedChanged);
            // 
            // textEditXBegin
            // 
            resources.ApplyResources(this.textEditXBegin, "textEditXBegin");
            this.textEditXBegin.Name = "textEditXBegin";
            // 
            // textEditXEnd
            // 
            resources.ApplyResources(this.textEditXEnd, "textEditXEnd");
            this.textEditXEnd.Name = "textEditXEnd";
            // 
            // FormZoom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEditXEnd);
            this.Controls.Add(this.textEditXBegin);
            this.Controls.Add(this.checkEditSnap);
            this.Controls.Add(this.labelShifted);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormZoom";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSnap.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormZoom() {
            InitializeComponent();
        }

        #endregion

        #region Base Methods

        /// <summary>
        /// The setup field is assigned before Checked is set, because a changed Checked value
        /// raises the CheckedChanged handler, and that handler dereferences setup.
        /// </summary>
        public void Setup(SetupParams setup) {
            this.setup = setup;
            this.checkEditSnap.Checked = setup.ChartSettings.SnapZoomToTicks;
            this.textEditXBegin.Text = "";
            this.textEditXEnd.Text = "";
        }

        public class Values {
            public double? BeginX;
            public double? EndX;

            public Values() {
                BeginX = null;
                EndX = null;
            }
        }

        /// <summary>
        /// A null end blanks its label. The value is converted straight from the OLE Automation
        /// date, with no interval mapping.
        /// </summary>
        public void UpdateValues(Values values) {
            DateTime dt;
            if (values.BeginX.HasValue) {
                dt = DateTime.FromOADate(values.BeginX.Value);
                this.textEditXBegin.Text = dt.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");
            } else
                this.textEditXBegin.Text = "";
            
            if (values.EndX.HasValue) {
                dt = DateTime.FromOADate(values.EndX.Value);
                this.textEditXEnd.Text = dt.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");
            } else
                this.textEditXEnd.Text = "";
       }

        public void Clear() {
            this.textEditXBegin.Text = "";
            this.textEditXEnd.Text = "";
        }

        #endregion

        /// <summary>
        /// The defaults are loaded from storage first, so only the snap flag changes before they
        /// are written back. A major-tick snapper makes the range selection snap horizontally to
        /// major ticks, and a null snapper removes snapping.
        /// </summary>
        private void checkEditSnap_CheckedChanged(object sender, EventArgs e) {
            DefaultChartSettings.Load();
            DefaultChartSettings.Settings.Chart.SnapZoomToTicks = checkEditSnap.Checked;
            DefaultChartSettings.Store();
            setup.ChartSettings.SnapZoomToTicks = checkEditSnap.Checked;
            if (setup.ChartSettings.SnapZoomToTicks)
                setup.RangeSelection.HorizontalValueSnapper = new NAxisMajorTickSnapper();
            else
                setup.RangeSelection.HorizontalValueSnapper = null;
        }
    }
}
