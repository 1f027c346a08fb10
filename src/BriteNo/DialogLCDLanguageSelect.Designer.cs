namespace BriteNo
{
    partial class DialogLCDLanguageSelect
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogLCDLanguageSelect));
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditSelectedLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditCurrentLanguage = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCurrentLanguage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSelectedLanguage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSelectedLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectedLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.Controls.Add(this.simpleButtonOK);
            this.layoutControlRoot.Controls.Add(this.simpleButtonCancel);
            this.layoutControlRoot.Controls.Add(this.comboBoxEditSelectedLanguage);
            this.layoutControlRoot.Controls.Add(this.textEditCurrentLanguage);
            resources.ApplyResources(this.layoutControlRoot, "layoutControlRoot");
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.Root = this.layoutControlGroup1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControlRoot;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.StyleController = this.layoutControlRoot;
            // 
            // comboBoxEditSelectedLanguage
            // 
            resources.ApplyResources(this.comboBoxEditSelectedLanguage, "comboBoxEditSelectedLanguage");
            this.comboBoxEditSelectedLanguage.Name = "comboBoxEditSelectedLanguage";
            this.comboBoxEditSelectedLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditSelectedLanguage.Properties.Buttons"))))});
            this.comboBoxEditSelectedLanguage.Properties.DropDownRows = 17;
            this.comboBoxEditSelectedLanguage.Properties.Sorted = true;
            this.comboBoxEditSelectedLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditSelectedLanguage.StyleController = this.layoutControlRoot;
            // 
            // textEditCurrentLanguage
            // 
            resources.ApplyResources(this.textEditCurrentLanguage, "textEditCurrentLanguage");
            this.textEditCurrentLanguage.Name = "textEditCurrentLanguage";
            this.textEditCurrentLanguage.Properties.ReadOnly = true;
            this.textEditCurrentLanguage.StyleController = this.layoutControlRoot;
            this.textEditCurrentLanguage.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemCurrentLanguage,
            this.layoutControlItemSelectedLanguage,
            this.layoutControlItemCancel,
            this.layoutControlItemOK,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(443, 87);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemCurrentLanguage
            // 
            this.layoutControlItemCurrentLanguage.Control = this.textEditCurrentLanguage;
            resources.ApplyResources(this.layoutControlItemCurrentLanguage, "layoutControlItemCurrentLanguage");
            this.layoutControlItemCurrentLanguage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemCurrentLanguage.Name = "layoutControlItemCurrentLanguage";
            this.layoutControlItemCurrentLanguage.Size = new System.Drawing.Size(433, 24);
            this.layoutControlItemCurrentLanguage.TextSize = new System.Drawing.Size(274, 13);
            // 
            // layoutControlItemSelectedLanguage
            // 
            this.layoutControlItemSelectedLanguage.Control = this.comboBoxEditSelectedLanguage;
            resources.ApplyResources(this.layoutControlItemSelectedLanguage, "layoutControlItemSelectedLanguage");
            this.layoutControlItemSelectedLanguage.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemSelectedLanguage.Name = "layoutControlItemSelectedLanguage";
            this.layoutControlItemSelectedLanguage.Size = new System.Drawing.Size(433, 24);
            this.layoutControlItemSelectedLanguage.TextSize = new System.Drawing.Size(274, 13);
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            resources.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Location = new System.Drawing.Point(334, 48);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(99, 29);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(99, 29);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(99, 29);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            resources.ApplyResources(this.layoutControlItemOK, "layoutControlItemOK");
            this.layoutControlItemOK.Location = new System.Drawing.Point(235, 48);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(99, 29);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(99, 29);
            this.layoutControlItemOK.Name = "layoutControlItemOK";
            this.layoutControlItemOK.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItemOK.Size = new System.Drawing.Size(99, 29);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(235, 29);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DialogLCDLanguageSelect
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.layoutControlRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogLCDLanguageSelect";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSelectedLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCurrentLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCurrentLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectedLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSelectedLanguage;
        private DevExpress.XtraEditors.TextEdit textEditCurrentLanguage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCurrentLanguage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectedLanguage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
