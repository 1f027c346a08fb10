/*
 * Fills a tool window with legend frames describing curves: one frame per evaluation, or a single
 * frame for a histogram container. Each frame is docked to the top, and the window is sized to the
 * widest frame and the height of the whole stack. Escape closes the window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
	public class FormLegend : DevExpress.XtraEditors.XtraForm
	{
		private IContainer components;

		public FormLegend()
		{
			InitializeComponent();
		}

		public void LoadData(Evaluation[] evaluations)
		{
			this.Controls.Clear();
			int maxWidth = 0;
			// Frames are added from the last evaluation to the first; with top docking, the last
			// one added ends up on top, so evaluation 0 is shown first.
			for (int i = evaluations.Length-1; i >= 0; i--)
			{
				FrameLegend legend = new FrameLegend();
				FrameLegend.SetupParams setup = new FrameLegend.SetupParams();
				setup.CurveName = evaluations[i].ChartName;
				setup.EvaluationName = evaluations[i].ColumnName;
				setup.FullChannelName1 = evaluations[i].FullChannelName;
				setup.LoggerComment1 = evaluations[i].FullChannelComment;
				// Operation k joins channel k and channel k+1. For example, two operations
				// describe three channels, filling the second and third name slots.
				if (evaluations[i].Operations.Length > 0)
				{
					setup.Operation1 = evaluations[i].Operations[0];
					setup.FullChannelName2 = evaluations[i].Channels[1].FullChannelName;
					setup.LoggerComment2 = evaluations[i].Channels[1].FullChannelComment;
				}
				if (evaluations[i].Operations.Length > 1)
				{
					setup.Operation2 = evaluations[i].Operations[1];
					setup.FullChannelName3 = evaluations[i].Channels[2].FullChannelName;
					setup.LoggerComment3 = evaluations[i].Channels[2].FullChannelComment;
				}
				if (evaluations[i].Operations.Length > 2)
				{
					setup.Operation3 = evaluations[i].Operations[2];
					setup.FullChannelName4 = evaluations[i].Channels[3].FullChannelName;
					setup.LoggerComment4 = evaluations[i].Channels[3].FullChannelComment;
				}
				// The constant part is shown only when both an operator string and a constant are
				// present.
				if (!string.IsNullOrEmpty(evaluations[i].OperationForConstant) && evaluations[i].Constant != null)
				{
					setup.Operation4 = evaluations[i].OperationForConstant;
					setup.ConstantOperator = evaluations[i].Constant.Value;
				}
				setup.CurveColor = evaluations[i].CurveSettings.Color;
				setup.CurveThickness = evaluations[i].CurveSettings.Thickness;
				setup.CurveDashStyle = evaluations[i].CurveSettings.Style;
				legend.Setup(setup);
				this.Controls.Add(legend);
				legend.Parent = this;
				legend.Dock = DockStyle.Top;
				if (legend.LayoutControlGroup.Width > maxWidth)
					maxWidth = legend.LayoutControlGroup.Width;
			}
			// Controls[0] is the first frame added, which docks lowest, so its Bottom is the
			// stack's height. With no evaluations the window keeps its size but has no frames.
			if (evaluations.Length > 0)
				this.ClientSize = new Size(maxWidth, this.Controls[0].Bottom);
		}

		private void FormLegend_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is enabled, so the form sees Escape even when a child control has focus.
			if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		/// <summary>
		/// Builds a single histogram frame: the label joins the Y-axis label and the consumption
		/// unit, the colour comes from the chart settings, and the dash style is always solid.
		/// </summary>
		public void LoadData(VOFContainer vofContainer)
		{
			this.Controls.Clear();
			int maxWidth = 0;
			FrameLegend legend = new FrameLegend();
			FrameLegend.SetupParams setup = new FrameLegend.SetupParams();
			Evaluation evaluation = vofContainer.Evaluation;
			setup.CurveName = BriteNo.Properties.Resources.Histogram;
			setup.EvaluationName = vofContainer.ChartSettings.YAxisLabel + " - " + vofContainer.ConsumptionUnit;
			setup.FullChannelName1 = evaluation.FullChannelName;
			setup.LoggerComment1 = evaluation.FullChannelComment;
			setup.CurveColor = vofContainer.ChartSettings.Color;
			setup.CurveThickness = evaluation.CurveSettings.Thickness;
			setup.CurveDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			legend.Setup(setup);
			this.Controls.Add(legend);
			legend.Parent = this;
			legend.Dock = DockStyle.Top;
			if (legend.LayoutControlGroup.Width > maxWidth)
				maxWidth = legend.LayoutControlGroup.Width;
			this.ClientSize = new Size(maxWidth, this.Controls[0].Bottom);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLegend));
			this.SuspendLayout();
			// 
			// FormLegend
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLegend";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormLegend_KeyUp);
			this.ResumeLayout(false);

		}
	}
}
