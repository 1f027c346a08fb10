using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;
using System.Drawing.Drawing2D;

namespace BriteNo.EvaluationNew
{
	/// <summary>
	/// Control for entering the Y axis label
	/// </summary>
	public class FrameYLabel : UserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit textEditLabel;
		private DevExpress.XtraEditors.LabelControl labelName;
		private DevExpress.XtraEditors.PanelControl panelControlLine;

		//setup parameters
		private SetupParams setup;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameYLabel));
            this.textEditLabel = new DevExpress.XtraEditors.TextEdit();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.panelControlLine = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditLabel
            // 
            resources.ApplyResources(this.textEditLabel, "textEditLabel");
            this.textEditLabel.Name = "textEditLabel";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // panelControlLine
            // 
            resources.ApplyResources(this.panelControlLine, "panelControlLine");
            this.panelControlLine.Name = "panelControlLine";
            this.panelControlLine.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlLine_Paint);
            // 
            // FrameYLabel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlLine);
            this.Controls.Add(this.textEditLabel);
            this.Controls.Add(this.labelName);
            this.Name = "FrameYLabel";
            ((System.ComponentModel.ISupportInitialize)(this.textEditLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public FrameYLabel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes the FrameYLabel
		/// </summary>
		/// <param name="setup">setup parameters</param>
		public void Setup(SetupParams setup)
		{
			this.setup= setup;
			// Setup must run before FillControls, which reads the channel comment from it.
			labelName.Text= String.Format(Resources.YAxisLabel, setup.AxisIndex) + ":";
		}

		/// <summary>
		/// Fills the controls
		/// </summary>
		/// <param name="values">values</param>
		public void FillControls(Values values)
		{
			// In automatic mode the editor shows the channel comment, so the user sees the label
			// that will be used.
			if(values.AutomaticYLabel)
				textEditLabel.Text= setup.ChannelComment;
			else
				textEditLabel.Text= values.YLabel;
		}

		/// <summary>
		/// Applies changes in the display
		/// </summary>
		/// <param name="values">values</param>
		public void ApplyChanges(Values values)
		{
			// An empty or whitespace-only entry, or one equal to the channel comment, switches back
			// to automatic labelling. YLabel is empty in automatic mode.
			string text= textEditLabel.Text.Trim();
			values.AutomaticYLabel= text == "" || text == (setup.ChannelComment ?? "").Trim();
			values.YLabel= values.AutomaticYLabel ? "" : text;
		}

		#region Setup parameters class
		/// <summary>
		/// Explicit setup parameters
		/// </summary>
		public class SetupParams
		{
			/// <summary>
			/// Axis index
			/// </summary>
			public Int32 AxisIndex;
			/// <summary>
			/// Curve color
			/// </summary>
			public Color CurveColor;
			/// <summary>
			/// Curve thickness
			/// </summary>
			public Int32 CurveThickness;
			/// <summary>
			/// Curve dash style
			/// </summary>
			public DashStyle CurveDashStyle;

			/// <summary>
			/// Channel comment
			/// </summary>
			public String ChannelComment;

			/// <summary>
			/// Constructor
			/// </summary>
			public SetupParams()
			{
				// Defaults preview a solid black line with thickness 1, and no channel comment.
				CurveColor		= Color.Black;
				CurveThickness	= 1;
				CurveDashStyle	= DashStyle.Solid;
				ChannelComment	= "";
			}
		}
		#endregion

		#region Values class
		/// <summary>
		/// Values
		/// </summary>
		public class Values
		{
			/// <summary>
			/// Y label string
			/// </summary>
			public string YLabel;
			/// <summary>
			/// Automatic Y label
			/// </summary>
			public bool AutomaticYLabel;

			/// <summary>
			/// Constructor
			/// </summary>
			public Values()
			{
				YLabel= "";
				// New values start in automatic mode, so the editor shows the channel comment
				// until a label is typed.
				AutomaticYLabel= true;
			}
		}
		#endregion

		private void panelControlLine_Paint(object sender, PaintEventArgs e)
		{
			// Paint can fire before Setup. With no style to preview, the panel stays blank.
			if(setup == null)
			  return;
			float  drawWidth= setup.CurveThickness;
			// Thickness 1 is previewed at width 2. Other thicknesses, such as 3, are drawn
			// unchanged.
			if(drawWidth == 1)
				drawWidth= 2;
			Pen pen= new Pen(new SolidBrush(setup.CurveColor), drawWidth);
			pen.DashStyle = setup.CurveDashStyle;
			// Diagonal from the bottom-left to the top-right corner of the panel.
			e.Graphics.DrawLine(pen, new Point(0, panelControlLine.Height), new Point(panelControlLine.Width, 0));
		}
	}
}
