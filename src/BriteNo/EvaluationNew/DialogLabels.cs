/*
 * A modal dialog for editing chart labels: a title, a subtitle, two X-axis labels and a comment,
 * fonts for the title, subtitle and comment, and one FrameYLabel panel per Y entry. Execute runs a
 * fixed sequence: setup stacks the Y panels and grows the form, fillControls copies a Values
 * object into the controls, and applyChanges writes the edits back into that same object only when
 * the user confirms with OK. EditValueChanged handlers record which of four texts the user
 * touched, so applyChanges recomputes the matching Automatic flag only for those. Fonts are held
 * in private NFontStyle fields and edited through one shared FontDialog.
 */
using System;
namespace BriteNo.EvaluationNew {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using Nevron.GraphicsCore;

    public class DialogLabels : DevExpress.XtraEditors.XtraForm {
        public DialogLabels() {
            InitializeComponent();
        }
        /// <summary>
        /// Edits values in place and returns true on OK; on Cancel nothing is written back. setup
        /// must come before fillControls because fillControls indexes the frames list that setup
        /// builds.
        /// </summary>
        public static bool Execute(SetupParams setup, Values values) {
            using (DialogLabels dialogLabels = new DialogLabels()) {
                dialogLabels.setup(setup);
                dialogLabels.fillControls(values);
                if (dialogLabels.ShowDialog() == DialogResult.OK) {
                    dialogLabels.applyChanges(values);
                    return true;
                } else return false;
            }
        }
        /// <summary>
        /// Stacks the frames downward from y=135, one directly under another, and makes the form
        /// taller by each frame's height. For example, two frames 40 pixels high get Top values 135
        /// and 175, and the form grows by 80. Their tab indexes start at 8.
        /// </summary>
        private void setup(SetupParams setup) {
            int top = 135;
            this.frames = new List<FrameYLabel>();
            for (int i = 0; i < setup.YSetupParams.Length; i++) {
                FrameYLabel frame = new FrameYLabel();
                frame.Parent = this;
                frame.Left = 0;
                frame.Top = top;
                frame.TabIndex = 8 + i;
                top += frame.Height;
                frames.Add(frame);
                this.Height += frame.Height;
                frame.Setup(setup.YSetupParams[i]);
            }
        }
        private void fillControls(Values values) {
            textEditTitle.Text = values.Title;  
            textEditSubTitle.Text = values.Subtitle;
            textEditXAxisLabel1.Text = values.XLabelLeft;
            textEditXAxisLabel2.Text = values.XLabelRigth;
            textEditComment.Text = values.Comment;
            _FontTitle     = values.FontTitle;
            _FontSubitle   = values.FontSubtitle;
            _FontComment   = values.FontComment;
            // The flags are cleared after the texts are assigned, because assigning Text can raise
            // EditValueChanged. This way only edits the user makes later count as changes.
            titleChanged = false;
            subTitleChanged = false;
            xAxisLabelLeftChanged = false;
            xAxisLabelRigthChanged = false;
            // The loop is bounded by YValues.Length, so YValues needs no more entries than there
            // were YSetupParams when setup ran. Otherwise frames[i] is out of range.
            for (int i = 0; i < values.YValues.Length; i++) {
                frames[i].FillControls(values.YValues[i]);
            }
        }
        private void applyChanges(Values values) {
            values.Title = textEditTitle.Text;
            // The title text is always written back, but AutomaticTitle changes only if the user
            // edited the field. A field cleared to "" becomes automatic, typed text makes it
            // non-automatic, and an untouched field keeps its previous flag. The subtitle and the
            // two X labels below follow the same rule.
            if (titleChanged)       values.AutomaticTitle = textEditTitle.Text == "";
            values.FontTitle = _FontTitle;
            values.Subtitle = textEditSubTitle.Text;
            if (subTitleChanged)    values.AutomaticSubtitle = textEditSubTitle.Text == "";
            values.FontSubtitle      = _FontSubitle;
            values.XLabelLeft       = textEditXAxisLabel1.Text;
            if (xAxisLabelLeftChanged)  values.AutomaticXLabelLeft = textEditXAxisLabel1.Text == "";
            values.XLabelRigth      = textEditXAxisLabel2.Text;
            if (xAxisLabelRigthChanged) values.AutomaticXLabelRigth = textEditXAxisLabel2.Text == "";
            values.Comment          = textEditComment.Text;
            values.FontComment      = _FontComment;
            // The loop is bounded by frames.Count, so YValues needs at least as many entries as
            // there are frames.
            for (int i = 0; i < this.frames.Count; i++) {
                frames[i].ApplyChanges(values.YValues[i]);
            }
        }

