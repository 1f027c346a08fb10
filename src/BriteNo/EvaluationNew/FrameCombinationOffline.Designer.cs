namespace BriteNo.EvaluationNew
{
    partial class FrameCombinationOffline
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameCombinationOffline));
            this.panelCheckBox = new System.Windows.Forms.Panel();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.spinEditConstant1 = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxLogger1 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSite1 = new DevExpress.XtraEditors.TextEdit();
            this.labelConstant1 = new System.Windows.Forms.Label();
            this.labelOper1 = new System.Windows.Forms.Label();
            this.labelChannel1 = new System.Windows.Forms.Label();
            this.labelLogger1 = new System.Windows.Forms.Label();
            this.labelSite1 = new System.Windows.Forms.Label();
            this.labelArea1 = new System.Windows.Forms.Label();
            this.labelType1 = new System.Windows.Forms.Label();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.panelType2 = new System.Windows.Forms.Panel();
            this.comboBoxType2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelType3 = new System.Windows.Forms.Panel();
            this.comboBoxType3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelType4 = new System.Windows.Forms.Panel();
            this.comboBoxType4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxUnit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxType1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxOper1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textBoxArea1 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxArea2 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSite2 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLogger2 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxArea3 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSite3 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLogger3 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxArea4 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxSite4 = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLogger4 = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEditChannel1 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEditChannel2 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEditChannel3 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpEditChannel4 = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit4View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelCheckBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstant1.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite1.Properties)).BeginInit();
            this.panelType2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType2.Properties)).BeginInit();
            this.panelType3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType3.Properties)).BeginInit();
            this.panelType4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit4View)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCheckBox
            // 
            resources.ApplyResources(this.panelCheckBox, "panelCheckBox");
            this.panelCheckBox.Controls.Add(this.checkBox);
            this.panelCheckBox.Name = "panelCheckBox";
            // 
            // checkBox
            // 
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.Name = "checkBox";
            this.checkBox.UseVisualStyleBackColor = true;
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // spinEditConstant1
            // 
            resources.ApplyResources(this.spinEditConstant1, "spinEditConstant1");
            this.spinEditConstant1.Name = "spinEditConstant1";
            this.spinEditConstant1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditConstant1.EditValueChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.textBoxLogger1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSite1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.spinEditConstant1, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelConstant1, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOper1, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelChannel1, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelLogger1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSite1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelArea1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelType1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelType2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelType3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelType4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxType1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOper1, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArea1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArea2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSite2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLogger2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArea3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSite3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLogger3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxArea4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSite4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLogger4, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lookUpEditChannel1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.lookUpEditChannel2, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lookUpEditChannel3, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.lookUpEditChannel4, 5, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBoxLogger1
            // 
            resources.ApplyResources(this.textBoxLogger1, "textBoxLogger1");
            this.textBoxLogger1.Name = "textBoxLogger1";
            this.textBoxLogger1.Properties.ReadOnly = true;
            // 
            // textBoxSite1
            // 
            resources.ApplyResources(this.textBoxSite1, "textBoxSite1");
            this.textBoxSite1.Name = "textBoxSite1";
            this.textBoxSite1.Properties.ReadOnly = true;
            // 
            // labelConstant1
            // 
            resources.ApplyResources(this.labelConstant1, "labelConstant1");
            this.labelConstant1.Name = "labelConstant1";
            // 
            // labelOper1
            // 
            resources.ApplyResources(this.labelOper1, "labelOper1");
            this.labelOper1.Name = "labelOper1";
            // 
            // labelChannel1
            // 
            resources.ApplyResources(this.labelChannel1, "labelChannel1");
            this.labelChannel1.Name = "labelChannel1";
            // 
            // labelLogger1
            // 
            resources.ApplyResources(this.labelLogger1, "labelLogger1");
            this.labelLogger1.Name = "labelLogger1";
            // 
            // labelSite1
            // 
            resources.ApplyResources(this.labelSite1, "labelSite1");
            this.labelSite1.Name = "labelSite1";
            // 
            // labelArea1
            // 
            resources.ApplyResources(this.labelArea1, "labelArea1");
            this.labelArea1.Name = "labelArea1";
            // 
            // labelType1
            // 
            resources.ApplyResources(this.labelType1, "labelType1");
            this.labelType1.Name = "labelType1";
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // panelType2
            // 
            resources.ApplyResources(this.panelType2, "panelType2");
            this.panelType2.Controls.Add(this.comboBoxType2);
            this.panelType2.Name = "panelType2";
            // 
            // comboBoxType2
            // 
            resources.ApplyResources(this.comboBoxType2, "comboBoxType2");
            this.comboBoxType2.Name = "comboBoxType2";
            this.comboBoxType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxType2.Properties.Buttons"))))});
            this.comboBoxType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType2.SelectedIndexChanged += new System.EventHandler(this.comboBoxType2_SelectedIndexChanged);
            // 
            // panelType3
            // 
            resources.ApplyResources(this.panelType3, "panelType3");
            this.panelType3.Controls.Add(this.comboBoxType3);
            this.panelType3.Name = "panelType3";
            // 
            // comboBoxType3
            // 
            resources.ApplyResources(this.comboBoxType3, "comboBoxType3");
            this.comboBoxType3.Name = "comboBoxType3";
            this.comboBoxType3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxType3.Properties.Buttons"))))});
            this.comboBoxType3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType3.SelectedIndexChanged += new System.EventHandler(this.comboBoxType3_SelectedIndexChanged);
            // 
            // panelType4
            // 
            resources.ApplyResources(this.panelType4, "panelType4");
            this.panelType4.Controls.Add(this.comboBoxType4);
            this.panelType4.Name = "panelType4";
            // 
            // comboBoxType4
            // 
            resources.ApplyResources(this.comboBoxType4, "comboBoxType4");
            this.comboBoxType4.Name = "comboBoxType4";
            this.comboBoxType4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxType4.Properties.Buttons"))))});
            this.comboBoxType4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType4.SelectedIndexChanged += new System.EventHandler(this.comboBoxType4_SelectedIndexChanged);
            // 
            // comboBoxUnit1
            // 
            resources.ApplyResources(this.comboBoxUnit1, "comboBoxUnit1");
            this.comboBoxUnit1.Name = "comboBoxUnit1";
            this.comboBoxUnit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxUnit1.Properties.Buttons"))))});
            this.comboBoxUnit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxUnit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit1_SelectedIndexChanged);
            // 
            // comboBoxType1
            // 
            resources.ApplyResources(this.comboBoxType1, "comboBoxType1");
            this.comboBoxType1.Name = "comboBoxType1";
            this.comboBoxType1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxType1.Properties.Buttons"))))});
            this.comboBoxType1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxType1.SelectedIndexChanged += new System.EventHandler(this.comboBoxType1_SelectedIndexChanged);
            // 
            // comboBoxOper1
            // 
            resources.ApplyResources(this.comboBoxOper1, "comboBoxOper1");
            this.comboBoxOper1.Name = "comboBoxOper1";
            this.comboBoxOper1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOper1.Properties.Buttons"))))});
            this.comboBoxOper1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxOper1.SelectedIndexChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // textBoxArea1
            // 
            resources.ApplyResources(this.textBoxArea1, "textBoxArea1");
            this.textBoxArea1.Name = "textBoxArea1";
            this.textBoxArea1.Properties.ReadOnly = true;
            // 
            // textBoxArea2
            // 
            resources.ApplyResources(this.textBoxArea2, "textBoxArea2");
            this.textBoxArea2.Name = "textBoxArea2";
            this.textBoxArea2.Properties.ReadOnly = true;
            // 
            // textBoxSite2
            // 
            resources.ApplyResources(this.textBoxSite2, "textBoxSite2");
            this.textBoxSite2.Name = "textBoxSite2";
            this.textBoxSite2.Properties.ReadOnly = true;
            // 
            // textBoxLogger2
            // 
            resources.ApplyResources(this.textBoxLogger2, "textBoxLogger2");
            this.textBoxLogger2.Name = "textBoxLogger2";
            this.textBoxLogger2.Properties.ReadOnly = true;
            // 
            // textBoxArea3
            // 
            resources.ApplyResources(this.textBoxArea3, "textBoxArea3");
            this.textBoxArea3.Name = "textBoxArea3";
            this.textBoxArea3.Properties.ReadOnly = true;
            // 
            // textBoxSite3
            // 
            resources.ApplyResources(this.textBoxSite3, "textBoxSite3");
            this.textBoxSite3.Name = "textBoxSite3";
            this.textBoxSite3.Properties.ReadOnly = true;
            // 
            // textBoxLogger3
            // 
            resources.ApplyResources(this.textBoxLogger3, "textBoxLogger3");
            this.textBoxLogger3.Name = "textBoxLogger3";
            this.textBoxLogger3.Properties.ReadOnly = true;
            // 
            // textBoxArea4
            // 
            resources.ApplyResources(this.textBoxArea4, "textBoxArea4");
            this.textBoxArea4.Name = "textBoxArea4";
            this.textBoxArea4.Properties.ReadOnly = true;
            // 
            // textBoxSite4
            // 
            resources.ApplyResources(this.textBoxSite4, "textBoxSite4");
            this.textBoxSite4.Name = "textBoxSite4";
            this.textBoxSite4.Properties.ReadOnly = true;
            // 
            // textBoxLogger4
            // 
            resources.ApplyResources(this.textBoxLogger4, "textBoxLogger4");
            this.textBoxLogger4.Name = "textBoxLogger4";
            this.textBoxLogger4.Properties.ReadOnly = true;
            // 
            // lookUpEditChannel1
            // 
            resources.ApplyResources(this.lookUpEditChannel1, "lookUpEditChannel1");
            this.lookUpEditChannel1.Name = "lookUpEditChannel1";
            this.lookUpEditChannel1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditChannel1.Properties.Buttons"))))});
            this.lookUpEditChannel1.Properties.DisplayMember = "Channel";
            this.lookUpEditChannel1.Properties.NullText = resources.GetString("lookUpEditChannel1.Properties.NullText");
            this.lookUpEditChannel1.Properties.PopupFormMinSize = new System.Drawing.Size(160, 0);
            this.lookUpEditChannel1.Properties.PopupFormSize = new System.Drawing.Size(320, 0);
            this.lookUpEditChannel1.Properties.ValueMember = "Id";
            this.lookUpEditChannel1.Properties.View = this.gridLookUpEdit1View;
            this.lookUpEditChannel1.EditValueChanged += new System.EventHandler(this.lookUpEditChannel1_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit1View.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit1View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit1View.OptionsBehavior.ReadOnly = true;
            this.gridLookUpEdit1View.OptionsCustomization.AllowColumnMoving = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit1View.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridLookUpEdit1View.OptionsDetail.EnableMasterViewMode = false;
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Area";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Site";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "LoggerID";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Channel";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // lookUpEditChannel2
            // 
            resources.ApplyResources(this.lookUpEditChannel2, "lookUpEditChannel2");
            this.lookUpEditChannel2.Name = "lookUpEditChannel2";
            this.lookUpEditChannel2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditChannel2.Properties.Buttons"))))});
            this.lookUpEditChannel2.Properties.DisplayMember = "Channel";
            this.lookUpEditChannel2.Properties.NullText = resources.GetString("lookUpEditChannel2.Properties.NullText");
            this.lookUpEditChannel2.Properties.PopupFormMinSize = new System.Drawing.Size(160, 0);
            this.lookUpEditChannel2.Properties.PopupFormSize = new System.Drawing.Size(320, 0);
            this.lookUpEditChannel2.Properties.ValueMember = "Id";
            this.lookUpEditChannel2.Properties.View = this.gridLookUpEdit2View;
            this.lookUpEditChannel2.EditValueChanged += new System.EventHandler(this.lookUpEditChannel2_EditValueChanged);
            // 
            // gridLookUpEdit2View
            // 
            this.gridLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit2View.Name = "gridLookUpEdit2View";
            this.gridLookUpEdit2View.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit2View.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit2View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit2View.OptionsBehavior.ReadOnly = true;
            this.gridLookUpEdit2View.OptionsCustomization.AllowColumnMoving = false;
            this.gridLookUpEdit2View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit2View.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridLookUpEdit2View.OptionsDetail.EnableMasterViewMode = false;
            this.gridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Area";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Site";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "LoggerID";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "Channel";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // lookUpEditChannel3
            // 
            resources.ApplyResources(this.lookUpEditChannel3, "lookUpEditChannel3");
            this.lookUpEditChannel3.Name = "lookUpEditChannel3";
            this.lookUpEditChannel3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditChannel3.Properties.Buttons"))))});
            this.lookUpEditChannel3.Properties.DisplayMember = "Channel";
            this.lookUpEditChannel3.Properties.NullText = resources.GetString("lookUpEditChannel3.Properties.NullText");
            this.lookUpEditChannel3.Properties.PopupFormMinSize = new System.Drawing.Size(160, 0);
            this.lookUpEditChannel3.Properties.PopupFormSize = new System.Drawing.Size(320, 0);
            this.lookUpEditChannel3.Properties.ValueMember = "Id";
            this.lookUpEditChannel3.Properties.View = this.gridLookUpEdit3View;
            this.lookUpEditChannel3.EditValueChanged += new System.EventHandler(this.lookUpEditChannel3_EditValueChanged);
            // 
            // gridLookUpEdit3View
            // 
            this.gridLookUpEdit3View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit3View.Name = "gridLookUpEdit3View";
            this.gridLookUpEdit3View.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit3View.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit3View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit3View.OptionsBehavior.ReadOnly = true;
            this.gridLookUpEdit3View.OptionsCustomization.AllowColumnMoving = false;
            this.gridLookUpEdit3View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit3View.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridLookUpEdit3View.OptionsDetail.EnableMasterViewMode = false;
            this.gridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "Area";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "Site";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "LoggerID";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "Channel";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // lookUpEditChannel4
            // 
            resources.ApplyResources(this.lookUpEditChannel4, "lookUpEditChannel4");
            this.lookUpEditChannel4.Name = "lookUpEditChannel4";
            this.lookUpEditChannel4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditChannel4.Properties.Buttons"))))});
            this.lookUpEditChannel4.Properties.DisplayMember = "Channel";
            this.lookUpEditChannel4.Properties.NullText = resources.GetString("lookUpEditChannel4.Properties.NullText");
            this.lookUpEditChannel4.Properties.PopupFormMinSize = new System.Drawing.Size(160, 0);
            this.lookUpEditChannel4.Properties.PopupFormSize = new System.Drawing.Size(320, 0);
            this.lookUpEditChannel4.Properties.ValueMember = "Id";
            this.lookUpEditChannel4.Properties.View = this.gridLookUpEdit4View;
            this.lookUpEditChannel4.EditValueChanged += new System.EventHandler(this.lookUpEditChannel4_EditValueChanged);
            // 
            // gridLookUpEdit4View
            // 
            this.gridLookUpEdit4View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            this.gridLookUpEdit4View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit4View.Name = "gridLookUpEdit4View";
            this.gridLookUpEdit4View.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit4View.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridLookUpEdit4View.OptionsBehavior.Editable = false;
            this.gridLookUpEdit4View.OptionsBehavior.ReadOnly = true;
            this.gridLookUpEdit4View.OptionsCustomization.AllowColumnMoving = false;
            this.gridLookUpEdit4View.OptionsCustomization.AllowGroup = false;
            this.gridLookUpEdit4View.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridLookUpEdit4View.OptionsDetail.EnableMasterViewMode = false;
            this.gridLookUpEdit4View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit4View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "Area";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "Site";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "LoggerID";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = "Channel";
            this.gridColumn16.Name = "gridColumn16";
            // 
            // FrameCombinationOffline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelCheckBox);
            this.MinimumSize = new System.Drawing.Size(610, 29);
            this.Name = "FrameCombinationOffline";
            this.panelCheckBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstant1.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite1.Properties)).EndInit();
            this.panelType2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType2.Properties)).EndInit();
            this.panelType3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType3.Properties)).EndInit();
            this.panelType4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxArea4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxSite4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLogger4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit3View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditChannel4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit4View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelCheckBox;
        private System.Windows.Forms.CheckBox checkBox;
        private DevExpress.XtraEditors.SpinEdit spinEditConstant1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelConstant1;
        private System.Windows.Forms.Label labelOper1;
        private System.Windows.Forms.Label labelChannel1;
        private System.Windows.Forms.Label labelLogger1;
        private System.Windows.Forms.Label labelSite1;
        private System.Windows.Forms.Label labelArea1;
        private System.Windows.Forms.Label labelType1;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.Panel panelType2;
        private System.Windows.Forms.Panel panelType3;
        private System.Windows.Forms.Panel panelType4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxUnit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxOper1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType4;
        private DevExpress.XtraEditors.TextEdit textBoxLogger1;
        private DevExpress.XtraEditors.TextEdit textBoxSite1;
        private DevExpress.XtraEditors.TextEdit textBoxArea1;
        private DevExpress.XtraEditors.TextEdit textBoxArea2;
        private DevExpress.XtraEditors.TextEdit textBoxSite2;
        private DevExpress.XtraEditors.TextEdit textBoxLogger2;
        private DevExpress.XtraEditors.TextEdit textBoxArea3;
        private DevExpress.XtraEditors.TextEdit textBoxSite3;
        private DevExpress.XtraEditors.TextEdit textBoxLogger3;
        private DevExpress.XtraEditors.TextEdit textBoxArea4;
        private DevExpress.XtraEditors.TextEdit textBoxSite4;
        private DevExpress.XtraEditors.TextEdit textBoxLogger4;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEditChannel1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEditChannel2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit2View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEditChannel3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.GridLookUpEdit lookUpEditChannel4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit4View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    }
}
