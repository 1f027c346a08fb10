using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriteNo.Properties;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
	public partial class FrameCombinationOnline
	{

		private Evaluation evaluation;
		private EvaluationContainerOnline container;
		private bool initializing;

		private bool _ShowColumnCaptions;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelCheckBox;
		private System.Windows.Forms.CheckBox checkBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.SpinEdit spinEditConstant1;
		private System.Windows.Forms.Label labelConstant1;
		private System.Windows.Forms.Label labelOper3;
		private System.Windows.Forms.Label labelChannel2;
		private System.Windows.Forms.Label labelOper2;
		private System.Windows.Forms.Label labeChannel1;
		private System.Windows.Forms.Label labelOper1;
		private System.Windows.Forms.Label labelYScale1;
		private System.Windows.Forms.Label labelUnit1;
		private DevExpress.XtraEditors.SpinEdit spinEditYScale1;
		private DevExpress.XtraEditors.SpinEdit spinEditYScale2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxUnit1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxChannel1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxOper1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxChannel2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxOperConst1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxOper2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxChannel3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxOper3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxChannel4;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameCombinationOnline));
            this.panelCheckBox = new System.Windows.Forms.Panel();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.spinEditConstant1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelConstant1 = new System.Windows.Forms.Label();
            this.labelOper3 = new System.Windows.Forms.Label();
            this.labelChannel2 = new System.Windows.Forms.Label();
            this.labelOper2 = new System.Windows.Forms.Label();
            this.labeChannel1 = new System.Windows.Forms.Label();
            this.labelOper1 = new System.Windows.Forms.Label();
            this.labelYScale1 = new System.Windows.Forms.Label();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.spinEditYScale1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditYScale2 = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxUnit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxChannel1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxOper1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxChannel2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxOperConst1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxOper2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxChannel3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxOper3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxChannel4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelCheckBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstant1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYScale1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYScale2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperConst1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel4.Properties)).BeginInit();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.spinEditConstant1, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelConstant1, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOper3, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelChannel2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOper2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labeChannel1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOper1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelYScale1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.spinEditYScale1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.spinEditYScale2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxChannel1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOper1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxChannel2, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOperConst1, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOper2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxChannel3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOper3, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxChannel4, 5, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // spinEditConstant1
            // 
            resources.ApplyResources(this.spinEditConstant1, "spinEditConstant1");
            this.spinEditConstant1.Name = "spinEditConstant1";
            this.spinEditConstant1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditConstant1.EditValueChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // labelConstant1
            // 
            resources.ApplyResources(this.labelConstant1, "labelConstant1");
            this.labelConstant1.Name = "labelConstant1";
            // 
            // labelOper3
            // 
            resources.ApplyResources(this.labelOper3, "labelOper3");
            this.labelOper3.Name = "labelOper3";
            // 
            // labelChannel2
            // 
            resources.ApplyResources(this.labelChannel2, "labelChannel2");
            this.labelChannel2.Name = "labelChannel2";
            // 
            // labelOper2
            // 
            resources.ApplyResources(this.labelOper2, "labelOper2");
            this.labelOper2.Name = "labelOper2";
            // 
            // labeChannel1
            // 
            resources.ApplyResources(this.labeChannel1, "labeChannel1");
            this.labeChannel1.Name = "labeChannel1";
            // 
            // labelOper1
            // 
            resources.ApplyResources(this.labelOper1, "labelOper1");
            this.labelOper1.Name = "labelOper1";
            // 
            // labelYScale1
            // 
            resources.ApplyResources(this.labelYScale1, "labelYScale1");
            this.labelYScale1.Name = "labelYScale1";
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, "labelUnit1");
            this.labelUnit1.Name = "labelUnit1";
            // 
            // spinEditYScale1
            // 
            resources.ApplyResources(this.spinEditYScale1, "spinEditYScale1");
            this.spinEditYScale1.Name = "spinEditYScale1";
            this.spinEditYScale1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditYScale1.EditValueChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // spinEditYScale2
            // 
            resources.ApplyResources(this.spinEditYScale2, "spinEditYScale2");
            this.spinEditYScale2.Name = "spinEditYScale2";
            this.spinEditYScale2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditYScale2.EditValueChanged += new System.EventHandler(this.EvaluationChanged);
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
            // comboBoxChannel1
            // 
            resources.ApplyResources(this.comboBoxChannel1, "comboBoxChannel1");
            this.comboBoxChannel1.Name = "comboBoxChannel1";
            this.comboBoxChannel1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxChannel1.Properties.Buttons"))))});
            this.comboBoxChannel1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel1_SelectedIndexChanged);
            // 
            // comboBoxOper1
            // 
            resources.ApplyResources(this.comboBoxOper1, "comboBoxOper1");
            this.comboBoxOper1.Name = "comboBoxOper1";
            this.comboBoxOper1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOper1.Properties.Buttons"))))});
            this.comboBoxOper1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxOper1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOper1_SelectedIndexChanged);
            // 
            // comboBoxChannel2
            // 
            resources.ApplyResources(this.comboBoxChannel2, "comboBoxChannel2");
            this.comboBoxChannel2.Name = "comboBoxChannel2";
            this.comboBoxChannel2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxChannel2.Properties.Buttons"))))});
            this.comboBoxChannel2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxChannel2.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel2_SelectedIndexChanged);
            // 
            // comboBoxOperConst1
            // 
            resources.ApplyResources(this.comboBoxOperConst1, "comboBoxOperConst1");
            this.comboBoxOperConst1.Name = "comboBoxOperConst1";
            this.comboBoxOperConst1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOperConst1.Properties.Buttons"))))});
            this.comboBoxOperConst1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxOperConst1.SelectedIndexChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // comboBoxOper2
            // 
            resources.ApplyResources(this.comboBoxOper2, "comboBoxOper2");
            this.comboBoxOper2.Name = "comboBoxOper2";
            this.comboBoxOper2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOper2.Properties.Buttons"))))});
            this.comboBoxOper2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxOper2.SelectedIndexChanged += new System.EventHandler(this.comboBoxOper2_SelectedIndexChanged);
            // 
            // comboBoxChannel3
            // 
            resources.ApplyResources(this.comboBoxChannel3, "comboBoxChannel3");
            this.comboBoxChannel3.Name = "comboBoxChannel3";
            this.comboBoxChannel3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxChannel3.Properties.Buttons"))))});
            this.comboBoxChannel3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxChannel3.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel3_SelectedIndexChanged);
            // 
            // comboBoxOper3
            // 
            resources.ApplyResources(this.comboBoxOper3, "comboBoxOper3");
            this.comboBoxOper3.Name = "comboBoxOper3";
            this.comboBoxOper3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOper3.Properties.Buttons"))))});
            this.comboBoxOper3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxOper3.SelectedIndexChanged += new System.EventHandler(this.comboBoxOper3_SelectedIndexChanged);
            // 
            // comboBoxChannel4
            // 
            resources.ApplyResources(this.comboBoxChannel4, "comboBoxChannel4");
            this.comboBoxChannel4.Name = "comboBoxChannel4";
            this.comboBoxChannel4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxChannel4.Properties.Buttons"))))});
            this.comboBoxChannel4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxChannel4.SelectedIndexChanged += new System.EventHandler(this.EvaluationChanged);
            // 
            // FrameCombinationOnline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelCheckBox);
            this.MinimumSize = new System.Drawing.Size(610, 29);
            this.Name = "FrameCombinationOnline";
            this.panelCheckBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConstant1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYScale1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYScale2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperConst1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOper3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannel4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