        /// <summary>
        /// These flags are set by the EditValueChanged handlers and read only in applyChanges. The
        /// comment text has no such flag.
        /// </summary>
        private bool titleChanged, subTitleChanged, xAxisLabelLeftChanged, xAxisLabelRigthChanged;
        private List<FrameYLabel> frames;
        /// <summary>
        /// These are working copies of the fonts. SelectFont replaces them, and they reach Values
        /// only in applyChanges, so a cancelled dialog discards font choices.
        /// </summary>
        private NFontStyle _FontTitle, _FontSubitle, _FontComment;

        private void textEditSubTitle_EditValueChanged(object sender, EventArgs e) {
            subTitleChanged = true;
        }

        private void textEditXAxisLabel1_EditValueChanged(object sender, EventArgs e) {
            xAxisLabelLeftChanged = true;
        }

        private void textEditXAxisLabel2_EditValueChanged(object sender, EventArgs e) {
            xAxisLabelRigthChanged = true;
        }

        private void textEditTitle_EditValueChanged(object sender, EventArgs e) {
            titleChanged = true;
        }

        private void simpleButtonFontTitle_Click(object sender, EventArgs e) {
            SelectFont(ref _FontTitle);
        }

        private void simpleButtonFontSubTitle_Click(object sender, EventArgs e) {
            SelectFont(ref _FontSubitle);
        }

        private void simpleButtonFontComment_Click(object sender, EventArgs e) {
            SelectFont(ref _FontComment);
        }

        /// <summary>
        /// Preloads the dialog with the current name, EmSize.Value and style. On OK the ref
        /// argument is replaced with a new NFontStyle built from the chosen font's name, size and
        /// style; on cancel it is left unchanged.
        /// </summary>
        private void SelectFont(ref NFontStyle aFontStyle) {
            fontDialog.Font = new Font(aFontStyle.Name, aFontStyle.EmSize.Value, aFontStyle.Style);
            if (fontDialog.ShowDialog(this) == DialogResult.OK) {
                aFontStyle = new NFontStyle(fontDialog.Font.Name, new NLength(fontDialog.Font.Size), fontDialog.Font.Style);
            }
        }

