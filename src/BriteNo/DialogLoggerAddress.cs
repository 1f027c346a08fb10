/*
 * Modal dialog that lets the user pick how a logger is reached: a serial COM port, a TCP/IP
 * address and port, or a modem with a phone number. Execute builds the dialog, loads a given
 * address through the LoggerAddress setter, shows it, and on OK reads the same property back to
 * create a new address of the chosen kind. The three check editors share one radio group, so
 * checking one clears the others. Radio_CheckedChanged enables only the editors of the checked
 * kind. The OK handler validates that kind's fields before closing, and the getter relies on that
 * check.
 */
namespace BriteNo
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using SelmeVia;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DialogLoggerAddress : XtraForm
    {
        private IContainer components;
        private CheckEdit checkEditCOM;
        private LayoutControl layoutControl1;
        private TextEdit textEditIPPort;
        private CheckEdit checkEditTCPIP;
        private ComboBoxEdit comboBoxEditCOM;
        private TextEdit textEditIPAddress;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupCOM;
        private LayoutControlItem layoutControlItemCOM;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlGroup layoutControlGroupTCPIP;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItemIPAddress;
        private LayoutControlItem layoutControlItemIPPort;
        private TextEdit textEditPhone;
        private ComboBoxEdit comboBoxEditModem;
        private CheckEdit checkEditModem;
        private LayoutControlGroup layoutControlGroupModem;
        private LayoutControlItem layoutControlItemModem;
        private LayoutControlItem layoutControlItemModemName;
        private LayoutControlItem layoutControlItemPhone;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;

        /// <summary>
        /// The getter always builds a new address object from the current editors. It falls back to
        /// COM when neither TCP/IP nor modem is checked.
        /// </summary>
        private LoggerAddress LoggerAddress
        {
            get
            {
                if (checkEditTCPIP.Checked)
                {
                    // The OK handler has already rejected an empty address or a port that is not a
                    // number before this getter is read.
                    return new LoggerAddressTCPIP(textEditIPAddress.Text.Trim(), int.Parse(textEditIPPort.Text.Trim()));
                }

                if (checkEditModem.Checked)
                {
                    return new LoggerAddressModem(textEditPhone.Text.Trim(), comboBoxEditModem.Text);
                }

                // The OK handler keeps the dialog open while no COM item is selected, so this cast
                // sees a selected SerialPortExtendedInfo.
                return new LoggerAddressCOM(((SerialPortExtendedInfo) this.comboBoxEditCOM.SelectedItem).PortName);
            }
            // The setter also fills both combo lists, so it must run exactly once per dialog; a
            // second call would append every port and modem header again.
            set
            {
                comboBoxEditCOM.Properties.Items.AddRange(FormBrowse.SerialPortList);
                foreach (ModemDefinition mdef in ModemDefinitions.List)
                {
                    comboBoxEditModem.Properties.Items.Add(mdef.Header);
                }

                // A null address starts the dialog on COM with the first port selected.
                if (value == null)
                {
                    checkEditCOM.Checked = true;
                    comboBoxEditCOM.SelectedIndex = 0;
                }
                else
                {
                    if (value is LoggerAddressTCPIP)
                    {
                        checkEditTCPIP.Checked = true;
                        textEditIPAddress.Text = ((LoggerAddressTCPIP)value).IPAddress;
                        // An address that is both empty and port 0 leaves the port box blank
                        // rather than showing "0".
                        if (!string.IsNullOrEmpty(((LoggerAddressTCPIP)value).IPAddress) || ((LoggerAddressTCPIP)value).Port != 0)
                        {
                            textEditIPPort.Text = ((LoggerAddressTCPIP)value).Port.ToString();
                        }
                    }
                    else if (value is LoggerAddressModem)
                    {
                        checkEditModem.Checked = true;
                        comboBoxEditModem.SelectedIndex = GetModemIndex(((LoggerAddressModem)value).Modem);
                        textEditPhone.Text = ((LoggerAddressModem)value).PhoneNumber;
                    }
                    else 
                    {
                        checkEditCOM.Checked = true;
                        comboBoxEditCOM.SelectedIndex = GetCOMIndex(((LoggerAddressCOM)value).Port);
                    }
                }
            }
        }

        
        /// <summary>
        /// Returns a new address on OK and null on cancel. The getter is read inside the using
        /// block because the controls it reads are disposed when the block ends.
        /// </summary>
        public static LoggerAddress Execute(Form aOwner, LoggerAddress aLoggerAddress)
        {
            using (DialogLoggerAddress d = new DialogLoggerAddress())
            {
                d.LoggerAddress = aLoggerAddress;
                if (d.ShowDialog(aOwner) == DialogResult.OK)
                {
                    return d.LoggerAddress;
                }
                return null;
            }
        }

        public DialogLoggerAddress()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared by all three check editors, so each state change re-syncs every editor's Enabled
        /// flag to its own mode.
        /// </summary>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxEditCOM.Enabled = checkEditCOM.Checked;
            textEditIPAddress.Enabled = checkEditTCPIP.Checked;
            textEditIPPort.Enabled = checkEditTCPIP.Checked;
            comboBoxEditModem.Enabled = checkEditModem.Checked;
            textEditPhone.Enabled = checkEditModem.Checked;
        }

        /// <summary>
        /// Compares port names without regard to case, so a stored "com3" selects a list item named
        /// "COM3". An unknown name selects index 0.
        /// </summary>
        private int GetCOMIndex(string aPortName)
        {
            for (int i = 0; i < comboBoxEditCOM.Properties.Items.Count; i++)
            {
                SerialPortExtendedInfo item = (SerialPortExtendedInfo)comboBoxEditCOM.Properties.Items[i];
                if (String.Compare(item.PortName, aPortName, true) == 0)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// IndexOf needs an exact match with a modem header; a missing name gives -1, which becomes
        /// the first entry.
        /// </summary>
        private int GetModemIndex(string aModemName)
        {
            int index = comboBoxEditModem.Properties.Items.IndexOf(aModemName);
            if (index < 0)
            {
                index = 0;
            }
            return index;
        }

        /// <summary>
        /// Runs for the OK button and for Enter, since it is the AcceptButton. The first failing
        /// check in a mode sets both the message and the control to focus, so later checks in that
        /// mode are skipped.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string lMessage = null;
            Control control = null;
            int lPort;
            // COM has no message here because its combo text comes only from the list; an empty
            // list only keeps the dialog open below.
            if (checkEditTCPIP.Checked)
            {
                if (textEditIPAddress.Text.Trim() == "")
                {
                    lMessage = Properties.Resources.IPAddressEmpty;
                    control = textEditIPAddress;
                }
                else if (!int.TryParse(textEditIPPort.Text.Trim(), out lPort))
                {
                    lMessage = Properties.Resources.IPPortEmpty;
                    control = textEditIPPort;
                }
            }
            else if (checkEditModem.Checked)
            {
                // The modem combo does not allow typing, so its text is empty only when no header
                // is selected.
                if (comboBoxEditModem.Text == "")
                {
                    lMessage = Properties.Resources.ModemNameEmpty;
                    control = comboBoxEditModem;
                }
                else if (textEditPhone.Text.Trim() == "")
                {
                    lMessage = Properties.Resources.PhoneNumberEmpty;
                    control = textEditPhone;
                }
            }

            // The dialog stays open after an error, with focus on the offending field.
            if (lMessage != null)
            {
                XtraMessageBox.Show(this, lMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                control.Focus();
                return;
            }

            // A missing COM selection only moves focus; no message is shown.
            if (!checkEditTCPIP.Checked && !checkEditModem.Checked && comboBoxEditCOM.SelectedItem == null)
            {
                comboBoxEditCOM.Focus();
                return;
            }

            // Setting DialogResult on a modal form closes it, and Execute then reads the getter.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. All three check editors use RadioGroupIndex 0 and raise
        /// Radio_CheckedChanged. Both combos disable text editing, so a value can only be picked
        /// from the list. Cancel returns DialogResult.Cancel without running any validation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogLoggerAddress));
            this.checkEditCOM = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditPhone = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditModem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditModem = new DevExpress.XtraEditors.CheckEdit();
            this.textEditIPPort = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditCOM = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditIPAddress = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditTCPIP = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupCOM = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemCOM = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupTCPIP = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemIPAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemIPPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupModem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemModemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemModem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCOM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditModem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIPPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCOM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIPAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTCPIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTCPIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.checkEditCOM, "checkEditCOM");
            this.checkEditCOM.Name = "checkEditCOM";
            this.checkEditCOM.Properties.Caption = resources.GetString("checkEditCOM.Properties.Caption");
            this.checkEditCOM.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEditCOM.Properties.RadioGroupIndex = 0;
            this.checkEditCOM.StyleController = this.layoutControl1;
            this.checkEditCOM.TabStop = false;
            this.checkEditCOM.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            this.layoutControl1.Controls.Add(this.textEditPhone);
            this.layoutControl1.Controls.Add(this.comboBoxEditModem);
            this.layoutControl1.Controls.Add(this.checkEditModem);
            this.layoutControl1.Controls.Add(this.textEditIPPort);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.comboBoxEditCOM);
            this.layoutControl1.Controls.Add(this.textEditIPAddress);
            this.layoutControl1.Controls.Add(this.checkEditCOM);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.checkEditTCPIP);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            resources.ApplyResources(this.textEditPhone, "textEditPhone");
            this.textEditPhone.Name = "textEditPhone";
            this.textEditPhone.StyleController = this.layoutControl1;
            resources.ApplyResources(this.comboBoxEditModem, "comboBoxEditModem");
            this.comboBoxEditModem.Name = "comboBoxEditModem";
            DevExpress.XtraEditors.Controls.EditorButtonCollection buttons = this.comboBoxEditModem.Properties.Buttons;
            EditorButton[] items = new EditorButton[] { new EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("comboBoxEditModem.Properties.Buttons")) };
            buttons.AddRange(items);
            this.comboBoxEditModem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditModem.StyleController = this.layoutControl1;
            resources.ApplyResources(this.checkEditModem, "checkEditModem");
            this.checkEditModem.Name = "checkEditModem";
            this.checkEditModem.Properties.Caption = resources.GetString("checkEditModem.Properties.Caption");
            this.checkEditModem.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEditModem.Properties.RadioGroupIndex = 0;
            this.checkEditModem.StyleController = this.layoutControl1;
            this.checkEditModem.TabStop = false;
            this.checkEditModem.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            resources.ApplyResources(this.textEditIPPort, "textEditIPPort");
            this.textEditIPPort.Name = "textEditIPPort";
            this.textEditIPPort.StyleController = this.layoutControl1;
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.MaximumSize = new System.Drawing.Size(105, 27);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            resources.ApplyResources(this.comboBoxEditCOM, "comboBoxEditCOM");
            this.comboBoxEditCOM.Name = "comboBoxEditCOM";
            DevExpress.XtraEditors.Controls.EditorButtonCollection buttons2 = this.comboBoxEditCOM.Properties.Buttons;
            EditorButton[] buttonArray2 = new EditorButton[] { new EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) resources.GetObject("comboBoxEditCOM.Properties.Buttons")) };
            buttons2.AddRange(buttonArray2);
            this.comboBoxEditCOM.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditCOM.StyleController = this.layoutControl1;
            resources.ApplyResources(this.textEditIPAddress, "textEditIPAddress");
            this.textEditIPAddress.Name = "textEditIPAddress";
            this.textEditIPAddress.StyleController = this.layoutControl1;
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.MaximumSize = new System.Drawing.Size(105, 27);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            resources.ApplyResources(this.checkEditTCPIP, "checkEditTCPIP");
            this.checkEditTCPIP.Name = "checkEditTCPIP";
            this.checkEditTCPIP.Properties.Caption = resources.GetString("checkEditTCPIP.Properties.Caption");
            this.checkEditTCPIP.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEditTCPIP.Properties.RadioGroupIndex = 0;
            this.checkEditTCPIP.StyleController = this.layoutControl1;
            this.checkEditTCPIP.TabStop = false;
            this.checkEditTCPIP.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            DevExpress.XtraLayout.Utils.LayoutGroupItemCollection items3 = this.layoutControlGroup1.Items;
            BaseLayoutItem[] itemArray3 = new BaseLayoutItem[] { this.layoutControlGroupCOM, this.layoutControlGroupTCPIP, this.layoutControlGroupModem, this.layoutControlItem2, this.layoutControlItem4, this.emptySpaceItem1 };
            items3.AddRange(itemArray3);
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(399, 278);
            this.layoutControlGroup1.TextVisible = false;
            resources.ApplyResources(this.layoutControlGroupCOM, "layoutControlGroupCOM");
            DevExpress.XtraLayout.Utils.LayoutGroupItemCollection items6 = this.layoutControlGroupCOM.Items;
            BaseLayoutItem[] itemArray6 = new BaseLayoutItem[] { this.layoutControlItemCOM, this.layoutControlItem1, this.emptySpaceItem4 };
            items6.AddRange(itemArray6);
            this.layoutControlGroupCOM.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupCOM.Name = "layoutControlGroupCOM";
            this.layoutControlGroupCOM.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupCOM.Size = new System.Drawing.Size(389, 63);
            this.layoutControlGroupCOM.TextVisible = false;
            this.layoutControlItemCOM.Control = this.comboBoxEditCOM;
            resources.ApplyResources(this.layoutControlItemCOM, "layoutControlItemCOM");
            this.layoutControlItemCOM.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemCOM.Name = "layoutControlItemCOM";
            this.layoutControlItemCOM.Size = new System.Drawing.Size(373, 24);
            this.layoutControlItemCOM.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem1.Control = this.checkEditCOM;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(94, 23);
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(59, 13);
            this.emptySpaceItem4.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(94, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(279, 23);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.layoutControlGroupTCPIP, "layoutControlGroupTCPIP");
            DevExpress.XtraLayout.Utils.LayoutGroupItemCollection items7 = this.layoutControlGroupTCPIP.Items;
            BaseLayoutItem[] itemArray7 = new BaseLayoutItem[] { this.layoutControlItemIPAddress, this.layoutControlItemIPPort, this.layoutControlItem3, this.emptySpaceItem2 };
            items7.AddRange(itemArray7);
            this.layoutControlGroupTCPIP.Location = new System.Drawing.Point(0, 63);
            this.layoutControlGroupTCPIP.Name = "layoutControlGroupTCPIP";
            this.layoutControlGroupTCPIP.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupTCPIP.Size = new System.Drawing.Size(389, 87);
            this.layoutControlGroupTCPIP.TextVisible = false;
            this.layoutControlItemIPAddress.Control = this.textEditIPAddress;
            resources.ApplyResources(this.layoutControlItemIPAddress, "layoutControlItemIPAddress");
            this.layoutControlItemIPAddress.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemIPAddress.Name = "layoutControlItemIPAddress";
            this.layoutControlItemIPAddress.Size = new System.Drawing.Size(373, 24);
            this.layoutControlItemIPAddress.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItemIPPort.Control = this.textEditIPPort;
            resources.ApplyResources(this.layoutControlItemIPPort, "layoutControlItemIPPort");
            this.layoutControlItemIPPort.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemIPPort.Name = "layoutControlItemIPPort";
            this.layoutControlItemIPPort.Size = new System.Drawing.Size(373, 24);
            this.layoutControlItemIPPort.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem3.Control = this.checkEditTCPIP;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(94, 23);
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(59, 13);
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(94, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(279, 23);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.layoutControlGroupModem, "layoutControlGroupModem");
            DevExpress.XtraLayout.Utils.LayoutGroupItemCollection items8 = this.layoutControlGroupModem.Items;
            BaseLayoutItem[] itemArray8 = new BaseLayoutItem[] { this.layoutControlItemModemName, this.layoutControlItemPhone, this.layoutControlItemModem, this.emptySpaceItem3 };
            items8.AddRange(itemArray8);
            this.layoutControlGroupModem.Location = new System.Drawing.Point(0, 150);
            this.layoutControlGroupModem.Name = "layoutControlGroupModem";
            this.layoutControlGroupModem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupModem.Size = new System.Drawing.Size(389, 87);
            this.layoutControlGroupModem.TextVisible = false;
            this.layoutControlItemModemName.Control = this.comboBoxEditModem;
            resources.ApplyResources(this.layoutControlItemModemName, "layoutControlItemModemName");
            this.layoutControlItemModemName.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItemModemName.Name = "layoutControlItemModemName";
            this.layoutControlItemModemName.Size = new System.Drawing.Size(373, 24);
            this.layoutControlItemModemName.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItemPhone.Control = this.textEditPhone;
            resources.ApplyResources(this.layoutControlItemPhone, "layoutControlItemPhone");
            this.layoutControlItemPhone.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItemPhone.Name = "layoutControlItemPhone";
            this.layoutControlItemPhone.Size = new System.Drawing.Size(373, 24);
            this.layoutControlItemPhone.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItemModem.Control = this.checkEditModem;
            resources.ApplyResources(this.layoutControlItemModem, "layoutControlItemModem");
            this.layoutControlItemModem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemModem.Name = "layoutControlItemModem";
            this.layoutControlItemModem.Size = new System.Drawing.Size(94, 23);
            this.layoutControlItemModem.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemModem.TextSize = new System.Drawing.Size(59, 13);
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(94, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(279, 23);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.Control = this.simpleButtonOK;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(198, 237);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(93, 31);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem4.Control = this.simpleButtonCancel;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(291, 237);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(98, 31);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 237);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(198, 31);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            base.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButtonCancel;
            base.Controls.Add(this.layoutControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DialogLoggerAddress";
            base.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCOM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditModem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditModem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIPPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCOM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditIPAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTCPIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupCOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTCPIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            base.ResumeLayout(false);
        }


    }
}
