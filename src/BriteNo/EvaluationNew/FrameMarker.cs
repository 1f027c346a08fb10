/*
 * Shows one labelled value with its unit. Setup sets visibility, name and unit, UpdateValues fills
 * in the number, and Clear empties the value and unit.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriteNo.EvaluationNew
{
  public class FrameMarker : UserControl
  {
    /// <summary>
    /// Settings passed to Setup. A new instance is hidden and has empty name and unit.
    /// </summary>
    public class SetupParams
    {
      public bool Visible;
      public string Name;
      public string Unit;

      public SetupParams()
      {
        Visible = false;
        Name = "";
        Unit = "";
      }
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelUnit;
    private DevExpress.XtraEditors.LabelControl labelName;
    private DevExpress.XtraEditors.LabelControl textEditValue;

    public FrameMarker()
    {
      InitializeComponent();
    }

    public void Setup(SetupParams setup)
    {
      this.Visible = setup.Visible;
      labelName.Text = setup.Name;
      labelUnit.Text = setup.Unit;
    }

    /// <summary>
    /// A null value shows an empty field. Otherwise the number is formatted with "N", using the
    /// current culture's separators and default decimal digits.
    /// </summary>
    public void UpdateValues(double? value)
    {
      if (value == null)
        this.textEditValue.Text = "";
      else
        this.textEditValue.Text = ((double)value).ToString("N");
    }

    /// <summary>
    /// The name label is left as it is, so the marker keeps its caption until Setup runs again.
    /// </summary>
    public void Clear()
    {
      textEditValue.Text = "";
      labelUnit.Text = "";
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMarker));
      this.labelUnit = new DevExpress.XtraEditors.LabelControl();
      this.labelName = new DevExpress.XtraEditors.LabelControl();
      this.textEditValue = new DevExpress.XtraEditors.LabelControl();
      this.SuspendLayout();
      // 
      // labelUnit
      // 
      resources.ApplyResources(this.labelUnit, "labelUnit");
      this.labelUnit.Name = "labelUnit";
      // 
      // labelName
      // 
      resources.ApplyResources(this.labelName, "labelName");
      this.labelName.Name = "labelName";
      // 
      // textEditValue
      // 
      resources.ApplyResources(this.textEditValue, "textEditValue");
      this.textEditValue.Name = "textEditValue";
      // 
      // FrameMarker
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textEditValue);
      this.Controls.Add(this.labelUnit);
      this.Controls.Add(this.labelName);
      this.Name = "FrameMarker";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
