/*
 * Nested helper types for FormChart: a class holding date-time scale display settings, and a
 * struct holding a vertical axis's minimum, maximum and step.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using Nevron;
using Nevron.Chart;
namespace BriteNo.EvaluationNew
{
	public partial class FormChart : RibbonForm
	{
		internal class ScaleSettings
		{
			internal string format;
			internal bool visible;
			internal ContentAlignment alignment;
			internal NDateTimeSpan step;
			/// <summary>
			/// Starts visible, with the "d" format and middle-left alignment; the step keeps its
			/// default value until a caller assigns one.
			/// </summary>
			internal ScaleSettings()
			{
				this.format = "d";
				this.visible = true;
				this.alignment = ContentAlignment.MiddleLeft;
				this.step = default(NDateTimeSpan);
			}
		}
		/// <summary>
		/// As a struct it is copied on assignment, so changing a copy leaves the original bounds
		/// unchanged.
		/// </summary>
		internal struct VerticalAxisBounds
		{
			internal double axismin;
			internal double axismax;
			internal double axisstep;
		}
	}
  
}
