/*
 * Shows a modal dialog with two check boxes that switch horizontal and vertical chart grid lines
 * on or off. Execute copies the caller's Settings into the check boxes and shows the form. Only
 * when the user confirms with OK does it copy the check states back through the ref parameter; on
 * Cancel the struct is left as it was and false is returned.
 */
using System.Text;
using System.Windows.Forms;

namespace BriteNo.EvaluationNew
{
    public class DialogChartGrid : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A value type, so Execute needs ref to hand the edited flags back to the caller.
        /// </summary>
        public struct Settings
        {
            public bool GridHorizontal;
            public bool GridVertical;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEditHorizontal;
        private DevExpress.XtraEditors.CheckEdit checkEditVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogChartGrid));
            this.checkEditHorizontal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditVertical = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHorizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVertical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditHorizontal
            // 
            resources.ApplyResources(this.checkEditHorizontal, "checkEditHorizontal");
            this.checkEditHorizontal.Name = "checkEditHorizontal";
            this.checkEditHorizontal.Properties.AutoWidth = true;
            this.checkEditHorizontal.Properties.Caption = resources.GetString("checkEditHorizontal.Properties.Caption");
            // 
            // checkEditVertical
            // 
            resources.ApplyResources(this.checkEditVertical, "checkEditVertical");
            this.checkEditVertical.Name = "checkEditVertical";
            this.checkEditVertical.Properties.AutoWidth = true;
            this.checkEditVertical.Properties.Caption = resources.GetString("checkEditVertical.Properties.Caption");
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Name = "simpleButtonOK";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // DialogChartGrid
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkEditVertical);
            this.Controls.Add(this.checkEditHorizontal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogChartGrid";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEditHorizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditVertical.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        //-----------------------------------------------------------------------------------------
        public DialogChartGrid()
        {
            InitializeComponent();
        }
        //-----------------------------------------------------------------------------------------
        public static bool Execute(ref Settings settings)
        {
            // The using block disposes the form on both the OK and the cancel path, after
            // applySettings has read the check boxes.
            using (DialogChartGrid dlg = new DialogChartGrid())
            {
                dlg.fillControls(settings);
                // The OK and Cancel buttons carry their DialogResult and are the form's accept and
                // cancel buttons, so Enter and Escape also close the dialog with these results.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.applySettings(ref settings);
                    return true;
                }
                else
                    return false;
            }
        }
        //-----------------------------------------------------------------------------------------
        private void fillControls(Settings settings)
        {
            checkEditHorizontal.Checked = settings.GridHorizontal;
            checkEditVertical.Checked = settings.GridVertical;
        }
        //-----------------------------------------------------------------------------------------
        private void applySettings(ref Settings settings)
        {
            settings.GridHorizontal = checkEditHorizontal.Checked;
            settings.GridVertical = checkEditVertical.Checked;
        }
    }
}
