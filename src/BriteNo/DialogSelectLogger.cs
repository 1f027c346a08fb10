/*
 * Lets the user pick a logger from a FrameLoggerList in a modal dialog and hands the choice back.
 * Execute owns the form's lifetime: it loads the list, focuses the row matching the incoming area,
 * site and logger, and wires double clicks to close with OK, alongside the OK and Cancel buttons.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace BriteNo
{
	public class DialogSelectLogger : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private FrameLoggerList frameLoggerList;

		public DialogSelectLogger()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns true on any OK close; if no row is focused, the ref values stay as passed and
		/// address stays null.
		/// </summary>
		public static bool Execute(ref string area, ref string site, ref string logger, out LoggerAddress address)
		{
			address = null;
			using (DialogSelectLogger dialog = new DialogSelectLogger())
			{
				dialog.frameLoggerList.LoadData();
				dialog.frameLoggerList.FindRow(area, site, logger);
				dialog.frameLoggerList.gridView.RowCellClick += dialog.gridView_RowCellClick;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					LoggerRow row = dialog.frameLoggerList.FocusedRow;
					if (row != null)
					{
						area = row.Area;
						site = row.Site;
						logger = row.LoggerID;
						address = row.Address;
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Setting DialogResult closes the modal form, so a double click acts like OK.
		/// </summary>
		private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			if(e.Clicks >= 2)
				this.DialogResult = DialogResult.OK;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSelectLogger));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.frameLoggerList = new FrameLoggerList();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.simpleButtonCancel);
			this.panelControl1.Controls.Add(this.simpleButtonOK);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			// 
			// simpleButtonOK
			// 
			resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
			this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonOK.Name = "simpleButtonOK";
			// 
			// frameLoggerList
			// 
			resources.ApplyResources(this.frameLoggerList, "frameLoggerList");
			this.frameLoggerList.Name = "frameLoggerList";
			// 
			// DialogSelectLogger
			// 
			this.AcceptButton = this.simpleButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCancel;
			this.Controls.Add(this.frameLoggerList);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogSelectLogger";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
