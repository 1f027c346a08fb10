/*
 * Shows one curve point as a legend entry. FillControls stores the Values and writes the
 * timestamp, value and unit into read-only text boxes. The line panel's Paint handler then draws a
 * sample stroke from those stored values, so it draws nothing before the first FillControls call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriteNo.EvaluationNew
{
  public partial class FrameOneLegend : UserControl
  {
    #region Classes
    public class Values
    {
      public double XValue;
      public double YValue;
      public string Unit;
      public Color CurveColor;
      public int CurveThickness;
      public System.Drawing.Drawing2D.DashStyle CurveDashStyle;
      public String ValueDisplayFormat;
    }
    #endregion

    #region Constructors
    public FrameOneLegend()
    {
      InitializeComponent();
    }
    #endregion

    #region Methods
    public void FillControls(Values values)
    {
      // Kept for panelControlLine_Paint, which reads the curve color, thickness and dash style
      // from it on every repaint.
      this.values = values;

      // Convert ole timestamp to DateTime
      DateTime xVal = DateTime.FromOADate(values.XValue);

      // FF drops trailing zero fraction digits, so half a second shows as .5.
      textEditTimestamp.Text = xVal.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " HH:mm:ss.FF");
      textEditValue.Text = values.YValue.ToString(values.ValueDisplayFormat);
      textEditUnit.Text = values.Unit;
    }
    #endregion


    #region Event Handlers
    private void panelControlLine_Paint(object sender, PaintEventArgs e)
    {      
      // Null until FillControls runs, so the panel stays blank.
      if (values == null)
        return;
      
      Pen p = new Pen(new SolidBrush(values.CurveColor), values.CurveThickness);      
      p.DashStyle = values.CurveDashStyle;

      // Draws from the bottom-left corner to the top-right corner, so the stroke spans the whole
      // panel at any size.
      e.Graphics.DrawLine(p, new Point(0, panelControlLine.Height), new Point(panelControlLine.Width, 0));
    }
    #endregion

    #region Fields
    private Values values;
    #endregion
  }
}
