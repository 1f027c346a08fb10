using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;

namespace BriteNo.EvaluationNew
{
  /// <summary>
  /// Select chart type dialog
  /// </summary>
  public partial class DialogChartType : DevExpress.XtraEditors.XtraForm
  {
    private IContainer components;

    RadioGroup radioGroupChartType;
    SimpleButton buttonOK;
    SimpleButton buttonCancel;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogChartType));
      this.radioGroupChartType = new RadioGroup();
      this.buttonOK = new SimpleButton();
      this.buttonCancel = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroupChartType.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // radioGroupChartType
      // 
      resources.ApplyResources(this.radioGroupChartType, "radioGroupChartType");
      this.radioGroupChartType.Name = "radioGroupChartType";

      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      // 
      // DialogChartType
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.radioGroupChartType);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DialogChartType";
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.radioGroupChartType.Properties)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
