using System.Drawing;
using DevExpress.XtraEditors;
namespace BriteNo
{
    partial class FormAutoDownloadLog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoDownloadLog));
            this.panelPleaseWait = new System.Windows.Forms.Panel();
            this.labelPleaseWait = new DevExpress.XtraEditors.LabelControl();
            this.panelProgressBar1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.panelProgressBar2 = new System.Windows.Forms.Panel();
            this.progressBar2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.panelPleaseWait.SuspendLayout();
            this.panelProgressBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
            this.panelProgressBar2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar2.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPleaseWait
            // 
            this.panelPleaseWait.Controls.Add(this.labelPleaseWait);
            resources.ApplyResources(this.panelPleaseWait, "panelPleaseWait");
            this.panelPleaseWait.Name = "panelPleaseWait";
            // 
            // labelPleaseWait
            // 
            resources.ApplyResources(this.labelPleaseWait, "labelPleaseWait");
            this.labelPleaseWait.Name = "labelPleaseWait";
            // 
            // panelProgressBar1
            // 
            this.panelProgressBar1.Controls.Add(this.progressBar1);
            resources.ApplyResources(this.panelProgressBar1, "panelProgressBar1");
            this.panelProgressBar1.Name = "panelProgressBar1";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Properties.ShowTitle = true;
            // 
            // panelProgressBar2
            // 
            this.panelProgressBar2.Controls.Add(this.progressBar2);
            resources.ApplyResources(this.panelProgressBar2, "panelProgressBar2");
            this.panelProgressBar2.Name = "panelProgressBar2";
            // 
            // progressBar2
            // 
            resources.ApplyResources(this.progressBar2, "progressBar2");
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Properties.ShowTitle = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.simpleButtonClear);
            this.panel4.Controls.Add(this.simpleButtonCancel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // simpleButtonClear
            // 
            resources.ApplyResources(this.simpleButtonClear, "simpleButtonClear");
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.textBoxLog);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // textBoxLog
            // 
            this.textBoxLog.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBoxLog, "textBoxLog");
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            // 
            // FormAutoDownloadLog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelProgressBar2);
            this.Controls.Add(this.panelProgressBar1);
            this.Controls.Add(this.panelPleaseWait);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoDownloadLog";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FormAutoDownloadLog_Shown);
            this.panelPleaseWait.ResumeLayout(false);
            this.panelPleaseWait.PerformLayout();
            this.panelProgressBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
            this.panelProgressBar2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar2.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelPleaseWait;
        private LabelControl labelPleaseWait;
        private System.Windows.Forms.Panel panelProgressBar1;
        private ProgressBarControl progressBar1;
        private System.Windows.Forms.Panel panelProgressBar2;
        private ProgressBarControl progressBar2;
        private System.Windows.Forms.Panel panel4;
        private SimpleButton simpleButtonCancel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox textBoxLog;
        private SimpleButton simpleButtonClear;
    }
}
