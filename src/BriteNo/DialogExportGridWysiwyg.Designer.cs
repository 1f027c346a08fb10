namespace BriteNo
{
    partial class DialogExportGridWysiwyg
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogExportGridWysiwyg));
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.radioButtonExcelX = new System.Windows.Forms.RadioButton();
            this.radioButtonHtml = new System.Windows.Forms.RadioButton();
            this.radioButtonPDF = new System.Windows.Forms.RadioButton();
            this.simpleButtonDir = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDir = new DevExpress.XtraEditors.TextEdit();
            this.labelDir = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.textEditFile = new DevExpress.XtraEditors.TextEdit();
            this.radioButtonExcel = new System.Windows.Forms.RadioButton();
            this.radioButtonRtrf = new System.Windows.Forms.RadioButton();
            this.radioButtonText = new System.Windows.Forms.RadioButton();
            this.checkBoxExcelXAsText = new System.Windows.Forms.CheckBox();
            this.checkBoxExcelAsText = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxTextEncoding = new System.Windows.Forms.ComboBox();
            this.comboBoxTextSeparator = new System.Windows.Forms.ComboBox();
            this.labelControlOpenAfter = new DevExpress.XtraEditors.LabelControl();
            this.checkEditOpenAfter = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOpenAfter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // radioButtonExcelX
            // 
            resources.ApplyResources(this.radioButtonExcelX, "radioButtonExcelX");
            this.radioButtonExcelX.Name = "radioButtonExcelX";
            this.radioButtonExcelX.UseVisualStyleBackColor = true;
            this.radioButtonExcelX.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonHtml
            // 
            resources.ApplyResources(this.radioButtonHtml, "radioButtonHtml");
            this.radioButtonHtml.Name = "radioButtonHtml";
            this.radioButtonHtml.UseVisualStyleBackColor = true;
            this.radioButtonHtml.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonPDF
            // 
            resources.ApplyResources(this.radioButtonPDF, "radioButtonPDF");
            this.radioButtonPDF.Checked = true;
            this.radioButtonPDF.Name = "radioButtonPDF";
            this.radioButtonPDF.TabStop = true;
            this.radioButtonPDF.UseVisualStyleBackColor = true;
            this.radioButtonPDF.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // simpleButtonDir
            // 
            resources.ApplyResources(this.simpleButtonDir, "simpleButtonDir");
            this.simpleButtonDir.Name = "simpleButtonDir";
            this.simpleButtonDir.Click += new System.EventHandler(this.simpleButtonDir_Click);
            // 
            // textEditDir
            // 
            resources.ApplyResources(this.textEditDir, "textEditDir");
            this.textEditDir.Name = "textEditDir";
            // 
            // labelDir
            // 
            resources.ApplyResources(this.labelDir, "labelDir");
            this.labelDir.Name = "labelDir";
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.labelFile.Name = "labelFile";
            // 
            // textEditFile
            // 
            resources.ApplyResources(this.textEditFile, "textEditFile");
            this.textEditFile.Name = "textEditFile";
            // 
            // radioButtonExcel
            // 
            resources.ApplyResources(this.radioButtonExcel, "radioButtonExcel");
            this.radioButtonExcel.Name = "radioButtonExcel";
            this.radioButtonExcel.UseVisualStyleBackColor = true;
            this.radioButtonExcel.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonRtrf
            // 
            resources.ApplyResources(this.radioButtonRtrf, "radioButtonRtrf");
            this.radioButtonRtrf.Name = "radioButtonRtrf";
            this.radioButtonRtrf.UseVisualStyleBackColor = true;
            this.radioButtonRtrf.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonText
            // 
            resources.ApplyResources(this.radioButtonText, "radioButtonText");
            this.radioButtonText.Name = "radioButtonText";
            this.radioButtonText.UseVisualStyleBackColor = true;
            this.radioButtonText.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // checkBoxExcelXAsText
            // 
            resources.ApplyResources(this.checkBoxExcelXAsText, "checkBoxExcelXAsText");
            this.checkBoxExcelXAsText.Name = "checkBoxExcelXAsText";
            this.checkBoxExcelXAsText.UseVisualStyleBackColor = true;
            // 
            // checkBoxExcelAsText
            // 
            resources.ApplyResources(this.checkBoxExcelAsText, "checkBoxExcelAsText");
            this.checkBoxExcelAsText.Name = "checkBoxExcelAsText";
            this.checkBoxExcelAsText.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxTextEncoding
            // 
            this.comboBoxTextEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTextEncoding.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTextEncoding, "comboBoxTextEncoding");
            this.comboBoxTextEncoding.Name = "comboBoxTextEncoding";
            // 
            // comboBoxTextSeparator
            // 
            resources.ApplyResources(this.comboBoxTextSeparator, "comboBoxTextSeparator");
            this.comboBoxTextSeparator.FormattingEnabled = true;
            this.comboBoxTextSeparator.Name = "comboBoxTextSeparator";
            // 
            // labelControlOpenAfter
            // 
            resources.ApplyResources(this.labelControlOpenAfter, "labelControlOpenAfter");
            this.labelControlOpenAfter.Name = "labelControlOpenAfter";
            // 
            // checkEditOpenAfter
            // 
            resources.ApplyResources(this.checkEditOpenAfter, "checkEditOpenAfter");
            this.checkEditOpenAfter.Name = "checkEditOpenAfter";
            this.checkEditOpenAfter.Properties.Caption = resources.GetString("checkEditOpenAfter.Properties.Caption");
            // 
            // DialogExportGridWysiwyg
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.checkEditOpenAfter);
            this.Controls.Add(this.labelControlOpenAfter);
            this.Controls.Add(this.comboBoxTextSeparator);
            this.Controls.Add(this.comboBoxTextEncoding);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxExcelAsText);
            this.Controls.Add(this.checkBoxExcelXAsText);
            this.Controls.Add(this.radioButtonText);
            this.Controls.Add(this.radioButtonRtrf);
            this.Controls.Add(this.radioButtonExcel);
            this.Controls.Add(this.textEditFile);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelDir);
            this.Controls.Add(this.textEditDir);
            this.Controls.Add(this.simpleButtonDir);
            this.Controls.Add(this.radioButtonPDF);
            this.Controls.Add(this.radioButtonHtml);
            this.Controls.Add(this.radioButtonExcelX);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogExportGridWysiwyg";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEditDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOpenAfter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private System.Windows.Forms.RadioButton radioButtonExcelX;
        private System.Windows.Forms.RadioButton radioButtonHtml;
        private System.Windows.Forms.RadioButton radioButtonPDF;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDir;
        private DevExpress.XtraEditors.TextEdit textEditDir;
        private System.Windows.Forms.Label labelDir;
        private System.Windows.Forms.Label labelFile;
        private DevExpress.XtraEditors.TextEdit textEditFile;
        private System.Windows.Forms.RadioButton radioButtonExcel;
        private System.Windows.Forms.RadioButton radioButtonRtrf;
        private System.Windows.Forms.RadioButton radioButtonText;
        private System.Windows.Forms.CheckBox checkBoxExcelXAsText;
        private System.Windows.Forms.CheckBox checkBoxExcelAsText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxTextEncoding;
        private System.Windows.Forms.ComboBox comboBoxTextSeparator;
        private DevExpress.XtraEditors.LabelControl labelControlOpenAfter;
        private DevExpress.XtraEditors.CheckEdit checkEditOpenAfter;
    }
}
