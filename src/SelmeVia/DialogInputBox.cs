/*
 * Shows a modal prompt with a message, one text field and OK/Cancel buttons, and returns what was
 * typed. Execute creates the form, applies the caption, message, field label, default value and
 * password masking, shows it over the owner, and disposes it afterwards. It returns the field text
 * only when the result is OK, otherwise null. On load the client area is sized to the root layout
 * group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;

namespace SelmeVia {
    public class DialogInputBox : XtraForm {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private LayoutControl layoutControl;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private TextEdit textEditValue;
        private LabelControl labelControlMessage;
        private LayoutControlGroup layoutControlGroupRoot;
        private LayoutControlItem layoutControlItemMessage;
        private LayoutControlItem layoutControlItemValue;
        private LayoutControlItem layoutControlItemOK;
        private LayoutControlItem layoutControlItemCancel;
        private EmptySpaceItem emptySpaceItem1;

        public string Caption
        {
            set { this.Text = value; }
        }

        public string Message
        {
            set { this.labelControlMessage.Text = value; }
        }

        /// <summary>
        /// A null or empty label hides the caption beside the field, leaving the text box the full
        /// width.
        /// </summary>
        public string ValueLabel
        {
            set {
                if (value == null || value.Equals("")) {
                    this.layoutControlItemValue.TextVisible = false;
                } else {
                    this.layoutControlItemValue.TextVisible = true;
                    this.layoutControlItemValue.Text = value;
                }
            }
        }

        public bool IsPassword
        {
            // '\0' turns masking off, so the typed text is shown plainly.
            set { this.textEditValue.Properties.PasswordChar = value ? '*' : '\0'; }
        }

        public string Value
        {
            get { return textEditValue.Text; }
            set { textEditValue.Text = value; }
        }

        public DialogInputBox() {
            InitializeComponent();
        }

        /// <summary>
        /// A null result means cancelled, while OK on an empty field returns "", so callers can
        /// tell the two apart. Closing with Esc or the window's close box also gives null, because
        /// CancelButton maps Esc to Cancel.
        /// </summary>
        public static String Execute(IWin32Window aOwner, String aCaption, String aMessage, String aValueLabel, String aDefaultValue, bool aIsPassword) {
            using ( DialogInputBox aDialog = new DialogInputBox() ) {
                aDialog.Caption = aCaption;
                aDialog.Message = aMessage;
                aDialog.ValueLabel = aValueLabel;
                aDialog.Value = aDefaultValue;
                aDialog.IsPassword = aIsPassword;
                if (aDialog.ShowDialog(aOwner) != DialogResult.OK)
                    return null;
                else
                    return aDialog.Value;
            }
        }

        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sizing the client area to the layout group keeps the form tight around its items.
        /// </summary>
        private void DialogInputBox_Load(object sender, EventArgs e) {
            // Resize to Root's size
            ClientSize = this.layoutControlGroupRoot.Size;
        }

        /// <summary>
        /// Root group 314x87 with 5 padding leaves 304x77: message 25 + field 26 + button row 26 =
        /// 77 high, and 124 empty space + 90 OK + 90 Cancel = 304 wide, which pushes both buttons
        /// to the right.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(DialogInputBox));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditValue = new DevExpress.XtraEditors.TextEdit();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            rm.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.simpleButtonOK);
            this.layoutControl.Controls.Add(this.textEditValue);
            this.layoutControl.Controls.Add(this.labelControlMessage);
            this.layoutControl.Controls.Add(this.simpleButtonCancel);
            rm.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroupRoot;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            rm.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControl;
            // 
            // textEditValue
            // 
            rm.ApplyResources(this.textEditValue, "textEditValue");
            this.textEditValue.Name = "textEditValue";
            this.textEditValue.StyleController = this.layoutControl;
            // 
            // labelControlMessage
            // 
            rm.ApplyResources(this.labelControlMessage, "labelControlMessage");
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.StyleController = this.layoutControl;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            rm.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.StyleController = this.layoutControl;
            // 
            // layoutControlGroupRoot
            // 
            rm.ApplyResources(this.layoutControlGroupRoot, "layoutControlGroupRoot");
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemMessage,
            this.layoutControlItemValue,
            this.layoutControlItemOK,
            this.layoutControlItemCancel,
            this.emptySpaceItem1});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupRoot.ShowInCustomizationForm = false;
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(314, 87);
            this.layoutControlGroupRoot.TextVisible = false;
            this.layoutControlGroupRoot.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
            // 
            // layoutControlItemMessage
            // 
            this.layoutControlItemMessage.Control = this.labelControlMessage;
            rm.ApplyResources(this.layoutControlItemMessage, "layoutControlItemMessage");
            this.layoutControlItemMessage.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemMessage.Name = "layoutControlItemMessage";
            this.layoutControlItemMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
            this.layoutControlItemMessage.Size = new System.Drawing.Size(304, 25);
            this.layoutControlItemMessage.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemMessage.TextToControlDistance = 0;
            this.layoutControlItemMessage.TextVisible = false;
            // 
            // layoutControlItemValue
            // 
            this.layoutControlItemValue.Control = this.textEditValue;
            rm.ApplyResources(this.layoutControlItemValue, "layoutControlItemValue");
            this.layoutControlItemValue.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItemValue.Name = "layoutControlItemValue";
            this.layoutControlItemValue.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
            this.layoutControlItemValue.Size = new System.Drawing.Size(304, 26);
            this.layoutControlItemValue.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemValue.TextToControlDistance = 0;
            this.layoutControlItemValue.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            rm.ApplyResources(this.layoutControlItemOK, "layoutControlItemOK");
            this.layoutControlItemOK.Location = new System.Drawing.Point(124, 51);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemOK.Name = "layoutControlItemOK";
            this.layoutControlItemOK.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            rm.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Location = new System.Drawing.Point(214, 51);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            rm.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 51);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(124, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DialogInputBox
            // 
            this.AcceptButton = this.simpleButtonOK;
            rm.ApplyResources(this, "$this");
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogInputBox";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DialogInputBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