        #region Designer
        private IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
        private DevExpress.XtraEditors.TextEdit textEditSubTitle;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditXAxisLabel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditXAxisLabel2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEditComment;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFontTitle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFontSubTitle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFontComment;
        private FontDialog fontDialog;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The OK and Cancel buttons carry their DialogResult, so ShowDialog in
        /// Execute returns it. EditValueChanged is wired only for the title, subtitle and two
        /// X-axis edits.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogLabels));
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.textEditSubTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditXAxisLabel1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditXAxisLabel2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEditComment = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonFontTitle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFontSubTitle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFontComment = new DevExpress.XtraEditors.SimpleButton();
            this.fontDialog = new FontDialog();
            ((ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditSubTitle.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditXAxisLabel1.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditXAxisLabel2.Properties)).BeginInit();
            ((ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.DialogResult = DialogResult.OK;
            this.simpleButtonOK.Name = "simpleButtonOK";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEditTitle
            // 
            resources.ApplyResources(this.textEditTitle, "textEditTitle");
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.EditValueChanged += new EventHandler(this.textEditTitle_EditValueChanged);
            // 
            // textEditSubTitle
            // 
            resources.ApplyResources(this.textEditSubTitle, "textEditSubTitle");
            this.textEditSubTitle.Name = "textEditSubTitle";
            this.textEditSubTitle.EditValueChanged += new EventHandler(this.textEditSubTitle_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEditXAxisLabel1
            // 
            resources.ApplyResources(this.textEditXAxisLabel1, "textEditXAxisLabel1");
            this.textEditXAxisLabel1.Name = "textEditXAxisLabel1";
            this.textEditXAxisLabel1.EditValueChanged += new EventHandler(this.textEditXAxisLabel1_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEditXAxisLabel2
            // 
            resources.ApplyResources(this.textEditXAxisLabel2, "textEditXAxisLabel2");
            this.textEditXAxisLabel2.Name = "textEditXAxisLabel2";
            this.textEditXAxisLabel2.EditValueChanged += new EventHandler(this.textEditXAxisLabel2_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEditComment
            // 
            resources.ApplyResources(this.textEditComment, "textEditComment");
            this.textEditComment.Name = "textEditComment";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // simpleButtonFontTitle
            // 
            resources.ApplyResources(this.simpleButtonFontTitle, "simpleButtonFontTitle");
            this.simpleButtonFontTitle.Image = global::BriteNo.Properties.Resources.FontHS;
            this.simpleButtonFontTitle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonFontTitle.Name = "simpleButtonFontTitle";
            this.simpleButtonFontTitle.Click += new EventHandler(this.simpleButtonFontTitle_Click);
            // 
            // simpleButtonFontSubTitle
            // 
            resources.ApplyResources(this.simpleButtonFontSubTitle, "simpleButtonFontSubTitle");
            this.simpleButtonFontSubTitle.Image = global::BriteNo.Properties.Resources.FontHS;
            this.simpleButtonFontSubTitle.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonFontSubTitle.Name = "simpleButtonFontSubTitle";
            this.simpleButtonFontSubTitle.Click += new EventHandler(this.simpleButtonFontSubTitle_Click);
            // 
            // simpleButtonFontComment
            // 
            resources.ApplyResources(this.simpleButtonFontComment, "simpleButtonFontComment");
            this.simpleButtonFontComment.Image = global::BriteNo.Properties.Resources.FontHS;
            this.simpleButtonFontComment.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonFontComment.Name = "simpleButtonFontComment";
            this.simpleButtonFontComment.Click += new EventHandler(this.simpleButtonFontComment_Click);
            // 
            // DialogLabels
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonFontComment);
            this.Controls.Add(this.simpleButtonFontSubTitle);
            this.Controls.Add(this.simpleButtonFontTitle);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEditComment);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditXAxisLabel2);
            this.Controls.Add(this.textEditXAxisLabel1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEditSubTitle);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogLabels";
            this.ShowInTaskbar = false;
            ((ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditSubTitle.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditXAxisLabel1.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditXAxisLabel2.Properties)).EndInit();
            ((ISupportInitialize)(this.textEditComment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region class SetupParams
        /// <summary>
        /// Per-dialog setup. Its YSetupParams length decides how many Y frames setup creates.
        /// </summary>
        public class SetupParams {
            public FrameYLabel.SetupParams[] YSetupParams;
            public SetupParams() { }
        }
        #endregion
        #region class Values
        /// <summary>
        /// The data read by fillControls and written by applyChanges. Its YValues entries pair by
        /// index with the Y frames.
        /// </summary>
        public class Values {
            public string Title;
            public bool AutomaticTitle;
            public NFontStyle FontTitle;
            public string Subtitle;
            public bool AutomaticSubtitle;
            public NFontStyle FontSubtitle; 
            public string XLabelLeft;
            public bool AutomaticXLabelLeft;
            public string XLabelRigth;
            public bool AutomaticXLabelRigth;
            public FrameYLabel.Values[] YValues;
            public string Comment;
            public NFontStyle FontComment;
            public Values() { }
        }
        #endregion
    }
}
