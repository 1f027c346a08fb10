namespace BriteNo.EvaluationNew
{
  partial class FrameOneLegend
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameOneLegend));
      this.textEditUnit = new DevExpress.XtraEditors.TextEdit();
      this.textEditValue = new DevExpress.XtraEditors.TextEdit();
      this.textEditTimestamp = new DevExpress.XtraEditors.TextEdit();
      this.panelControlLine = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditTimestamp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).BeginInit();
      this.SuspendLayout();
      // 
      // textEditUnit
      // 
      resources.ApplyResources(this.textEditUnit, "textEditUnit");
      this.textEditUnit.Name = "textEditUnit";
      this.textEditUnit.Properties.ReadOnly = true;
      // 
      // textEditValue
      // 
      resources.ApplyResources(this.textEditValue, "textEditValue");
      this.textEditValue.Name = "textEditValue";
      this.textEditValue.Properties.ReadOnly = true;
      // 
      // textEditTimestamp
      // 
      resources.ApplyResources(this.textEditTimestamp, "textEditTimestamp");
      this.textEditTimestamp.Name = "textEditTimestamp";
      this.textEditTimestamp.Properties.ReadOnly = true;
      // 
      // panelControlLine
      // 
      resources.ApplyResources(this.panelControlLine, "panelControlLine");
      this.panelControlLine.Name = "panelControlLine";
      this.panelControlLine.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControlLine_Paint);
      // 
      // FrameOneLegend
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textEditUnit);
      this.Controls.Add(this.textEditValue);
      this.Controls.Add(this.textEditTimestamp);
      this.Controls.Add(this.panelControlLine);
      this.Name = "FrameOneLegend";
      ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditTimestamp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlLine)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private DevExpress.XtraEditors.TextEdit textEditUnit;
    private DevExpress.XtraEditors.TextEdit textEditValue;
    private DevExpress.XtraEditors.TextEdit textEditTimestamp;
    private DevExpress.XtraEditors.PanelControl panelControlLine;
  }
}
