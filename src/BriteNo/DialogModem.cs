using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo
{
    // Edits one modem definition: name, port, baud rate, dial timeout and the init, connect and
    // disconnect command lists. The changes reach the definition only on OK.
    public class DialogModem : XtraForm
    {
        /// <summary>
        /// Working copy; the edited definition is touched only when Execute copies back after OK.
        /// </summary>
        private ModemDefinition _Copy = new ModemDefinition();
        private TextEdit textEditHeader = new TextEdit();
        private ComboBoxEdit comboBoxEditPort = new ComboBoxEdit();
        private ComboBoxEdit comboBoxEditBaudRate = new ComboBoxEdit();
        private SpinEdit spinEditDialTimeout = new SpinEdit();
        private MethodInvoker _StoreCommands;

        private DialogModem(ModemDefinition aModem)
        {
            Text = Resources.Modems;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(640, 600);

            _Copy.Header = aModem.Header;
            _Copy.Port = aModem.Port;
            _Copy.BaudRate = aModem.BaudRate;
            _Copy.DialTimeout = aModem.DialTimeout;
            // The commands are cloned, so grid edits and loaded defaults do not reach aModem's
            // lists on Cancel.
            CopyCommands(aModem.Init, _Copy.Init);
            CopyCommands(aModem.Setup, _Copy.Setup);
            CopyCommands(aModem.Disconnect, _Copy.Disconnect);

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            textEditHeader.Text = aModem.Header;
            AddRow(table, Resources.ModemName, textEditHeader);
            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
                comboBoxEditPort.Properties.Items.Add(port);
            // The text is set after the list is filled, so a saved port that is not present now
            // still shows.
            comboBoxEditPort.Text = aModem.Port;
            AddRow(table, "Port", comboBoxEditPort);
            // The rates are only suggestions; ok_Click takes any positive whole number typed in.
            foreach (string rate in new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" })
                comboBoxEditBaudRate.Properties.Items.Add(rate);
            comboBoxEditBaudRate.Text = aModem.BaudRate.ToString();
            AddRow(table, Resources.Rate, comboBoxEditBaudRate);
            spinEditDialTimeout.Properties.MinValue = 0;
            spinEditDialTimeout.Properties.MaxValue = 3600;
            spinEditDialTimeout.Value = aModem.DialTimeout;
            AddRow(table, "Dial timeout [s]", spinEditDialTimeout);
            AddCommands(table, "Init", _Copy.Init, delegate { _Copy.LoadDefaultInit(); });
            AddCommands(table, "Connect", _Copy.Setup, delegate { _Copy.LoadDefaultConnect(); });
            AddCommands(table, "Disconnect", _Copy.Disconnect, delegate { _Copy.LoadDefaultDisonnect(); });

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            SimpleButton cancel = new SimpleButton();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            SimpleButton ok = new SimpleButton();
            ok.Text = "OK";
            // OK carries no DialogResult. ok_Click sets it only after every check passes, so a
            // refused entry keeps the dialog open.
            ok.Click += new EventHandler(ok_Click);
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            CancelButton = cancel;

            Controls.Add(table);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Appends clones to aDest without clearing it first.
        /// </summary>
        private static void CopyCommands(ModemCommandCollection aSource, ModemCommandCollection aDest)
        {
            foreach (ModemCommand command in aSource)
                aDest.Add(command.Clone());
        }

        /// <summary>
        /// The label and the control fill the two cells of one row, in this order.
        /// </summary>
        private static void AddRow(TableLayoutPanel aTable, string aCaption, Control aControl)
        {
            Label label = new Label();
            label.Text = aCaption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            aControl.Dock = DockStyle.Fill;
            aTable.Controls.Add(label);
            aTable.Controls.Add(aControl);
        }

        // A grid of the commands (sequence, expected answer, meaning) and a button loading the
        // default commands. The grid holds its own rows, not bound ones (Mono's grid adds a bound
        // item as soon as its new row is entered); OK stores them back.
        private void AddCommands(TableLayoutPanel aTable, string aCaption, ModemCommandCollection aCommands, MethodInvoker aLoadDefault)
        {
            DataGridView grid = new DataGridView();
            grid.Height = 110;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string property in new string[] { "Sequence", "ExpectedAnswer", "Meaning" })
                grid.Columns.Add(property, property);
            // Rebuilds the rows from the collection; used at start and after loading defaults.
            MethodInvoker fill = delegate
            {
                grid.Rows.Clear();
                foreach (ModemCommand command in aCommands)
                    grid.Rows.Add(command.Sequence, command.ExpectedAnswer, command.Meaning);
            };
            fill();
            // There is one handler per grid, and on OK they run in the order Init, Connect,
            // Disconnect. Each clears its collection first, so after a refused sequence stops the
            // chain, the next successful OK stores all three lists anew.
            _StoreCommands += delegate
            {
                aCommands.Clear();
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow)
                    {
                        ModemCommand command = new ModemCommand();
                        // An empty cell gives "" here, but null for the answer and meaning below.
                        command.Sequence = Convert.ToString(row.Cells[0].Value);
                        command.ExpectedAnswer = row.Cells[1].Value as string;
                        command.Meaning = row.Cells[2].Value as string;
                        aCommands.Add(command);
                    }
            };

            SimpleButton defaults = new SimpleButton();
            defaults.Text = aCaption + ": default";
            defaults.AutoSize = true;
            // The grid is refilled from the collection after loading, so edits of this list not
            // yet stored are lost.
            defaults.Click += delegate { aLoadDefault(); fill(); };
            aTable.Controls.Add(defaults);
            aTable.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            int baudRate;
            if (textEditHeader.Text.Trim() == "")
            {
                XtraMessageBox.Show(this, Resources.ModemNameEmpty, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textEditHeader.Focus();
                return;
            }
            // "0", negative values and non-numbers are refused.
            if (!Int32.TryParse(comboBoxEditBaudRate.Text.Trim(), out baudRate) || baudRate <= 0)
            {
                XtraMessageBox.Show(this, Resources.Rate + ": " + comboBoxEditBaudRate.Text, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBoxEditBaudRate.Focus();
                return;
            }
            // An invalid AT sequence is refused by ModemCommand.Sequence; its message is shown.
            try
            {
                _StoreCommands();
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show(this, ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // _Copy's fields change only past all checks; the commands may already be stored by
            // then.
            _Copy.Header = textEditHeader.Text.Trim();
            _Copy.Port = comboBoxEditPort.Text.Trim();
            _Copy.BaudRate = baudRate;
            // The spin keeps the value within 0..3600 seconds.
            _Copy.DialTimeout = (int)spinEditDialTimeout.Value;
            DialogResult = DialogResult.OK;
        }

        // True after OK; the definition then holds the edited values.
        public static bool Execute(Form aOwner, ModemDefinition aModem)
        {
            using (DialogModem dialog = new DialogModem(aModem))
            {
                if (dialog.ShowDialog(aOwner) != DialogResult.OK)
                    return false;
                aModem.Header = dialog._Copy.Header;
                aModem.Port = dialog._Copy.Port;
                aModem.BaudRate = dialog._Copy.BaudRate;
                aModem.DialTimeout = dialog._Copy.DialTimeout;
                // The collections built by the dialog are handed over, not copied again.
                aModem.Init = dialog._Copy.Init;
                aModem.Setup = dialog._Copy.Setup;
                aModem.Disconnect = dialog._Copy.Disconnect;
                return true;
            }
        }
    }
}
