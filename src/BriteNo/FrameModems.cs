/*
 * List view of the configured modems: a read-only DevExpress grid bound to ModemDefinitions.List,
 * where the New, Open and Delete overrides make every change. Each of them goes through
 * DialogModem or a confirmation box, changes the shared list, writes it with ModemDefinitions.Save
 * and calls RefreshDataSource so the grid shows the result. An exception is shown in an error box
 * instead of being passed on. Open and Delete act on the grid's focused row, not on their
 * argument, so that row must be the intended one when they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

using SelmeVia;


namespace BriteNo
{
    public class FrameModems : FrameCommon
    {
        private System.ComponentModel.IContainer components;

        private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridModems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModems;
        private DevExpress.XtraGrid.Columns.GridColumn gcHeader;
        private DevExpress.XtraGrid.Columns.GridColumn gcPort;
        private DevExpress.XtraGrid.Columns.GridColumn gcBaudRate;
        private DevExpress.XtraGrid.Columns.GridColumn gcInit;
        private DevExpress.XtraGrid.Columns.GridColumn gcSetup;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisconnect;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The view is set not to edit, add or delete rows, so the list changes only through New,
        /// Open and Delete. Handlers are hooked for double-click, cell text and right-click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameModems));
            this.gridModems = new DevExpress.XtraGrid.GridControl();
            this.gridViewModems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBaudRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSetup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisconnect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridModems
            // 
            resources.ApplyResources(this.gridModems, "gridModems");
            this.gridModems.MainView = this.gridViewModems;
            this.gridModems.Name = "gridModems";
            this.gridModems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewModems});
            // 
            // gridViewModems
            // 
            this.gridViewModems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcHeader,
            this.gcPort,
            this.gcBaudRate,
            this.gcInit,
            this.gcSetup,
            this.gcDisconnect});
            this.gridViewModems.GridControl = this.gridModems;
            this.gridViewModems.Name = "gridViewModems";
            this.gridViewModems.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewModems.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewModems.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewModems.OptionsBehavior.Editable = false;
            this.gridViewModems.OptionsBehavior.ReadOnly = true;
            this.gridViewModems.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewModems.OptionsDetail.ShowDetailTabs = false;
            this.gridViewModems.OptionsLayout.LayoutVersion = "1";
            this.gridViewModems.OptionsView.ColumnAutoWidth = false;
            this.gridViewModems.OptionsView.ShowDetailButtons = false;
            this.gridViewModems.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewModems.OptionsView.ShowGroupPanel = false;
            this.gridViewModems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewModems_RowClick);
            this.gridViewModems.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewModems_CustomColumnDisplayText);
            this.gridViewModems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewModems_MouseUp);
            // 
            // gcHeader
            // 
            resources.ApplyResources(this.gcHeader, "gcHeader");
            this.gcHeader.FieldName = "Header";
            this.gcHeader.Name = "gcHeader";
            this.gcHeader.OptionsColumn.FixedWidth = true;
            // 
            // gcPort
            // 
            resources.ApplyResources(this.gcPort, "gcPort");
            this.gcPort.FieldName = "Port";
            this.gcPort.Name = "gcPort";
            this.gcPort.OptionsColumn.FixedWidth = true;
            // 
            // gcBaudRate
            // 
            this.gcBaudRate.AppearanceCell.Options.UseTextOptions = true;
            this.gcBaudRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcBaudRate, "gcBaudRate");
            this.gcBaudRate.FieldName = "BaudRate";
            this.gcBaudRate.Name = "gcBaudRate";
            this.gcBaudRate.OptionsColumn.FixedWidth = true;
            // 
            // gcInit
            // 
            resources.ApplyResources(this.gcInit, "gcInit");
            this.gcInit.FieldName = "Init";
            this.gcInit.Name = "gcInit";
            this.gcInit.OptionsColumn.FixedWidth = true;
            // 
            // gcSetup
            // 
            resources.ApplyResources(this.gcSetup, "gcSetup");
            this.gcSetup.FieldName = "Setup";
            this.gcSetup.Name = "gcSetup";
            this.gcSetup.OptionsColumn.FixedWidth = true;
            // 
            // gcDisconnect
            // 
            resources.ApplyResources(this.gcDisconnect, "gcDisconnect");
            this.gcDisconnect.FieldName = "Disconnect";
            this.gcDisconnect.Name = "gcDisconnect";
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = this.gridViewModems;
            this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridModems);
            this.layoutControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(640, 480);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(620, 17);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridModems;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(620, 443);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // FrameModems
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "FrameModems";
            this.Load += new System.EventHandler(this.FrameModems_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gives the base class this modem view; Open and Delete also read the focused row through
        /// it.
        /// </summary>
        public override GridView gridView { get { return gridViewModems; } }

        public FrameModems()
            : base(FrameType.LoggerAddress)
        {
            InitializeComponent();
        }

        private void FrameModems_Load(object sender, EventArgs e)
        {
            // The binding is skipped in the designer, so ModemDefinitions is loaded only at run
            // time.
            if (!DesignMode)
            {
                gridModems.DataSource = ModemDefinitions.List;
            }
        }

        public override object New()
        {
            // The dialog fills in a blank definition. It is added and saved only if the dialog
            // returns true; otherwise null is returned and the list is left as it was.
            ModemDefinition modem = new ModemDefinition();

            try
            {
                if (! DialogModem.Execute(this.ParentForm, modem))
                {
                   return null;
                }

                // Save comes after Add, so if Save throws, the modem stays in the in-memory list
                // while the error box is shown.
                ModemDefinitions.Add(modem);
                ModemDefinitions.Save();

                gridModems.RefreshDataSource();

                return modem;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return null;
        }

        public override void Open(object aEntityID)
        {
            try
            {
                // aEntityID is not used. The dialog gets the same object that
                // ModemDefinitions.List holds, so the list itself is not changed afterwards, only
                // saved.
                ModemDefinition modem = (ModemDefinition)gridView.GetRow(gridView.FocusedRowHandle);

                if (!DialogModem.Execute(this.ParentForm, modem))
                {
                    return;
                }

                ModemDefinitions.Save();
                gridModems.RefreshDataSource();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void Delete(object aEntityID)
        {
            try
            {
                ModemDefinition modem = (ModemDefinition)gridView.GetRow(gridView.FocusedRowHandle);


                // The confirmation text is the question, a blank line, then the modem's Header.
                StringBuilder sb = new StringBuilder(100);
                sb.AppendLine(Properties.Resources.AreYouSureDeleteModem);
                sb.AppendLine();
                sb.AppendLine(modem.Header);

                if (XtraMessageBox.Show(this, sb.ToString(), Properties.Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removes the first entry equal to the focused modem. If none matches, nothing
                    // is removed, but the list is still saved and the grid refreshed.
                    for (int i=0; i<ModemDefinitions.List.Count; i++)
                    {
                        if (ModemDefinitions.List[i].Equals(modem))
                        {
                            ModemDefinitions.List.Remove(modem);
                            break;
                        }
                    }

                    ModemDefinitions.Save();
                    gridModems.RefreshDataSource();
                }
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void PrintPreview()
        {
            PrintingPreview.ExecutePrintPreview(gridModems);
        }

        public override void ExportWysiwyg()
        {
            DialogExportGridWysiwyg.Execute(gridViewModems, "briteno_export");
        }

        public void CopyToClipBoard()
        {
            gridViewModems.CopyToClipboard();
        }

        private void gridViewModems_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a left double-click opens the focused row; single clicks are ignored here.
            if ((e.Button == MouseButtons.Left) && (e.Clicks >= 2))
            {
                Open(null);
            }
        }

        private void gridViewModems_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // These three columns show the text from ToString of the row object's value rather
            // than the grid's own formatting of it.
            if (e.Column == gcInit)
            {
                ModemDefinition modem = (ModemDefinition)gridViewModems.GetRow(e.RowHandle);
                e.DisplayText = modem.Init.ToString();
            }
            else if (e.Column == gcSetup)
            {
                ModemDefinition modem = (ModemDefinition)gridViewModems.GetRow(e.RowHandle);
                e.DisplayText = modem.Setup.ToString();
            }
            else if (e.Column == gcDisconnect)
            {
                ModemDefinition modem = (ModemDefinition)gridViewModems.GetRow(e.RowHandle);
                e.DisplayText = modem.Disconnect.ToString();
            }
        }

        private void gridViewModems_MouseUp(object sender, MouseEventArgs e)
        {
            // Any mouse-up without the right button is ignored.
            if ((e.Button & MouseButtons.Right) == 0)
            {
                return;
            }

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridViewModems.CalcHitInfo(e.X, e.Y);
            // Right-clicks on a column header are left alone. Anywhere else in the grid, empty
            // space included, the shared modems menu from FormBrowse opens at the click point
            // converted to screen coordinates.
            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column)
            {
                return;
            }

            FormBrowse.ModemsPopupMenu.ShowPopup(gridModems.PointToScreen(e.Location));
            gridModems.Focus();
        }
    }
}
