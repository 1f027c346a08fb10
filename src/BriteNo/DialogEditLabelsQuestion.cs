/*
 * Shows a modal question dialog with Yes, Cancel and an optional No button, plus a check box for
 * editing labels before saving. The static Execute builds the form and fills in the question text.
 * It presets the check box from the stored evaluation settings and shows the dialog over the
 * owner. Only a Yes answer writes the check box state back to the settings, so No or Cancel leave
 * the stored choice unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo
{
  public class DialogEditLabelsQuestion: XtraForm
  {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton buttonCancel;
    private DevExpress.XtraEditors.SimpleButton buttonYes;
    private DevExpress.XtraEditors.SimpleButton buttonNo;
    private DevExpress.XtraEditors.LabelControl labelControlQuestion;
    private DevExpress.XtraEditors.CheckEdit checkEditLabels;

    #region Disposing
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogEditLabelsQuestion));
      this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.buttonYes = new DevExpress.XtraEditors.SimpleButton();
      this.buttonNo = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
      this.checkEditLabels = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditLabels.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      // 
      // buttonYes
      // 
      resources.ApplyResources(this.buttonYes, "buttonYes");
      this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.buttonYes.Name = "buttonYes";
      // 
      // buttonNo
      // 
      resources.ApplyResources(this.buttonNo, "buttonNo");
      this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
      this.buttonNo.Name = "buttonNo";
      // 
      // labelControlQuestion
      // 
      this.labelControlQuestion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.labelControlQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControlQuestion, "labelControlQuestion");
      this.labelControlQuestion.Name = "labelControlQuestion";
      // 
      // checkEditLabels
      // 
      resources.ApplyResources(this.checkEditLabels, "checkEditLabels");
      this.checkEditLabels.Name = "checkEditLabels";
      this.checkEditLabels.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditLabels.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditLabels.Properties.Caption = resources.GetString("checkEditLabels.Properties.Caption");
      // 
      // DialogEditLabelsQuestion
      // 
      this.AcceptButton = this.buttonYes;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.checkEditLabels);
      this.Controls.Add(this.labelControlQuestion);
      this.Controls.Add(this.buttonNo);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonYes);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DialogEditLabelsQuestion";
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.checkEditLabels.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    public DialogEditLabelsQuestion()
    {
      InitializeComponent();  
    }
    public static DialogResult Execute(Form owner, string questionMessage, bool includeNoButton)
    {
      DialogEditLabelsQuestion dlg = new DialogEditLabelsQuestion();
      dlg.labelControlQuestion.Text = questionMessage;
      dlg.buttonNo.Visible = includeNoButton;
      // Without the No button, Yes and Cancel are moved to fixed left positions of 128 and 209
      // pixels.
      if (!includeNoButton)
      {
        dlg.buttonYes.Left = 128;
        dlg.buttonCancel.Left = 209;
      }
      EvaluationSettings settings = UserSettings.LoadEvaluation();
      dlg.checkEditLabels.Checked = settings.EditLabelsBeforeSave;
      // Enter answers Yes and Escape answers Cancel, through the AcceptButton and CancelButton set
      // in InitializeComponent.
      DialogResult dr = dlg.ShowDialog(owner);

      if (dr == DialogResult.Yes)
      {
        settings.EditLabelsBeforeSave = dlg.checkEditLabels.Checked;
        UserSettings.SaveEvaluation(settings);
      }
      return dr;
    }
  }
}
